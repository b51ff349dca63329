using System;
using System.Collections.Generic;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public class FingerprintGroup : object
    {
        private System.Guid cardholderUIDField;
        
        private System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> fingerprintsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.cardholderUIDField;
            }
            set
            {
                this.cardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> Fingerprints
        {
            get
            {
                return this.fingerprintsField;
            }
            set
            {
                this.fingerprintsField = value;
            }
        }
    }
}
