namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Reader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedReaderInfo))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Reader {
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private byte ActualLevelField;
        
        private byte AlarmZoneNumberOrF3Field;
        
        private System.Nullable<System.Guid> AlarmZoneUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Cardholder[] AreaCardholdersField;
        
        private bool AreaCardholdersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] AvailableOutputsField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.BioDevReader BioDevReaderField;
        
        private bool BuzzerOnDoorAlarmField;
        
        private System.Nullable<System.Guid> CameraUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.CardFormat CardFormatField;
        
        private System.Guid CardFormatUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Cardholder[] CardholdersField;
        
        private bool CardholdersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private bool CheckReaderConnectionField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;
        
        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private byte DefaultTransactionCodeField;
        
        private string DescriptionField;
        
        private bool DontCopyParamToRdr34Field;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Input DoorAlarmInputField;
        
        private System.Nullable<System.Guid> DoorAlarmInputUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Input DoorControlInput1Field;
        
        private System.Nullable<System.Guid> DoorControlInput1UIDField;
        
        private System.Nullable<System.Guid> DoorControlInput2UIDField;
        
        private System.Nullable<System.Guid> DoorRemoteInputUIDField;
        
        private byte DoorTypeField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Input DorrControlInput2Field;
        
        private byte EntranceExitDelayOrF2Field;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Output FirstOutputField;
        
        private System.Nullable<System.Guid> FirstOutputUIDField;
        
        private bool HasBioReaderInDatabaseField;
        
        private bool HasSlavedReaderField;
        
        private bool IgnoreSlaveField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Area InAreaField;
        
        private System.Nullable<System.Guid> InAreaUIDField;
        
        private byte InOutTypeField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Input Input4Field;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.InputGroup InputGroupField;
        
        private bool IsBioReaderField;
        
        private bool IsByPassRelayField;
        
        private bool IsDoorFeedBackRequestedField;
        
        private bool IsDoorRelayStayActivatedField;
        
        private bool IsFeedbackRequiredField;
        
        private bool IsIssueReaderField;
        
        private bool IsMotorizedReaderField;
        
        private bool IsParkingReaderField;
        
        private bool IsPinCodeWithoutHashField;
        
        private bool IsSlaveReaderField;
        
        private bool IsSoftABPField;
        
        private byte KeyF1CodeField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.LiftLocalReflex[] LiftLocalReflexesField;
        
        private bool LiftLocalReflexesIsLoadedField;
        
        private bool Misc3Field;
        
        private bool Misc4Field;
        
        private bool Misc5Field;
        
        private bool Misc6Field;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Input MotorizedReaderInputField;
        
        private System.Nullable<System.Guid> MotorizedReaderInputUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Output MotorizedReaderRelayField;
        
        private System.Nullable<System.Guid> MotorizedReaderRelayUIDField;
        
        private string NameField;
        
        private byte NumOfTrialsBeforeAlarmField;
        
        private short NumberField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Area OutAreaField;
        
        private System.Nullable<System.Guid> OutAreaUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private byte PreviousLevelField;
        
        private byte ReaderCrisisLevelField;
        
        private int ReaderFunctionIDsField;
        
        private bool ReaderScenarioField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Output SecondOutputField;
        
        private System.Nullable<System.Guid> SecondOutputUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityLevel SecurityLevel1Field;
        
        private System.Nullable<System.Guid> SecurityLevel1UIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityLevel SecurityLevel2Field;
        
        private System.Nullable<System.Guid> SecurityLevel2UIDField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private string SlaveNameField;
        
        private byte TechnologyTypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;
        
        private string WrongDataInfoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.AccessGroupUnit[] AccessGroupUnits {
            get {
                return this.AccessGroupUnitsField;
            }
            set {
                this.AccessGroupUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded {
            get {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ActualLevel {
            get {
                return this.ActualLevelField;
            }
            set {
                this.ActualLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AlarmZoneNumberOrF3 {
            get {
                return this.AlarmZoneNumberOrF3Field;
            }
            set {
                this.AlarmZoneNumberOrF3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> AlarmZoneUID {
            get {
                return this.AlarmZoneUIDField;
            }
            set {
                this.AlarmZoneUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Cardholder[] AreaCardholders {
            get {
                return this.AreaCardholdersField;
            }
            set {
                this.AreaCardholdersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AreaCardholdersIsLoaded {
            get {
                return this.AreaCardholdersIsLoadedField;
            }
            set {
                this.AreaCardholdersIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] AvailableOutputs {
            get {
                return this.AvailableOutputsField;
            }
            set {
                this.AvailableOutputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.BioDevReader BioDevReader {
            get {
                return this.BioDevReaderField;
            }
            set {
                this.BioDevReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BuzzerOnDoorAlarm {
            get {
                return this.BuzzerOnDoorAlarmField;
            }
            set {
                this.BuzzerOnDoorAlarmField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CameraUID {
            get {
                return this.CameraUIDField;
            }
            set {
                this.CameraUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.CardFormat CardFormat {
            get {
                return this.CardFormatField;
            }
            set {
                this.CardFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardFormatUID {
            get {
                return this.CardFormatUIDField;
            }
            set {
                this.CardFormatUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckReaderConnection {
            get {
                return this.CheckReaderConnectionField;
            }
            set {
                this.CheckReaderConnectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers {
            get {
                return this.CrisisLevelScenarios_ReadersField;
            }
            set {
                this.CrisisLevelScenarios_ReadersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrisisLevelScenarios_ReadersIsLoaded {
            get {
                return this.CrisisLevelScenarios_ReadersIsLoadedField;
            }
            set {
                this.CrisisLevelScenarios_ReadersIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte DefaultTransactionCode {
            get {
                return this.DefaultTransactionCodeField;
            }
            set {
                this.DefaultTransactionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DontCopyParamToRdr34 {
            get {
                return this.DontCopyParamToRdr34Field;
            }
            set {
                this.DontCopyParamToRdr34Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Input DoorAlarmInput {
            get {
                return this.DoorAlarmInputField;
            }
            set {
                this.DoorAlarmInputField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorAlarmInputUID {
            get {
                return this.DoorAlarmInputUIDField;
            }
            set {
                this.DoorAlarmInputUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Input DoorControlInput1 {
            get {
                return this.DoorControlInput1Field;
            }
            set {
                this.DoorControlInput1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorControlInput1UID {
            get {
                return this.DoorControlInput1UIDField;
            }
            set {
                this.DoorControlInput1UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorControlInput2UID {
            get {
                return this.DoorControlInput2UIDField;
            }
            set {
                this.DoorControlInput2UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorRemoteInputUID {
            get {
                return this.DoorRemoteInputUIDField;
            }
            set {
                this.DoorRemoteInputUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte DoorType {
            get {
                return this.DoorTypeField;
            }
            set {
                this.DoorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Input DorrControlInput2 {
            get {
                return this.DorrControlInput2Field;
            }
            set {
                this.DorrControlInput2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte EntranceExitDelayOrF2 {
            get {
                return this.EntranceExitDelayOrF2Field;
            }
            set {
                this.EntranceExitDelayOrF2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Output FirstOutput {
            get {
                return this.FirstOutputField;
            }
            set {
                this.FirstOutputField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> FirstOutputUID {
            get {
                return this.FirstOutputUIDField;
            }
            set {
                this.FirstOutputUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBioReaderInDatabase {
            get {
                return this.HasBioReaderInDatabaseField;
            }
            set {
                this.HasBioReaderInDatabaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSlavedReader {
            get {
                return this.HasSlavedReaderField;
            }
            set {
                this.HasSlavedReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreSlave {
            get {
                return this.IgnoreSlaveField;
            }
            set {
                this.IgnoreSlaveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Area InArea {
            get {
                return this.InAreaField;
            }
            set {
                this.InAreaField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> InAreaUID {
            get {
                return this.InAreaUIDField;
            }
            set {
                this.InAreaUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte InOutType {
            get {
                return this.InOutTypeField;
            }
            set {
                this.InOutTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Input Input4 {
            get {
                return this.Input4Field;
            }
            set {
                this.Input4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBioReader {
            get {
                return this.IsBioReaderField;
            }
            set {
                this.IsBioReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsByPassRelay {
            get {
                return this.IsByPassRelayField;
            }
            set {
                this.IsByPassRelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorFeedBackRequested {
            get {
                return this.IsDoorFeedBackRequestedField;
            }
            set {
                this.IsDoorFeedBackRequestedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorRelayStayActivated {
            get {
                return this.IsDoorRelayStayActivatedField;
            }
            set {
                this.IsDoorRelayStayActivatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFeedbackRequired {
            get {
                return this.IsFeedbackRequiredField;
            }
            set {
                this.IsFeedbackRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIssueReader {
            get {
                return this.IsIssueReaderField;
            }
            set {
                this.IsIssueReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMotorizedReader {
            get {
                return this.IsMotorizedReaderField;
            }
            set {
                this.IsMotorizedReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsParkingReader {
            get {
                return this.IsParkingReaderField;
            }
            set {
                this.IsParkingReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPinCodeWithoutHash {
            get {
                return this.IsPinCodeWithoutHashField;
            }
            set {
                this.IsPinCodeWithoutHashField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSlaveReader {
            get {
                return this.IsSlaveReaderField;
            }
            set {
                this.IsSlaveReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSoftABP {
            get {
                return this.IsSoftABPField;
            }
            set {
                this.IsSoftABPField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte KeyF1Code {
            get {
                return this.KeyF1CodeField;
            }
            set {
                this.KeyF1CodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.LiftLocalReflex[] LiftLocalReflexes {
            get {
                return this.LiftLocalReflexesField;
            }
            set {
                this.LiftLocalReflexesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexesIsLoaded {
            get {
                return this.LiftLocalReflexesIsLoadedField;
            }
            set {
                this.LiftLocalReflexesIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc3 {
            get {
                return this.Misc3Field;
            }
            set {
                this.Misc3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc4 {
            get {
                return this.Misc4Field;
            }
            set {
                this.Misc4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc5 {
            get {
                return this.Misc5Field;
            }
            set {
                this.Misc5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc6 {
            get {
                return this.Misc6Field;
            }
            set {
                this.Misc6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Input MotorizedReaderInput {
            get {
                return this.MotorizedReaderInputField;
            }
            set {
                this.MotorizedReaderInputField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MotorizedReaderInputUID {
            get {
                return this.MotorizedReaderInputUIDField;
            }
            set {
                this.MotorizedReaderInputUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Output MotorizedReaderRelay {
            get {
                return this.MotorizedReaderRelayField;
            }
            set {
                this.MotorizedReaderRelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MotorizedReaderRelayUID {
            get {
                return this.MotorizedReaderRelayUIDField;
            }
            set {
                this.MotorizedReaderRelayUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte NumOfTrialsBeforeAlarm {
            get {
                return this.NumOfTrialsBeforeAlarmField;
            }
            set {
                this.NumOfTrialsBeforeAlarmField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Area OutArea {
            get {
                return this.OutAreaField;
            }
            set {
                this.OutAreaField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OutAreaUID {
            get {
                return this.OutAreaUIDField;
            }
            set {
                this.OutAreaUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded {
            get {
                return this.OutputsIsLoadedField;
            }
            set {
                this.OutputsIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PreviousLevel {
            get {
                return this.PreviousLevelField;
            }
            set {
                this.PreviousLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ReaderCrisisLevel {
            get {
                return this.ReaderCrisisLevelField;
            }
            set {
                this.ReaderCrisisLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReaderFunctionIDs {
            get {
                return this.ReaderFunctionIDsField;
            }
            set {
                this.ReaderFunctionIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReaderScenario {
            get {
                return this.ReaderScenarioField;
            }
            set {
                this.ReaderScenarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ScheduledAdditionalReader[] ScheduledAdditionalReaders {
            get {
                return this.ScheduledAdditionalReadersField;
            }
            set {
                this.ScheduledAdditionalReadersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded {
            get {
                return this.ScheduledAdditionalReadersIsLoadedField;
            }
            set {
                this.ScheduledAdditionalReadersIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Output SecondOutput {
            get {
                return this.SecondOutputField;
            }
            set {
                this.SecondOutputField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecondOutputUID {
            get {
                return this.SecondOutputUIDField;
            }
            set {
                this.SecondOutputUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityLevel SecurityLevel1 {
            get {
                return this.SecurityLevel1Field;
            }
            set {
                this.SecurityLevel1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecurityLevel1UID {
            get {
                return this.SecurityLevel1UIDField;
            }
            set {
                this.SecurityLevel1UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityLevel SecurityLevel2 {
            get {
                return this.SecurityLevel2Field;
            }
            set {
                this.SecurityLevel2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecurityLevel2UID {
            get {
                return this.SecurityLevel2UIDField;
            }
            set {
                this.SecurityLevel2UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName {
            get {
                return this.SelfControllerNameField;
            }
            set {
                this.SelfControllerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName {
            get {
                return this.SelfNetworkNameField;
            }
            set {
                this.SelfNetworkNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfWeeklyProgramName {
            get {
                return this.SelfWeeklyProgramNameField;
            }
            set {
                this.SelfWeeklyProgramNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlaveName {
            get {
                return this.SlaveNameField;
            }
            set {
                this.SlaveNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TechnologyType {
            get {
                return this.TechnologyTypeField;
            }
            set {
                this.TechnologyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
        
        /// <remarks/>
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

namespace RALNONO.Server.API.Bridge.DiagnosticScreen
{
    using System.Runtime.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "FromTotal", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Helpers")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FromTotal : RALNONO.Server.API.Bridge.DiagnosticScreen.NotifierObject {
        
        private int FromField;
        
        private int TotalField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int From {
            get {
                return this.FromField;
            }
            set {
                this.FromField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Total {
            get {
                return this.TotalField;
            }
            set {
                this.TotalField = value;
            }
        }
    }
}

namespace RALNONO.Server.API.Bridge.DiagnosticScreen
{
    using System.Runtime.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ControllerTableAnalysis", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ControllerTableAnalysis {
        
        private string ControllerNameField;
        
        private TableControllerState ControllerStateField;
        
        private System.Guid ControllerUIDField;
        
        private int EmptyPlacesField;
        
        private TableFragmentationStatus FragmentationStatusField;
        
        private TableFullnessStatus FullnessStatusField;
        
        private System.DateTime LastCheckTimeField;
        
        private int MaximumCapacityField;
        
        private int TopIndexInUseField;
        
        private TableTopRecordStatus TopRecordStatusField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControllerName {
            get {
                return this.ControllerNameField;
            }
            set {
                this.ControllerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableControllerState ControllerState {
            get {
                return this.ControllerStateField;
            }
            set {
                this.ControllerStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EmptyPlaces {
            get {
                return this.EmptyPlacesField;
            }
            set {
                this.EmptyPlacesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableFragmentationStatus FragmentationStatus {
            get {
                return this.FragmentationStatusField;
            }
            set {
                this.FragmentationStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableFullnessStatus FullnessStatus {
            get {
                return this.FullnessStatusField;
            }
            set {
                this.FullnessStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastCheckTime {
            get {
                return this.LastCheckTimeField;
            }
            set {
                this.LastCheckTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaximumCapacity {
            get {
                return this.MaximumCapacityField;
            }
            set {
                this.MaximumCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TopIndexInUse {
            get {
                return this.TopIndexInUseField;
            }
            set {
                this.TopIndexInUseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableTopRecordStatus TopRecordStatus {
            get {
                return this.TopRecordStatusField;
            }
            set {
                this.TopRecordStatusField = value;
            }
        }
    }
}

namespace RALNONO.Server.API.Bridge.DiagnosticScreen
{
    using System.Runtime.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ExtendedPropertiesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ExtendedProperties", KeyName="Name", ValueName="ExtendedProperty")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ExtendedPropertiesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsAddedToCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="AddedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="AddedObjects")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ObjectsAddedToCollectionProperties : System.Collections.Generic.Dictionary<string, RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectList> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsRemovedFromCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="DeletedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="DeletedObjects")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ObjectsRemovedFromCollectionProperties : System.Collections.Generic.Dictionary<string, RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectList> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="OriginalValuesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="OriginalValues", KeyName="Name", ValueName="OriginalValue")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OriginalValuesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectList", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ObjectValue")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ObjectList : System.Collections.Generic.List<object> {
    }
}
