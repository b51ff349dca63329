/*
 * Carries a single boolean lock flag and nothing else.
 */
namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class CardGroupLockTriggerData
    {

        public bool Lock { get; set; }
    }
}
