/*
 * Holds a nullable date for a customized field, plus a from/to range that the validation attribute
 * on Value uses as bounds; only Value is serialized.
 */
using RALNONO.Common.Attributes.Validation;
using Newtonsoft.Json;
using PostSharp.Patterns.Model;
using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.CustomTypes.CustomFields
{
    [Serializable]
    [DataContract]
    [NotifyPropertyChanged]
    public class LiteDateTimeCustomizedField : LiteCustomizedField
    {
        private DateTime? _value;

        private DateTime? _toValue;

        private DateTime? _fromValue;

        /// <summary>
        /// Marked JsonIgnore and lacking DataMember, so neither bound is written out or restored by
        /// deserialization.
        /// </summary>
        [JsonIgnore]
        public DateTime? FromValue
        {
            get
            {
                return _fromValue;
            }
            set
            {
                _fromValue = value;
            }
        }

        [JsonIgnore]
        public DateTime? ToValue
        {
            get
            {
                return _toValue;
            }
            set
            {
                _toValue = value;
            }
        }

        [DataMember]
        [DateCompareFieldValidation(OtherPropertyName = "FromValue", SecondPropertyName = "ToValue", CompareOperator = DateCompareOperators.IsBetween)]
        public DateTime? Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}
