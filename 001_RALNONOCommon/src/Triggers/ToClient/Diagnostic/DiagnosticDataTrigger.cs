/*
 * Empty TriggerBase subclass; it adds no fields, methods or overrides.
 */
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers.ToClient.Diagnostic
{
    public class DiagnosticDataTrigger : TriggerBase
    {
    }
}
