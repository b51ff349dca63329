/*
 * Carries one refresh notification: the sender (type name and uid), a controller uid, the kind of
 * element to refresh, and flags such as automatic refresh or reload all. The explicit cast turns
 * the sender fields into a TypeId.
 */
using System;
using System.Runtime.Serialization;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RALNONO.Common.CustomTypes
{
    public class RefreshData
    {
        public RefreshData()
        {
            // OldStatusType starts as all, so an instance that never sets it still has a definite
            // filter value.
            OldStatusType = UpdateStatusType.all; 
        }

        [DataMember]
        public bool AutomaticRefresh { get; set; }

        [DataMember]
        public UpdateStatusType OldStatusType { get; set; }

        [DataMember]
        public bool PropagateAnywhere { get; set; }

        [DataMember]
        public RefreshElementType RefreshType { get; set; }

        [DataMember]
        public string SenderType { get; set; }

        [DataMember]
        public Guid SenderUid { get; set; }

        [DataMember]
        public Guid ControllerUID { get; set; }

        [DataMember]
        public bool ReloadAll { get; set; }

        public static explicit operator TypeId(RefreshData data)
        {
            // Type.GetType gives null for a type name it cannot resolve, and throws if SenderType
            // is null.
            return new TypeId(Type.GetType(data.SenderType), data.SenderUid);
        }
    }
}
