/*
 * Serializable data holder pairing a fingerprint with its status, a dirty flag and a byte index,
 * with change notification on every property.
 */
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.Common.Entities;
using PostSharp.Patterns.Model;
using System.Runtime.Serialization;

namespace RALNONO.Common.CustomTypes.Structs
{
    /// <summary>
    /// IsReference makes the serializer keep object identity, so an instance referenced from
    /// several places is written once and restored as one shared object.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(BioDevFingerprint))]
    [NotifyPropertyChanged]
    public class FingerprintPlaceholder
    {
        [DataMember]
        public BioDevFingerprint Fingerprint { get; set; }
        [DataMember]
        public BioFingerprintStatus Status { get; set; }
        [DataMember]
        public bool IsDirty { get; set; }
        [DataMember]
        public byte Index { get; set; }
    }
}
