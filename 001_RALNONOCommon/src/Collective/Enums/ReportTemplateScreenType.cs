/*
 * Holds a single report template screen type, Other, with implicit value 0.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum ReportTemplateScreenType
    {
        Other
    }
}
