// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
using System;

namespace RALNONO.Common.GlobalReflex.LiteGR.Model.Actions
{
    /// <summary>An action of a reflex, stored as JSON with its type.</summary>
    public class ReflexActionBase
    {
        public Guid UID { get; set; }
    }

    /// <summary>The action that creates a report from a report template.</summary>
    public class CreateReportAction : ReflexActionBase
    {
        public Guid TemplateUID { get; set; }
    }
}
