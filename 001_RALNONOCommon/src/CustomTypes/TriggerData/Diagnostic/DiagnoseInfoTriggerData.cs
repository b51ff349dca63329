using RALNONO.Common.ExtentedEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALNONO.Common.CustomTypes.TriggerData.Diagnostic
{
    /// <summary>
    /// The KnownType list lets the DataContract serializer resolve the concrete types that travel
    /// through the object-typed Data member and the dictionary values.
    /// </summary>
    [KnownType(typeof(ExtendedInputInfo))]
    [KnownType(typeof(ExtendedOutputInfo))]
    [KnownType(typeof(ExtendedReaderInfo))]
    [KnownType(typeof(List<ExtendedReaderInfo>))]
    [KnownType(typeof(List<ExtendedInputInfo>))]
    [KnownType(typeof(List<ExtendedOutputInfo>))]
    [KnownType(typeof(LiteControllerInfo))]
    [DataContract]
    public class DiagnoseInfoTriggerData
    {
        private Guid _sessionUID;

        /// <summary>
        /// Only the session UID is set here, so a receiver must null-check every optional member
        /// before use, including LiteInfo and Data.
        /// </summary>
        public DiagnoseInfoTriggerData(Guid sessionUID)
        {
            _sessionUID = sessionUID;
            // Null means the client did not ask for this part of the diagnosis.
            ControllerInfo = null;
            Firmwares = null;
            ExtendedInputs = null;
            ExtendedRelays = null;
        }

        [DataMember]
        public Guid SessionUID
        {
            get { return _sessionUID; }
            set { _sessionUID = value; }
        }

        [DataMember]
        public FullControllerInfo ControllerInfo { get; set; }

        [DataMember]
        public LiteControllerInfo LiteInfo { get; set; }

        /// <summary>
        /// Generic type of data for various return types. 
        /// </summary>
        [DataMember]
        public object Data { get; set; }

        /// <summary>
        /// Diag Info if the asking client wants the firmware information
        /// </summary>
        [DataMember]
        public Dictionary<Guid, string> Firmwares { get; set; }

        /// <summary>
        /// Extended information for Inputs (Inputs on controller with additional input on panel, wiewable via CU or OP-IP and FS port information)
        /// </summary>
        [DataMember]
        public Dictionary<Guid, ExtendedInputInfo> ExtendedInputs { get; set; }

        /// <summary>
        /// Extended information for Outputs (Outputs on controller with additional output on panel, wiewable via CU or OP-IP and FS port information)
        /// </summary>
        [DataMember]
        public Dictionary<Guid, ExtendedOutputInfo> ExtendedRelays { get; set; }

    }
}
