namespace RALNONO.Server.API.Bridge.ScheduledMags {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardFormat", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardFormat {

        private short CardCodeLengthField;

        private byte CardCodePositionField;

        private ObjectChangeTracker ChangeTrackerField;

        private bool IsSystemCardField;

        private Reader[] ReadersField;

        private bool ReadersIsLoadedField;

        private short SiteCodeLengthField;

        private short SiteCodePositionField;

        private string SiteCodeValueField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CardCodeLength {
            get {
                return this.CardCodeLengthField;
            }
            set {
                this.CardCodeLengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CardCodePosition {
            get {
                return this.CardCodePositionField;
            }
            set {
                this.CardCodePositionField = value;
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
        public bool IsSystemCard {
            get {
                return this.IsSystemCardField;
            }
            set {
                this.IsSystemCardField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodeLength {
            get {
                return this.SiteCodeLengthField;
            }
            set {
                this.SiteCodeLengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodePosition {
            get {
                return this.SiteCodePositionField;
            }
            set {
                this.SiteCodePositionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteCodeValue {
            get {
                return this.SiteCodeValueField;
            }
            set {
                this.SiteCodeValueField = value;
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
    }
}
