/*
 * Carries a string value for a customized field, serializable and raising property-change
 * notifications.
 */
using System;
using PostSharp.Patterns.Model;
using System.Runtime.Serialization;

namespace RALNONO.Common.CustomTypes.CustomFields
{
    [Serializable]
    [DataContract]
    [NotifyPropertyChanged]
    public class LiteStringCustomizedField : LiteCustomizedField
    {
        /// <summary>
        /// Serialized as a data member under the name Value.
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }
}
