/*
 * Carries a nullable boolean for a customized field, serializable and raising property-change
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
    public class LiteBoolCustomizedField : LiteCustomizedField
    {
        /// <summary>
        /// Nullable, so it holds true, false or null.
        /// </summary>
        [DataMember]
        public bool? Value { get; set; }
    }
}
