using RALNONO.Common.Attributes.Validation;
using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.CustomTypes.CustomFields
{
    /// <summary>
    /// Value is checked against Min and Max through the range attribute, but only Value is a data
    /// member; Min and Max are skipped by JSON and are not sent with the contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LiteNumberCustomizedField : LiteCustomizedField
    {
        #region Properties

        /// <summary>
        /// Gets or sets Max
        /// </summary>  
        [Newtonsoft.Json.JsonIgnore]
        public int? Max { get; set; }

        /// <summary>
        /// Gets or sets Min
        /// </summary>  
        [Newtonsoft.Json.JsonIgnore]
        public int? Min { get; set; }

        /// <summary>
        /// Gets or sets Value
        /// </summary>
        [DataMember]
        [MinMaxIntRange(MaxPropertyName = "Max", MinPropertyName = "Min")]
        public int? Value { get; set; }

        #endregion
        

    }
}
