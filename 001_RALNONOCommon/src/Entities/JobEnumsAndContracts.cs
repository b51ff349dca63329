using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using log4net;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Implicit numbering from zero, so Add is the default action.
    /// The names after ReplaceAll are those the web services use: new actions at the end, the others
    /// other names of the same actions.
    /// </summary>
    public enum JobActionType 
    {
        Add, Update, Delete, InitController, ReplaceAll,
        LiftLagDeletion, Write,
        Create = Add, Insert = Add,
        UPDATE = Update, Modify = Update, Edited = Update,
        DELETE = Delete
    }

    /// <summary>
    /// Code Contracts class: the body only declares preconditions for IControllerValidator and its
    /// return value is never used.
    /// </summary>
    [ContractClassFor(typeof(IControllerValidator))]
    public abstract class ControllerValidatorContracts : IControllerValidator  {
        public WeeklyProgramValidationResult ValidateWeeklyProgram(WeeklyProgram weeklyProgram, Controller controller, bool isEventWeeklyProgram, bool tryAdd = false) {
            // Every implementation of ValidateWeeklyProgram throws ArgumentNullException when
            // weeklyProgram is null, once contracts are rewritten in.
            Contract.Requires<ArgumentNullException>(weeklyProgram!=null);
            return null;
        } 
    }
    /// <summary>
    /// Links the interface to ControllerValidatorContracts so the preconditions apply to all
    /// implementers.
    /// </summary>
    [ContractClass(typeof(ControllerValidatorContracts))]
    public interface IControllerValidator {
        WeeklyProgramValidationResult ValidateWeeklyProgram(WeeklyProgram weeklyProgram, Controller controller, bool isEventWeeklyProgram, bool tryAdd = false); 
    }

    public interface IObjectWithChangeTracker
    {
        ObjectChangeTracker ChangeTracker { get; }                                    
    }
    public interface INotifyComplexPropertyChanging
    {
        event EventHandler ComplexPropertyChanging;
    }
    /// <summary>
    /// EnumMember attributes make both values part of the serialized data contract.
    /// </summary>
    [DataContract]
    public enum JobPriority
    {
        [EnumMember]
        Normal = 0,
        [EnumMember]
        High = 1,
        /// <summary>Another name of Normal, which the web services give to jobs of many cardholders.</summary>
        Low = Normal
    }
    /// <summary>
    /// Each Past_ value is the live status plus 512, e.g. Past_Error = 2 + 512 = 514.
    /// </summary>
    public enum JobStatus
    {
        Complete = 0,
        InProcess = 1,
        Error = 2,
        Pending = 3,
        WaitForResponse = 4,
        WaitForChildsToEnd = 5,
        NotSet = 6,
        HandlerFinish = 7,
        ContinueJobAfterChildComplete = 8,
        InProcessSecondPart = 9,
        WaitForPending = 10,
        PrePending = 11,
        SendingToNm = 12,

        /// <summary>
        /// No Past_ counterpart exists for FatalError or PrePending.
        /// </summary>
        FatalError = 127,

        /// <summary>
        /// The bound of the live statuses: the journal maintenance moves older jobs past it by 256.
        /// </summary>
        PreDoneOffsetPast = 256,

        Past_Complete = 512,
        Past_InProcess = 513,
        Past_Error = 514,
        Past_Pending = 515,
        Past_WaitForResponse = 516,
        Past_WaitForChildsToEnd = 517,
        Past_NotSet = 518,
        Past_HandlerFinish = 519,
        Past_ContinueJobAfterChildComplete = 520,
        Past_InProcessSecondPart = 521,
        Past_WaitForPending = 522,
    }
}
