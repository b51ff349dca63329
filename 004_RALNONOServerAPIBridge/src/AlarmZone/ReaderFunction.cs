#pragma warning disable 1591

namespace RALNONO.Server.API.Bridge.AlarmZone
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReaderFunction", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ReaderFunction
    {

        private Card[] CardsField;

        private bool CardsIsLoadedField;

        private ObjectChangeTracker ChangeTrackerField;

        private string ColorField;

        private int FunctionIDField;

        private string NameField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] Cards
        {
            get
            {
                return this.CardsField;
            }
            set
            {
                this.CardsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardsIsLoaded
        {
            get
            {
                return this.CardsIsLoadedField;
            }
            set
            {
                this.CardsIsLoadedField = value;
            }
        }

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
        public string Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FunctionID
        {
            get
            {
                return this.FunctionIDField;
            }
            set
            {
                this.FunctionIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }
}

#pragma warning restore 1591
