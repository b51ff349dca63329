/*
 * Carries a single entity type name as a string.
 */
namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class PendingUpdateTriggerData
    {
        public string EntityType { get; set; }
    }
}
