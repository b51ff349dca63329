using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.OptionClasses.OptionParameters;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Each option parameter type that can appear in an OptionBox is listed here as a known type.
    /// Any new parameter type must be added here as well, or serializing it fails.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(BoolOptionsParameter))]
    [ServiceKnownType(typeof(DateTimeOptionsParameter))]
    [ServiceKnownType(typeof(LogMessageOptions))]
    [ServiceKnownType(typeof(RangeOptionsParameter))]
    [ServiceKnownType(typeof(SelectionOptionsParameter))]
    [ServiceKnownType(typeof(StringOptionsParameter))]
    [ServiceKnownType(typeof(UriOptionsParameter))]
    [ServiceKnownType(typeof(OptionsParameterGroup))]
    [ServiceKnownType(typeof(NumericOptionsParameter))]
    [ServiceKnownType(typeof(EnumOptionParameter))]
    [ServiceKnownType(typeof(ShortIntegerOptionParameter))]
    public interface IOptionWebService
    {
        /// <summary>
        /// Returns strings, not program objects.
        /// </summary>
        [OperationContract]
        IList<string> GetDailyProgramsUsing4Zones();

        [OperationContract]
        IList<string> GetWeeklyProgramsUsingSpecialDays();

        /// <summary>
        /// cultureNewString defaults to empty and silentUpdate to false. These defaults hold only
        /// for C# callers; WCF callers must send every value.
        /// </summary>
        [OperationContract]
        void SaveOptions(Guid sessionUID, OptionBox optionBox, string category, OptionSpecialChanges specialChanges,
            bool manageChanges = true, string cultureNewString = "", bool silentUpdate = false);

        /// <summary>
        /// Unlike SaveOptions, this takes no category.
        /// </summary>
        [OperationContract]
        void PropagateOptions(Guid sessionUID, OptionBox optionBox, OptionSpecialChanges specialChanges,
            bool manageChanges = true, bool silentUpdate = false);

        /// <summary>
        /// Takes no arguments and returns the server's option box.
        /// </summary>
        [OperationContract]
        OptionBox LoadFromServer();

        /// <summary>
        /// This has no OperationContract, so it is not exposed as an operation. sessionKey may be
        /// null.
        /// </summary>
        void SaveActualOptions(Guid? sessionKey);

        /// <summary>
        /// Both strings come back as out parameters in the reply.
        /// </summary>
        [OperationContract]
        void GetConnectionStrings(out string dbConnection, out string journalConnection);

        /// <summary>
        /// It will store the user UID in the witness table
        /// </summary>
        /// <param name="userUID">The user UID</param>
        /// <param name="cultureName">The culture name</param>
        [OperationContract]
        void SetUserCultureLanguage(Guid userUID, string cultureName);

        /// <summary>
        /// It will store the user UID in the system witness
        /// </summary>
        /// <param name="cultureName">The culture name</param>
        [OperationContract]
        void SetSystemUserCultureLanguage(string cultureName);

        /// <summary>
        /// It will get the system Last used language from database
        /// </summary>
        /// <returns>The name of the culture</returns>
        [OperationContract]
        string GetSystemLanguageFromDatabase();

        /// <summary>
        /// Loads the log level settings from the servers
        /// </summary>
        /// <returns>The log levels of the servers</returns>
        [OperationContract]
        Tuple<LogLevelType, LogLevelType, LogLevelType> GetLogSettingFromServers();

        /// <summary>
        /// Loads or Updates the specified box.
        /// Some options are saved to the databse and the options file too.
        /// If the settings file does not exists, the given box is inserted.
        /// If it exists:
        /// 1. the box options are updated with the server file's
        /// 2. the modified options of the given box are updated and
        /// 3. finally the current box is inserted again
        /// </summary>
        /// <param name="box">The box.</param>
        [OperationContract]
        void LoadOrUpdateOptions(OptionBox box);

        /// <summary>
        /// Translates the missing fields if needed.
        /// </summary>
        /// <param name="cultureName">Name of the culture.</param>
        [OperationContract]
        void TranslateMissingFieldsIfNeeded(string cultureName);

        /// <summary>
        /// Saves the options to the database.
        /// </summary>
        /// <param name="box">The box.</param>
        [OperationContract]
        void SaveOptionsToDatabase(OptionBox box);
    }
}
