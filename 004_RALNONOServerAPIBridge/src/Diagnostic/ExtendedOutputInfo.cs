namespace RALNONO.Server.API.Bridge.Diagnostic
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedOutputInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.ExtentedEntities", IsReference=true)]
    public class ExtendedOutputInfo : Output
    {
        
        private DigitalOutputStatus DigitalStatusField;

        private string NetworkNameField;

        private string OutputControllerNameField;

        private string SiteNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DigitalOutputStatus DigitalStatus
        {
            get
            {
                return this.DigitalStatusField;
            }
            set
            {
                this.DigitalStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkName
        {
            get
            {
                return this.NetworkNameField;
            }
            set
            {
                this.NetworkNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutputControllerName
        {
            get
            {
                return this.OutputControllerNameField;
            }
            set
            {
                this.OutputControllerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName
        {
            get
            {
                return this.SiteNameField;
            }
            set
            {
                this.SiteNameField = value;
            }
        }
    }
}
