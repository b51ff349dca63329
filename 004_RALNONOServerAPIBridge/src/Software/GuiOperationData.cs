namespace RALNONO.Server.API.Bridge.Software
{
    #pragma warning disable

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GuiOperationData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Software")]
    public class GuiOperationData
    {

        private string MessageField;

        private OpenWindowData OpenWindowDataField;

        private string PasswordField;

        private int PeriodBeforeCloseField;

        private PeriodType PeriodTypeField;

        private byte SoundCodeField;

        private string TitleField;

        private string UserNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                this.MessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OpenWindowData OpenWindowData
        {
            get
            {
                return this.OpenWindowDataField;
            }
            set
            {
                this.OpenWindowDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeriodBeforeClose
        {
            get
            {
                return this.PeriodBeforeCloseField;
            }
            set
            {
                this.PeriodBeforeCloseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PeriodType PeriodType
        {
            get
            {
                return this.PeriodTypeField;
            }
            set
            {
                this.PeriodTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SoundCode
        {
            get
            {
                return this.SoundCodeField;
            }
            set
            {
                this.SoundCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title
        {
            get
            {
                return this.TitleField;
            }
            set
            {
                this.TitleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpenWindowData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Software")]
    public class OpenWindowData
    {

        private bool IsFloatingField;

        private bool ReadonlyField;

        private System.Nullable<System.Guid> UIDField;

        private string WindowNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFloating
        {
            get
            {
                return this.IsFloatingField;
            }
            set
            {
                this.IsFloatingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Readonly
        {
            get
            {
                return this.ReadonlyField;
            }
            set
            {
                this.ReadonlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UID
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindowName
        {
            get
            {
                return this.WindowNameField;
            }
            set
            {
                this.WindowNameField = value;
            }
        }
    }
}
