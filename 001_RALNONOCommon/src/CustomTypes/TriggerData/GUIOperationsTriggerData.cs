/*
 * Pairs a GUI operation type with its operation data. KnownType names GuiOperationData for
 * serializers that honor that attribute.
 */
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.Software;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    [KnownType(typeof(GuiOperationData))]
    public class GUIOperationsTriggerData 
    {
        public GuiOperationType OperationType { get; set; }

        public GuiOperationData OperationData { get; set; }
    }
}
