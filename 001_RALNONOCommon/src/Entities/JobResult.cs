/*
 * Holds the serializable outcome of one job: per-message and per-controller result flags, child
 * results that form a tree, download jobs added, job entries and error flags. The constructor
 * stamps FullAssemblyTypeName with the concrete subtype's name, and JobResultConverter reads that
 * name back to rebuild the right subtype from JSON. AddFlagResult fills three concurrent
 * dictionaries keyed by message and controller UID. GetAllResultDescendants flattens the child
 * tree into one list. GetJobResultTypes loads the direct subtypes found in a neighbouring API
 * assembly and gives back an empty array if that load fails.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using log4net;

namespace RALNONO.Common.Entities
{
    [DataContract]
    public class JobResult
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RxTriggers.SignalR.Common.Entities.TriggerData));

        private Job _job;
        private ConcurrentDictionary<Guid, MessageResultType> _messageResultStatus;
        private ConcurrentDictionary<Guid, Guid> _messageControllerUIDs;
        private ConcurrentDictionary<Guid, MessageResultType> _controllerResultStatus;


        /// <summary>
        /// Initializes every collection so a new result can be filled at once. GetType() yields the
        /// runtime subtype, so FullAssemblyTypeName names the derived class rather than JobResult.
        /// </summary>
        protected JobResult()
        {
            DownloadJobsAdded = new List<Guid>();
            ChildsResults = new List<JobResult>();
            MessageResultStatus = new ConcurrentDictionary<Guid, MessageResultType>();
            MessageControllerUIDs = new ConcurrentDictionary<Guid, Guid>();
            ControllerResultStatus = new ConcurrentDictionary<Guid, MessageResultType>();
            JobEntries = new List<Guid>();
            FullAssemblyTypeName = GetType().AssemblyQualifiedName;
        }

        [DataMember]
        public virtual List<JobResult> ChildsResults { get; set; }

        [DataMember]
        public ConcurrentDictionary<Guid, MessageResultType> ControllerResultStatus
        {
            // Created lazily, so callers get an empty dictionary whenever the field is null, for
            // example when the constructor has not run, as with DataContractSerializer reads.
            get => _controllerResultStatus ?? (_controllerResultStatus = new ConcurrentDictionary<Guid, MessageResultType>());
            set => _controllerResultStatus = value;
        }

        [DataMember]
        public List<Guid> DownloadJobsAdded { get; set; }

        [DataMember]
        public bool NeedSpecialCompletion { get; set; }

        public Job Job
        {
            get => _job;
            set
            {
                if (!ReferenceEquals(value, _job))
                {
                    _job = value;
                }
            }
        }

        [DataMember]
        public Guid JobUID { get; set; }

        /// <summary>
        /// This map and MessageResultStatus carry no DataMember, so they stay out of the data
        /// contract, and both Json.NET and DataContractSerializer skip them. The lazy getters keep
        /// them usable after such a read.
        /// </summary>
        public ConcurrentDictionary<Guid, Guid> MessageControllerUIDs
        {
            get => _messageControllerUIDs ?? (_messageControllerUIDs = new ConcurrentDictionary<Guid, Guid>());
            set => _messageControllerUIDs = value;
        }

        public ConcurrentDictionary<Guid, MessageResultType> MessageResultStatus
        {
            get => _messageResultStatus ?? (_messageResultStatus = new ConcurrentDictionary<Guid, MessageResultType>());
            set => _messageResultStatus = value;
        }

        [DataMember]
        public IList<Guid> JobEntries { get; set; }

        [DataMember]
        public bool IgnoreJobEntries { get; set; }

        [DataMember]
        public ConcurrentDictionaryAddOrUpdate<Guid, JobEntityEntryResultType> JobEntityEntryResultTypes { get; set; }

        [DataMember]
        public bool IsFatalError { get; set; }

        [DataMember]
        public bool HasFatalAncestor { get; set; }

        [DataMember]
        public bool IsOverflow { get; set; }

        [DataMember]
        public bool FromAPI { get; set; }

        /// <summary>
        /// Written by the constructor and read by JobResultConverter. It must stay a resolvable
        /// assembly-qualified name for JSON reads of a JobResult to succeed.
        /// </summary>
        [DataMember]
        public string FullAssemblyTypeName { get; set; }
        
        /// <summary>
        /// Loads RALNONO.NetworksAgent.API.dll from the folder holding this assembly and returns
        /// only types whose direct base is JobResult; grandchildren of JobResult are not returned.
        /// </summary>
        private static Type[] GetResults()
        {
            Assembly assembly = Assembly.GetAssembly(typeof(JobResult));

            string path = assembly.Location;
            // Location is the full file path and ManifestModule.Name is its file name, so cutting
            // at that name leaves the folder with its trailing separator. For example, a path
            // ending in \bin\A.dll with module name A.dll gives a folder ending in \bin\.
            int index = path.IndexOf(assembly.ManifestModule.Name);

            string pathFolder = path.Substring(0, index);

            // LoadFile throws FileNotFoundException when the DLL is absent; GetJobResultTypes
            // catches that.
            assembly = Assembly.LoadFile(pathFolder + "RALNONO.NetworksAgent.API.dll");
            Type[] allJobResults = assembly.GetTypes().Where(p => p.BaseType == typeof(JobResult)).ToArray();

            return allJobResults;
        }
        
        public static Type[] GetJobResultTypes()
        {
            string path = string.Empty;

            // Starts as an empty array, so any failure below returns no types instead of null.
            Type[] types = new Type[0];
            try
            {
                types = GetResults();
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // A missing DLL is logged only at Debug level. Any other failure, such as a type
                // load error raised by GetTypes, is logged as a warning. Both cases return the
                // empty array.
                _logger.Debug($"Cannot found RALNONO.NetworksAgent.API.dll at: {path}", ex);
            }
            catch (Exception ex)
            {
                _logger.Warn($"Error retrieve known types from RALNONO.NetworksAgent.API.dll at: {path}", ex);
            }


            return types;
        }

        /// <summary>
        /// Empties the per-controller and per-message status maps. MessageControllerUIDs is left as
        /// it is.
        /// </summary>
        public void ClearResultInternalData()
        {
            ControllerResultStatus.Clear();
            MessageResultStatus.Clear();
        }

        public void PrepareResultData()
        {
            if (ControllerResultStatus == null)
                ControllerResultStatus = new ConcurrentDictionary<Guid, MessageResultType>();

            if (MessageControllerUIDs == null)
                MessageControllerUIDs = new ConcurrentDictionary<Guid, Guid>();
        }

        /// <summary>
        /// Add to list of status of the message.
        /// </summary>
        /// <param name="controllerUID">The controller UID.</param>
        /// <param name="messageID">The message ID.</param>
        /// <param name="messageResultType">Type of the message result.</param>
        public void AddFlagResult(Guid controllerUID, Guid messageID, MessageResultType messageResultType)
        {            
            // TryAdd keeps the first status reported for a message and ignores later ones, while
            // the controller entry is overwritten and so holds the last status seen. For example,
            // (c1, m1, status X) followed by (c1, m2, status Y) leaves m1 with X, m2 with Y and c1
            // with Y.
            MessageResultStatus.TryAdd(messageID, messageResultType);
            MessageControllerUIDs.TryAdd(messageID, controllerUID);

            ControllerResultStatus[controllerUID] = messageResultType;                
        }

        /// <summary>
        /// Returns this result followed by all of its descendants in depth-first pre-order. A root
        /// with children A (which has child A1) and B yields root, A, A1, B.
        /// </summary>
        public IEnumerable<JobResult> GetAllResultDescendants()
        {
            List<JobResult> allResults = new List<JobResult>();
            allResults = GetMyResultChildren(allResults);

            return allResults;
        }

        /// <summary>
        /// Every level appends to the one list passed down the recursion. Each child's
        /// ChildsResults must be non-null, as the constructor makes it.
        /// </summary>
        private List<JobResult> GetMyResultChildren(List<JobResult> list)
        {
            list.Add(this);
            foreach (var child in ChildsResults)
            {
                child.GetMyResultChildren(list);
            }

            return list;
        }
    }
}
