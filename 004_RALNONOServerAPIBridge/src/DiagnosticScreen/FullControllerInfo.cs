namespace RALNONO.Server.API.Bridge.DiagnosticScreen
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FullControllerInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes", IsReference=true)]
    public class FullControllerInfo : Controller
    {
        
        private FromTotal AccessWeeklyProgramsField;
        
        private int ActiveAlarmsField;
        
        private int CardholdersField;
        
        private FromTotal CardsField;
        
        private long CardsInPhysicalMemoryField;
        
        private FromTotal DailyProgramsField;
        
        private string DetectedNameField;
        
        private ControllerType DetectedTypeField;
        
        private FromTotal EventWeeklyProgramsField;
        
        private string FirmwareField;
        
        private bool HasExtension84Field;
        
        private System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatusField;
        
        private FromTotal LocalReflexesCollectionField;
        
        private Network NetworkEntityField;
        
        private System.Guid SessionUIDField;
        
        private System.DateTime StatusReceiveTimeField;
        
        private ControllerTableAnalysis TableAnalysisField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal AccessWeeklyPrograms
        {
            get
            {
                return this.AccessWeeklyProgramsField;
            }
            set
            {
                this.AccessWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActiveAlarms
        {
            get
            {
                return this.ActiveAlarmsField;
            }
            set
            {
                this.ActiveAlarmsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Cardholders
        {
            get
            {
                return this.CardholdersField;
            }
            set
            {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal Cards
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
        public long CardsInPhysicalMemory
        {
            get
            {
                return this.CardsInPhysicalMemoryField;
            }
            set
            {
                this.CardsInPhysicalMemoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal DailyPrograms
        {
            get
            {
                return this.DailyProgramsField;
            }
            set
            {
                this.DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetectedName
        {
            get
            {
                return this.DetectedNameField;
            }
            set
            {
                this.DetectedNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType DetectedType
        {
            get
            {
                return this.DetectedTypeField;
            }
            set
            {
                this.DetectedTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal EventWeeklyPrograms
        {
            get
            {
                return this.EventWeeklyProgramsField;
            }
            set
            {
                this.EventWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firmware
        {
            get
            {
                return this.FirmwareField;
            }
            set
            {
                this.FirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasExtension84
        {
            get
            {
                return this.HasExtension84Field;
            }
            set
            {
                this.HasExtension84Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatus
        {
            get
            {
                return this.InputDigitalStatusField;
            }
            set
            {
                this.InputDigitalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal LocalReflexesCollection
        {
            get
            {
                return this.LocalReflexesCollectionField;
            }
            set
            {
                this.LocalReflexesCollectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network NetworkEntity
        {
            get
            {
                return this.NetworkEntityField;
            }
            set
            {
                this.NetworkEntityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SessionUID
        {
            get
            {
                return this.SessionUIDField;
            }
            set
            {
                this.SessionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StatusReceiveTime
        {
            get
            {
                return this.StatusReceiveTimeField;
            }
            set
            {
                this.StatusReceiveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerTableAnalysis TableAnalysis
        {
            get
            {
                return this.TableAnalysisField;
            }
            set
            {
                this.TableAnalysisField = value;
            }
        }
    }
}
