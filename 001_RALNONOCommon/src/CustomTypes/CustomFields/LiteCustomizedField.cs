/*
 * Base serializable model for lightweight custom fields, with four derived types registered so
 * that data contract serialization can handle them. Validation errors reach IDataErrorInfo
 * consumers through a DataErrorInfoSupport created on demand for each instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using RALNONO.Common.CustomTypes.Validation;
using Newtonsoft.Json;
using PostSharp.Patterns.Model;

namespace RALNONO.Common.CustomTypes.CustomFields
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(LiteBoolCustomizedField))]
    [KnownType(typeof(LiteDateTimeCustomizedField))]
    [KnownType(typeof(LiteNumberCustomizedField))]
    [KnownType(typeof(LiteStringCustomizedField))]
    [NotifyPropertyChanged]
    public class LiteCustomizedField : IDataErrorInfo
    {
        private DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// Created on first read and bound to this instance; assigning null makes the next read
        /// build a new one.
        /// </summary>
        [JsonIgnore]
        public DataErrorInfoSupport DataErrorInfoSupport
        { get { return _dataErrorInfoSupport ?? (_dataErrorInfoSupport = new DataErrorInfoSupport(this)); }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// Marks the computed property for PostSharp's change-notification analysis.
        /// </summary>
        [JsonIgnore]
        [SafeForDependencyAnalysis]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string CardholderCFName { get; set; }

        #region IDataErrorInfo implementation
        /// <summary>
        /// Returns the validation error for the named property by delegating to the shared
        /// DataErrorInfoSupport.
        /// </summary>
        public string this[string columnName]
        {
            get { return DataErrorInfoSupport[columnName]; }
        }
        #endregion IDataErrorInfo implementation
    }
}
