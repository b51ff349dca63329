/*
 * Base for jobs that travel as DataContract-serialized bytes and are stored as PersistedJob
 * records. Serialize and CreateFromData both build the serializer with known types from
 * GetResults, so JobResult subclasses inside a job round-trip. A parent and its children are
 * linked through semicolon-separated UID text in ChildsJobs and through the child's ParentJobUID.
 * ConnectJobResult ties a JobResult back to its job, copying the UID, flags and entity entries.
 * Status changes are logged and raised through JobStatusChanged.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reflection;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract]
    public abstract class Job
    {
        private static readonly ILog _logger;
        /// <summary>
        /// Children queued by AddChildJobWithResult; it is not a data member, so it is not written
        /// when the job is serialized.
        /// </summary>
        private List<Job> _childJobsToSend;
        private string _info;
        private JobResult _jobResult;
        private JobStatus _status;

        
        /// <summary>
        /// jobType must be the concrete type the bytes were written with, because the serializer is
        /// built for that root type; any failure is logged with the type's assembly-qualified name
        /// and rethrown unchanged.
        /// </summary>
        public static object CreateFromData(byte[] data, Type jobType)
        {
            object result;
            try
            {
                var dataContractSerializer = new DataContractSerializer(jobType, GetResults());
                var readerToDeserialize = new MemoryStream(data);
                result = dataContractSerializer.ReadObject(readerToDeserialize);
            }
            catch (Exception)
            {
                _logger.ErrorFormat("Unable to Deserialize job of type {0}", jobType.AssemblyQualifiedName);
                throw;
            }
            return result;
        }

        public event EventHandler JobStatusChanged;

        /// <summary>
        /// Links the child to this job and gives it this job's FromAPI flag. When a result is
        /// connected, the child's UID is recorded in the result's DownloadJobsAdded. The child is
        /// then queued in ChildJobsToSend. Adding the same child twice appends its UID twice.
        /// </summary>
        public void AddChildJobWithResult(Job childJob)
        {
            AddChildJob(childJob);
            childJob.FromAPI = FromAPI;
            if (_jobResult != null)
            {
                _jobResult.DownloadJobsAdded.Add(childJob.JobUID);
                _jobResult.FromAPI = FromAPI;
            }
            // DataContractSerializer does not run the constructor, so on a deserialized job this
            // field can still be null here.
            if (_childJobsToSend == null)
                _childJobsToSend = new List<Job>();
            ChildJobsToSend.Add(childJob);
        }



        public List<Job> ChildJobsToSend
        {
            get
            {
                return _childJobsToSend;
            }
            set { _childJobsToSend = value; }
        }


        [DataMember]
        public bool RunOnComplete { get; set; }

        [DataMember]
        public string ChildsJobs { get; set; }

        [DataMember]
        public Guid[] ChildsUID
        {
            get
            {
                // Pieces that are not valid GUIDs are skipped: for "a;b;" as built by AddChildJob,
                // Split yields a, b and an empty string, the empty one fails TryParse, and two
                // GUIDs come back.
                var skinNames = ChildsJobs.Split(';');
                var skinUids = new List<Guid>();
                if (skinNames.Length > 0)
                {
                    foreach (var skinName in skinNames)
                    {
                        Guid uid;
                        if (Guid.TryParse(skinName, out uid))
                        {
                            skinUids.Add(uid);
                        }
                    }
                }
                return skinUids.ToArray();
            }
        }

        [DataMember]
        public Guid DependOn { get; set; }

        /// <summary>
        /// Each concrete job supplies its default result object; GenerateDefaultResultForFatal
        /// builds on it.
        /// </summary>
        public abstract JobResult GenerateDefaultResult();

        [DataMember]
        public string Info
        {
            get { return _info; }
            set
            {
                if (value == _info)
                    return;
                _info = value;
            }
        }

        [DataMember]
        public JobResult JobResult
        {
            get { return _jobResult; }
            set
            {
                if (value == _jobResult)
                    return;
                _jobResult = value;
            }
        }

        [DataMember]
        public Guid JobUID { get; set; }

        [DataMember]
        public bool FromAPI { get; set; }

        /// <summary>
        /// The dictionary is rebuilt from MetadataRaw on every read, so edits to the returned
        /// dictionary are not kept. For "a=1;b;c=2=3" the result is {a:1}: b is skipped silently,
        /// and c=2=3 is logged and skipped. An empty MetadataRaw gives an empty dictionary, and a
        /// repeated key makes Add throw.
        /// </summary>
        public Dictionary<string, string> Metadata
        {
            get
            {
                Dictionary<string, string> metadata = new Dictionary<string, string>();
                var keyValues = MetadataRaw.Split(';');
                if (keyValues.Length > 0)
                {
                    if (keyValues.Length == 1 && string.IsNullOrEmpty(keyValues[0]))
                    {
                        return metadata;
                    }

                    foreach (var keyValuePair in keyValues)
                    {
                        var pair = keyValuePair.Split('=');
                        if (pair.Length == 1)
                        {
                            continue;
                        }
                        if (pair.Length != 2)
                        {
                            string message = string.Format("Parse Metadata error,[{0}] - UID = {1} - MetadataRaw=[{2}]",
                                                           keyValuePair,
                                                           JobUID,
                                                           MetadataRaw);
                            _logger.Warn(message);
                            continue;
                        }
                        metadata.Add(pair[0], pair[1]);
                    }
                }
                return metadata;
            }
        }

        [DataMember]
        public string MetadataRaw { get; set; }

        [DataMember]
        public Guid ParentJobUID { get; set; }

        [DataMember]
        public JobPriority Priority { get; set; }

        [DataMember]
        public JobStatus Status
        {
            get { return _status; }
            set
            {
                // The event fires only on a real change, after the transition is logged; handlers
                // get null event args and run synchronously inside the setter.
                if (_status != value)
                {
                    if (value == JobStatus.NotSet && _status == JobStatus.NotSet)
                        return;
                    _logger.DebugFormat("---Job {0} - {1} => {2}", Info, _status, value);
                    _status = value;
                    if (JobStatusChanged != null)
                    {
                        JobStatusChanged.Invoke(this, null);
                    }
                }
            }
        }

        [DataMember]
        public bool HasFatalAncestor { get; set; }

        [DataMember]
        public bool IgnoreJobEntries { get; set; }

        protected static bool RerunOnStartup { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Both static flags start false; NeedHalfInitOnDeleteWhenUnavailable supplies the default
        /// NeedHalfInit of every job.
        /// </summary>
        static Job()
        {
            _logger = LogManager.GetLogger(typeof(Job));
            RerunOnStartup = false;
            NeedHalfInitOnDeleteWhenUnavailable = false;
        }

        /// <summary>
        /// A new job gets a fresh UID and empty strings, so ChildsJobs and MetadataRaw can be
        /// appended to and split without null checks; deserialized jobs take these values from the
        /// data instead.
        /// </summary>
        protected Job()
        {
            Status = JobStatus.NotSet;
            JobUID = Guid.NewGuid();
            ChildsJobs = string.Empty;
            MetadataRaw = string.Empty;
            Info = string.Empty;
            _childJobsToSend = new List<Job>();
        }

        /// <summary>
        /// Appends the child's UID and a ';', so "" becomes "&lt;uid&gt;;", then points the child
        /// at this job as its parent.
        /// </summary>
        private void AddChildJob(Job childJob)
        {
            ChildsJobs = ChildsJobs + childJob.JobUID.ToString() + ";";
            childJob.ParentJobUID = JobUID;
        }

        public static bool NeedHalfInitOnDeleteWhenUnavailable { get; set; }

        /// <summary>
        /// Defaults to the process-wide static flag; subclasses may override it per job type.
        /// </summary>
        public virtual bool NeedHalfInit { get { return NeedHalfInitOnDeleteWhenUnavailable; } }

        [DataMember]
        public bool DontWaitForSplit { get; set; }

        private IDisposable Handler { get; set; }

        /// <summary>
        /// Ties the result to this job with a back-reference, the same UID, the entries from
        /// GetJobEntityEntries and a fresh dictionary that marks each entry NotSet, replacing any
        /// earlier one. A null result only clears JobResult.
        /// </summary>
        public virtual void ConnectJobResult(JobResult jobResult)
        {
            JobResult = jobResult;
            if (jobResult != null)
            {
                jobResult.Job = this;
                jobResult.JobUID = JobUID;
                jobResult.JobEntries = GetJobEntityEntries();
                jobResult.JobEntityEntryResultTypes = new ConcurrentDictionaryAddOrUpdate<Guid, JobEntityEntryResultType>();
                jobResult.HasFatalAncestor = HasFatalAncestor;
                jobResult.IgnoreJobEntries = IgnoreJobEntries;
                jobResult.Job.FromAPI = FromAPI;
                foreach (var entry in jobResult.JobEntries)
                {
                    jobResult.JobEntityEntryResultTypes.TryAdd(entry, JobEntityEntryResultType.NotSet);
                }

                // The FatalDepend key can only raise the HasFatalAncestor value copied above to
                // true, never reset it to false.
                if (Metadata.ContainsKey("FatalDepend"))
                    jobResult.HasFatalAncestor = true;

            }
        }

        /// <summary>
        /// Swaps in a new empty list; lists obtained earlier through ChildJobsToSend keep their
        /// contents.
        /// </summary>
        public virtual void ReleaseDataBeforeComplete()
        {
            _childJobsToSend = new List<Job>();
        }

        /// <summary>
        /// Same as the default result, but flagged fatal and carrying this job's FromAPI.
        /// </summary>
        public virtual JobResult GenerateDefaultResultForFatal()
        {
            var result = GenerateDefaultResult();
            result.IsFatalError = true;
            result.FromAPI = FromAPI;
            return result;
        }

        public virtual IList<Guid> GetJobEntityEntries()
        {
            return new List<Guid>();
        }

        /// <summary>
        /// Runtime type name plus ": "; GetNewPersistedJob uses it when Info is blank.
        /// </summary>
        public virtual string GetPrimaryInfo()
        {
            string ret = GetType().Name + ": ";
            return ret;
        }

        /// <summary>
        /// The serializer is built on the runtime type, so members of the concrete subclass are
        /// written too. It uses the same known types as CreateFromData, so the bytes read back
        /// there when given that same type.
        /// </summary>
        public virtual byte[] Serialize()
        {
            var dataToSerialize = new DataContractSerializer(GetType(), GetResults());
            var stream = new MemoryStream();
            dataToSerialize.WriteObject(stream, this);
            return stream.ToArray();
        }

        /// <summary>
        /// Maps this job onto a storage record. The enums become ints, and Data holds Serialize()
        /// output. JobType holds the assembly-qualified name that CreateFromData needs back as a
        /// Type. A blank or whitespace Info falls back to GetPrimaryInfo. The stored status comes
        /// from the parameter, not from Status.
        /// </summary>
        public PersistedJob GetNewPersistedJob(DateTime time1, DateTime time2, JobStatus status)
        {
            var persistedJob = new PersistedJob
            {
                FirstPersistTime = time1,
                LastPersistTime = time2,
                Priority = (int)Priority,
                UID = JobUID,
                Data = Serialize(),
                Status = (int)status,
                MetadataRaw = MetadataRaw,
                JobType = GetType().AssemblyQualifiedName,
                DependsOn = DependOn,
                ParrentJob = ParentJobUID,
                Info = string.IsNullOrWhiteSpace(Info) ? GetPrimaryInfo() : Info
            };
            return persistedJob;
        }

        /// <summary>
        /// Two entities A and B give "&lt;2&gt; [A, B, ] "; a null entity adds an empty name, and
        /// the sequence is enumerated twice, once for the count.
        /// </summary>
        protected string GetEntityListNames(IEnumerable<IEntityWithName> entities)
        {
            string ret = GetSize(entities);
            ret += "[";
            foreach (var entity in entities)
            {
                ret += entity?.Name + ", ";
            }
            ret += "] ";
            return ret;
        }

        /// <summary>
        /// Same format, built from ToString, so a null element throws.
        /// </summary>
        protected string GetList(IEnumerable<object> list)
        {
            string ret = GetSize(list);
            ret += "[";
            foreach (var o in list)
            {
                ret += o.ToString() + ", ";
            }
            ret += "] ";
            return ret;
        }

        /// <summary>
        /// Gives "[name]", or "-!-" for null.
        /// </summary>
        protected string GetEntityName(IEntityWithName entity)
        {
            string ret = "-!-";
            if (entity != null)
                ret = "[" + entity.Name + "]";
            return ret;
        }

        protected string GetSize(IEnumerable<object> enumerable)
        {
            int size = enumerable.Count();
            string ret = "<" + size.ToString() + "> "; 
            return ret;
        }


        /// <summary>
        /// Loads RALNONO.NetworksAgent.API.dll from the folder that holds this assembly and
        /// returns its direct JobResult subclasses. It runs on every serialize and deserialize, and
        /// it throws if that file is not present.
        /// </summary>
        private static Type[] GetResults()
        {
            var mainAssembly = Assembly.GetAssembly(typeof(Job));
            var location = mainAssembly.Location;
            // Cuts the location at the module's file name to get its folder, e.g. C:\app\X.dll
            // becomes C:\app\.
            int index = location.IndexOf(mainAssembly.ManifestModule.Name);
            var projectPath = location.Substring(0, index);
            mainAssembly = Assembly.LoadFile(projectPath + @"RALNONO.NetworksAgent.API.dll");

            var results = mainAssembly.GetTypes().Where(p => p.BaseType == typeof(JobResult)).ToArray();
            return results;
        }
    }
}
