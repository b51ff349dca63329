/*
 * Holds reader functions, loaded once from a repository, in lookup tables keyed by code, Guid and
 * ReaderFunctionType, with names translated through LanguageManager. Start must run before
 * Instance is used, since Instance stays null until then. ServiceDataReader reads the caller's
 * user name, user id and workstation from WCF message headers. All of its overloads build on
 * ReadData(out userName), which checks for an operation context and a "RALNONO" namespace header
 * before reading anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using ReaderFunctionType = RALNONO.Common.Collective.Enums.ReaderEnums.ReaderFunctionType;

namespace RALNONO.Common.Helpers.Readers
{
    public class LiteReaderFunctionHelper
    {
        private static LiteReaderFunctionHelper _instance;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LiteReaderFunctionHelper));

        protected readonly Dictionary<int, ReaderFunction> _codeDictionary = new Dictionary<int, ReaderFunction>();

        protected readonly Dictionary<Guid, string> _UIDToTranslatedNameDictionary = new Dictionary<Guid, string>();
        protected readonly Dictionary<ReaderFunctionType, string> _functionToTranslatedNameDictionary = new Dictionary<ReaderFunctionType, string>();
        protected readonly Dictionary<Guid, ReaderFunction> _keyDictionary = new Dictionary<Guid, ReaderFunction>();

        public static LiteReaderFunctionHelper Instance { get => _instance; }
        public Dictionary<Guid, string> UIDToTranslatedNameDictionary { get => _UIDToTranslatedNameDictionary; }
        public Dictionary<Guid, ReaderFunction> KeyDictionary { get => _keyDictionary; }
        public Dictionary<ReaderFunctionType, string> ReaderFunctionToTranslatedNameDictionary { get => _functionToTranslatedNameDictionary; }

        public static void Start(IReaderFunctionRepository repository)
        {
            // Each call replaces any earlier instance. The instance is assigned before the tables
            // are filled, so if an Add below throws, Instance keeps the partly filled tables.
            _instance = new LiteReaderFunctionHelper();
            var allFunctions = repository.Query(p => true).OrderBy(q => q.FunctionID).ToList();

            allFunctions.ForEach(p =>
            {
                // Dictionary.Add throws on a duplicate FunctionID or UID, which ends Start before
                // the remaining functions are loaded.
                _instance._codeDictionary.Add(p.FunctionID, p);
                _instance._UIDToTranslatedNameDictionary.Add(p.UID, LanguageManager.LanguageContainer[p.Name]);
                _instance._keyDictionary.Add(p.UID, p);
                _instance._functionToTranslatedNameDictionary.Add((ReaderFunctionType)p.FunctionID, LanguageManager.LanguageContainer[p.Name]);
                // Checks that FunctionID is a power of two. Example: 8 gives log2 = 3 and 2^3 = 8,
                // so it passes. 6 gives about 2.58, which rounds to 3, and 8 differs from 6, so it
                // is logged. In both cases the function has already been stored.
                var exponent = (int)Math.Round(Math.Log(p.FunctionID, 2));
                if (Math.Abs(Math.Pow(2, exponent) - p.FunctionID) > 0.00001)
                {
                    _logger.ErrorFormat("illegal value in Reader Function table {0}", p.FunctionID);
                }
            });
        }
    }

    /// <summary>
    /// Reads identity values that clients put in the "RALNONO" header namespace of the current WCF
    /// call.
    /// </summary>
    public static class ServiceDataReader
    {
        public static bool ReadData(out string userName, out string userUID, out string workstationName)
        {
            userUID = string.Empty;
            workstationName = string.Empty;

            var found = ReadData(out userName);
            if (!found)
            {
                return false;
            }

            // GetHeader throws when the named header is missing, even though the namespace check
            // has passed.
            userUID = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>("user_id", "RALNONO");
            workstationName = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>("workstation", "RALNONO");
            return true;

        }

        /// <summary>
        /// Returns Guid.Empty when there is no call context, no "RALNONO" header, or a user_id that
        /// is not a valid Guid.
        /// </summary>
        public static Guid GetUserUidStringIfExists()
        {
            var found = ReadData(out var userName, out var userUid);
            if (!found)
            {
                return Guid.Empty;
            }

            found = Guid.TryParse(userUid, out var outUid);
            if (!found)
            {
                return Guid.Empty;
            }
            else return outUid;
        }

        public static bool ReadData(out string userName, out string userUID)
        {
            userUID = string.Empty;

            var found = ReadData(out userName);
            if (!found)
            {
                return false;
            }

            userUID = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>("user_id", "RALNONO");
            return true;

        }

        public static bool ReadData(out string userName)
        {
            userName = string.Empty;
            // OperationContext.Current is null outside a WCF operation, so every overload returns
            // false there.
            if (OperationContext.Current == null)
            {
                return false;
            }

            // This is true when no header carries that namespace, including when there are no
            // headers at all.
            if (OperationContext.Current.IncomingMessageHeaders.All(h => h.Namespace != "RALNONO"))
            {
                return false;
            }

            userName = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>("username", "RALNONO");

            return true;
        }

    }
}
