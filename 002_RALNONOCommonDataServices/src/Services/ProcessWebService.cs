using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Logs;
using static RALNONO.Common.CustomTypes.Editable.Cloner;

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System;
using log4net;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IProcessWebService))]
    public class ProcessWebService : BaseWebService<GR_ActionsGroup>, IProcessWebService, IRegisterService, INamesCheckable
    {
        internal readonly IProcessRepository _repository;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ProcessWebService));

        protected override IEnumerable<GR_ActionsGroup> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            return _repository.Query(p => uids.Contains(p.UID)).ToList();
        }

        #region public method

        public ProcessWebService()
            : base(_logger)
        {
            _repository = _repositoryFactory.CreateProcessRepository();
        }
        /// <summary>
        /// Check if entity has allowed names for copy and save and refreshes the collection of entities.
        /// </summary>
        /// <param name="processes">List of entities for refresh.</param>
        /// <param name="response">Service return result to the client.</param>
        public IEnumerable<GR_ActionsGroup> CheckAllowedNames(IEnumerable<GR_ActionsGroup> processes, ServiceResponse response)
        {
            var allowedProcess = new List<GR_ActionsGroup>();
            // All stored names and UIDs are loaded once, so each incoming process is checked in
            // memory rather than with one query per process.
            var attrsForQuery = _repository.Query(c => true)
                .Select(c => new Tuple<string, Guid>(c.Name, c.UID))
                .ToList();
            var senderType = typeof(GR_ActionsGroup).AssemblyQualifiedName;
            foreach (var process in processes)
            {
                // A name clashes only with a different process; a process keeping its own name
                // matches its own UID and passes. Comparison is ordinal and case-sensitive.
                var exist = attrsForQuery.Any(t => t.Item1 == process.Name && t.Item2 != process.UID);
                if (exist)
                {
                    // Rejected processes are marked unchanged so they are not treated as pending
                    // changes; they are also left out of the returned list.
                    process.MarkAsUnchanged();
                    response.Add(new ErrorData
                    {
                        SenderUid = process.UID,
                        SenderType = senderType,
                        ErrorType = ErrorType.FormError,
                        Message = "_0_AlreadyExists",
                        ErrorParams = new[] { process.Name }
                    });
                }
                else
                    allowedProcess.Add(process);
            }
            return allowedProcess;
        }
        /// <summary>
        /// Deletes process entities and sends the delete action.
        /// </summary>
        /// <param name="entitiesUIDs">List of process UIDs for deletion.</param>
        public ServiceResponse DeleteProcesses(List<Guid> entitiesUIDs)
        {
            var response = Response;
            // The actions of each group are loaded with it so the clones and the delete task
            // include them.
            var processesForDelete = _repository
                .Query(r => entitiesUIDs.Contains(r.UID),
                new[] { $"{GR_ActionsGroup.Actions_GroupsName}" + "." + Actions_Groups.GR_ActionName })
                .ToList();
            var clonedProcess = new List<GR_ActionsGroup>();
            
            // Processes are marked deleted before cloning so the clones carry the deleted state
            // into DeleteAll and the background task.
            processesForDelete.ForEach(r => r.MarkAsDeleted());
            processesForDelete.ForEach(p => clonedProcess.Add(Cloner.Clone(p)));
            // The clones, not the loaded instances, are deleted and queued, so the task receives
            // the same snapshot that was removed.
            _repository.DeleteAll(clonedProcess, false);
            ActionTaskManager.SendNewAction(Guid.NewGuid(), clonedProcess, ActionTaskType.DeleteProcess);;
            // The refresh uses the requested UIDs, so clients are told to drop UIDs even when no
            // stored process matched them.
            WebServiceHelper.SendRefreshEntities(entitiesUIDs.ToList(), typeof(GR_ActionsGroup), RefreshElementType.Delete);
            return response;
        }
        /// <summary>
        /// Returns names that have process entities.
        /// </summary>
        /// <param name="detectUID">UID of the entity for witch the method starts.</param>
        /// <returns>Names of entities.</returns>
        public List<string> GetAllNames(Guid detectUID)
        {
            // The process with detectUID is excluded so an entity being edited does not clash with
            // its own name.
            return _repository
                .Query(p => p.UID != detectUID)
                .Select(p => p.Name)
                .ToList();
        }
        /// <summary>
        /// Returns process entity by UID.
        /// </summary>
        /// <param name="uid">UID of the entity for process.</param>
        /// <summary>
        /// If there are no process with specified UID then function returns null.
        /// </summary>
        /// <returns>Process.</returns>
        public GR_ActionsGroup GetProcessByUID(Guid uid)
        {
            var process = _repository
                .Query(p => p.UID == uid,
                new[] { GR_ActionsGroup.Actions_GroupsName + "." + Actions_Groups.GR_ActionName })
                .FirstOrDefault();
            if (process == null)
                return null;
            var actions = process.Actions_Groups.Select(p => p.GR_Action).ToList();
            return process;
        }
        /// <summary>
        /// Inserts to the database processes and sends command for client cache update.
        /// </summary>
        /// <param name="entities">Process entities that should be inserted to the database.</param>
        public ServiceResponse InsertProcesses(IEnumerable<GR_ActionsGroup> entities)
        {
            var response = Response;
            var preparedEntities = GetPreparedProcesses(entities, response);
            // When every process is rejected by name, nothing is inserted and no cache update or
            // task is sent; the response then holds only the name errors.
            if (preparedEntities.Any())
            {
                _repository.InsertAll(preparedEntities, false);
                WebServiceHelper.SendClientCacheUpdate(preparedEntities, RefreshElementType.New);
            }
            else
                return response;
            ActionTaskManager.SendNewAction(Guid.NewGuid(), preparedEntities, ActionTaskType.NewProcess);
            return response;
        }
        /// <summary>
        /// Registers the service as the name comparer for processes.
        /// </summary>
        public void Register()
        {
            // The service is registered under this key so the unique name validation can look up
            // process names through it.
            UniqueNameAttribute.AddRepository("ProcessNameComparer", this);
        }
        /// <summary>
        /// Prepares processes and sends the update action.
        /// </summary>
        /// <param name="entities">Entities that should be changed by returned to client.</param>
        public ServiceResponse UpdateProcesses(IEnumerable<GR_ActionsGroup> entities)
        {
            var response = Response;
            var preparedEntities = GetPreparedProcesses(entities, response);
            // Nothing is written to the repository here; the update reaches storage only through
            // the queued task.
            if (!preparedEntities.Any())
                return response;
            ActionTaskManager.SendNewAction(Guid.NewGuid(), preparedEntities, ActionTaskType.UpdateProcess);
            return response;
        }

        #endregion
        #region private method 
        /// <summary>
        /// Makes preparation of the processes for insert it to the database.
        /// </summary>
        /// <param name="entities">Processes having to prepare.</param>
        /// <param name="response">Service return result to the client.</param>
        /// <returns>Returns prepared processes.</returns>
        private IList<GR_ActionsGroup> GetPreparedProcesses(IEnumerable<GR_ActionsGroup> entities, ServiceResponse response)
        {
            // An incoming list is reused rather than copied, so preparation changes the caller's
            // objects in place.
            var preparedEntities = entities as IList<GR_ActionsGroup> ?? entities.ToList();
            preparedEntities.ForEach(ObjectPreparer.PrepareObject);
            // Preparation runs before the name check, so names are compared after PrepareObject
            // has changed them.
            preparedEntities = CheckAllowedNames(preparedEntities, response).ToList();
            return preparedEntities;
        }

        #endregion
    }
}
