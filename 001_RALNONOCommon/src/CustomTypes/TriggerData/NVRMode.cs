/*
 * Change modes numbered 0 to 2; New, as 0, is the default.
 */
namespace RALNONO.Common.CustomTypes.TriggerData
{
    public enum NVRMode
    {
        New = 0,
        Update, 
        Delete
    }
}
