/*
 * Holds a lock flag together with the name of a view.
 */
namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class LockTriggerData 
    {
        public bool Lock { get; set; }

        public string ViewName { get; set; }
    }
}
