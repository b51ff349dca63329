/*
 * Carries a change mode together with the new and the previous badge template names.
 */
namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class BadgePrintTemplateChangesTriggerData
    {
        public ChangeMode Mode { get; set; }

        public string TemplateName { get; set; }

        public string OldTemplateName { get; set; }
    }
}
