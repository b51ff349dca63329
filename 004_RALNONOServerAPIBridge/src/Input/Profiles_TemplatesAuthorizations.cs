namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_TemplatesAuthorizations", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_TemplatesAuthorizations {
        
        private byte AttachedDocsTabEditorField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte ExceptionsTabEditorField;
        
        private byte GeneralTabAuthorizationField;
        
        private byte LocationTabEditorField;
        
        private byte PersonalTabEditorField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScheduleAGTabEditorField;
        
        private Template TemplateField;
        
        private System.Guid TemplateUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AttachedDocsTabEditor {
            get {
                return this.AttachedDocsTabEditorField;
            }
            set {
                this.AttachedDocsTabEditorField = value;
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
        public byte ExceptionsTabEditor {
            get {
                return this.ExceptionsTabEditorField;
            }
            set {
                this.ExceptionsTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GeneralTabAuthorization {
            get {
                return this.GeneralTabAuthorizationField;
            }
            set {
                this.GeneralTabAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LocationTabEditor {
            get {
                return this.LocationTabEditorField;
            }
            set {
                this.LocationTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalTabEditor {
            get {
                return this.PersonalTabEditorField;
            }
            set {
                this.PersonalTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScheduleAGTabEditor {
            get {
                return this.ScheduleAGTabEditorField;
            }
            set {
                this.ScheduleAGTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Template Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TemplateUID {
            get {
                return this.TemplateUIDField;
            }
            set {
                this.TemplateUIDField = value;
            }
        }
    }
}
