#pragma warning disable 1591

namespace RALNONO.Server.API.Bridge.AlarmZone
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_ScreensAuthorization", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_ScreensAuthorization
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Profile ProfileField;

        private System.Guid ProfileUIDField;

        private byte ScreenAuthorizationField;

        private string ScreenNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScreenAuthorization
        {
            get
            {
                return this.ScreenAuthorizationField;
            }
            set
            {
                this.ScreenAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenName
        {
            get
            {
                return this.ScreenNameField;
            }
            set
            {
                this.ScreenNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
