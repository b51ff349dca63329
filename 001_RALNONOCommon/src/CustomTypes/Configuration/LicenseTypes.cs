/*
 * License kinds numbered from 1, so the default value 0 names no member.
 */
namespace RALNONO.Common.CustomTypes.Configuration
{
    public enum LicenseTypes
    {
        Basic = 1,
        BasicPresentation = 2
    }
}
