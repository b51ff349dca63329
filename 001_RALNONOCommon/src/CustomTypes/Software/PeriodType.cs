/*
 * Time units for a period; Seconds is 0 and so the default.
 */
namespace RALNONO.Common.CustomTypes.Software
{
    #region enums

    public enum PeriodType
    {
        Seconds = 0,Minutes = 1
    }
    #endregion
}
