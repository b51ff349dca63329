/*
 * Declares a report template type with no named members; its default value is 0.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum ReportTemplateType
    {

    }
}
