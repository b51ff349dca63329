namespace RALNONO.Server.API.Bridge.Cardholders {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Card", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Card : object {
        private byte BadgeTypeField;

        private string CardCodeField;

        private Cardholder CardholderField;

        private System.Nullable<System.Guid> CardholderUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        private System.Collections.Generic.List<Controllers_Cards> Controllers_CardsField;

        private bool Controllers_CardsIsLoadedField;

        private string DataField;

        private string DescriptionField;

        private bool IsNewField;

        private bool IsVirtualField;

        private bool IsWrongField;

        private ReaderFunction ReaderFunctionField;

        private System.Guid ReaderFunctionUIDField;

        private byte StatusField;

        private byte TechnologyTypeField;

        private System.Guid UIDField;

        private string WrongDataInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte BadgeType {
            get {
                return this.BadgeTypeField;
            }
            set {
                this.BadgeTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardCode {
            get {
                return this.CardCodeField;
            }
            set {
                this.CardCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_Cards> Controllers_Cards {
            get {
                return this.Controllers_CardsField;
            }
            set {
                this.Controllers_CardsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded {
            get {
                return this.Controllers_CardsIsLoadedField;
            }
            set {
                this.Controllers_CardsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                this.IsNewField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVirtual {
            get {
                return this.IsVirtualField;
            }
            set {
                this.IsVirtualField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWrong {
            get {
                return this.IsWrongField;
            }
            set {
                this.IsWrongField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReaderFunction ReaderFunction {
            get {
                return this.ReaderFunctionField;
            }
            set {
                this.ReaderFunctionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderFunctionUID {
            get {
                return this.ReaderFunctionUIDField;
            }
            set {
                this.ReaderFunctionUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TechnologyType {
            get {
                return this.TechnologyTypeField;
            }
            set {
                this.TechnologyTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }
}
