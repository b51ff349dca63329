/*
 * Event arguments with no data, used only to signal that a GR condition or action changed.
 */
using System;

namespace RALNONO.Common.Messages
{
    public class GRConditionActionChangedEventArgs : EventArgs
    {
        public GRConditionActionChangedEventArgs() { }
    }
}
