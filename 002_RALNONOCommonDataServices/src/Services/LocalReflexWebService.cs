using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.CustomTypes.Visitors;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Entities;
using RALNONO.Common.Extention;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Validation;
using RALNONO.NetworksAgent.API.DTO;
using log4net;
using WcfHelper.Common;
using Task = System.Threading.Tasks.Task;

namespace RALNONO.Common.Data.Services.Services
{
  [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
  [Export(typeof(ILocalReflexWebService))]
  public class LocalReflexWebService : BaseWebService<LocalReflex>, ILocalReflexWebService, ICompleteDeleteOperation, IRegisterService
  {
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(LocalReflexWebService));
    private IEnumerable<LocalReflex> _localReflexes;

    public LocalReflexWebService() : base(_logger)
    {
      _repository = new LocalReflexRepository();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="LocalReflexWebService"/> class.
    /// </summary>
    ~LocalReflexWebService()
    {
      // The repository is created in the constructor and released only when the instance is
      // finalized.
      _repository.Dispose();
    }

    private LocalReflexRepository _repository { get; set; }

    /// <summary>
    /// Can add a new element to a list.
    /// </summary>
    /// <param name="parentUID">The UIDs of the parent.</param>
    /// <param name="response">The service response.</param>
    /// <returns>
    /// The service response.
    /// </returns>
    public ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response)
    {
      //Get the number of LocalReflexes already added for this controller
      List<LocalReflex> localReflexes = _repository.Query(i => i.ControllerUID == parentUID).ToList();
      WebServiceHelper.PrepareStandardServiceResponse(response, "AddANewLocalReflex");
      Controller parentController;
      // On failure the helper has already filled the response, so it is returned as is.
      if (!CheckControllerForEntity(parentUID, response, out parentController))
        return response;
      if (parentController.IsGalaxy)
      {
        response.ErrorMessages.Add(new ErrorData
        {
          SenderType = AssemblyNameHelper.Controller,
          SenderUid = parentUID,
          ErrorParams = new[] { parentController.Name },
          Message = "The_0_GalaxyControllerDoesNotSupportLocalReflexes"
        });
        return response;
      }
      // The number of reflexes allowed on a controller is capped by its input count; e.g. with 8
      // inputs, an 8th reflex can still be added but a 9th is refused.
      if (localReflexes.Count >= parentController.MaxInputs())
      {
        response.ErrorMessages.Add(new ErrorData
        {
          SenderType = AssemblyNameHelper.Controller,
          SenderUid = parentUID,
          ErrorParams = new[] { parentController.Name },
          Message = "TheMaximumLocalReflexCapacityHasBeenReachedForController_0_"
        });
        return response;
      }

      // An empty error list means adding is allowed.
      return response;
    }

    /// <summary>
    /// Check if input is valid for Local Reflexes
    /// </summary>
    /// <param name="localReflexes"></param>
    /// <returns></returns>
    public bool IsInputValidForLocalReflexes(IEnumerable<LocalReflex> localReflexes)
    {
      using (IReaderRepository readerRepository = _repositoryFactory.CreateReaderRepository())
      {
        var localReflexesForInput =
            localReflexes.Where(l => l.ActionType == (int)LocalReflexActionType.INPUT_COMMANDS ||
                               l.ActionType == (int)LocalReflexActionType.DELAYED_INPUT_COMMANDS);
        foreach (LocalReflex localReflexForInput in localReflexesForInput)
        {
          var outputs = localReflexForInput.LocalReflexes_Outputs != null ? localReflexForInput.LocalReflexes_Outputs.ToList() : null;
          if (outputs == null)
          {
            _logger.WarnFormat("Local Reflex Outputs not loaded - {0} (Cannot Save)", localReflexForInput.Name);
            continue;
          }
          foreach (LocalReflexes_Outputs localReflexesForInputOutput in outputs)
          {
            LocalReflexes_Outputs output = localReflexesForInputOutput;
            LocalReflex reflex = localReflexForInput;
            // Returns true as soon as any output of an input-command reflex is used by a reader
            // whose door alarm input is that reflex's input; reflexes with no loaded outputs are
            // skipped, not counted.
            if (readerRepository.Query(p =>
                        (p.FirstOutputUID == output.OutputUID || p.SecondOutputUID == output.OutputUID) &&
                        reflex.InputUID == p.DoorAlarmInputUID).Any())
            {
              return true;
            }
          }
        }
        return false;
      }
    }

    public int GetLocalReflexesCount(Guid controllerUID)
    {
      var count = _repository.Query(p => controllerUID == p.ControllerUID).Count();
      return count;
    }

    public void CompleteDeleteOperation(IList<Guid> uids, string userName)
    {
      // Entities are loaded with their outputs before deletion because they are still needed
      // afterwards to collect their controllers.
      IEnumerable<LocalReflex> localReflexes = GetEntitiesFromUIDs(uids).ToList();

      using (ILocalReflexRepository repository = _repositoryFactory.CreateLocalReflexRepository())
      {
        // Each entity is marked as deleted before DeleteAll so the repository treats the whole set
        // as removals.
        foreach (var localReflex in localReflexes)
          localReflex.MarkAsDeleted();
        repository.DeleteAll(localReflexes);
      }

      SendRefreshEntities(uids,
                          typeof(LocalReflex),
                          RefreshElementType.DELETE);

      // Each controller is listed once even when several of its reflexes were deleted, so each
      // gets a single refresh; e.g. three reflexes on two controllers give two controller
      // refreshes.
      var controllerUIDs = new List<Guid>();
      foreach (var entity in localReflexes.Where(entity => !controllerUIDs.Contains(entity.ControllerUID)))
        controllerUIDs.Add(entity.ControllerUID);

      SendRefreshEntities(controllerUIDs, typeof(Controller), RefreshElementType.UPDATE);
    }

    /// <summary>
    /// Deletes the localReflexes.
    /// </summary>
    /// <param name="localReflexes">The localReflexes.</param>
    /// <returns>
    /// The service response.
    /// </returns>
    public ServiceResponse DeleteLocalReflexes(IEnumerable<LocalReflex> localReflexes)
    {
      ServiceResponse response = Response;
      var localReflexList = localReflexes.Where(i => i != null).ToList();
      if (!localReflexList.Any()) return response;

      // The field keeps the caller's sequence, not the null-filtered list, so a null element here
      // throws in the loop below; callers are expected to pass no nulls past the emptiness check.
      _localReflexes = localReflexes;
      IEnumerable<LocalReflex> sourceReflexes = _localReflexes;
      var reflexList = new List<LocalReflex>();
      // Each entity gets a fresh change tracker so that only the status change made here is
      // recorded, then a clone of it is what gets persisted; the caller's objects stay tracked as
      // modified with the DELETE status.
      foreach (LocalReflex i in sourceReflexes)
      {
        ((IObjectWithChangeTracker)i).StopTracking();
        i.ChangeTracker = new ObjectChangeTracker();
        ((IObjectWithChangeTracker)i).StartTracking();
        // A delete request does not remove rows: it marks them as pending deletion and saves that
        // state, and the actual removal happens in CompleteDeleteOperation when the network agent
        // job completes.
        i.UpdateStatus = (int)LocalReflexStatus.DELETE;
        i.MarkAsModified();

        var clone = (LocalReflex)i.Clone();
        clone.MarkAsModified();
        reflexList.Add(clone);
      }
      _repository.UpdateAll(reflexList);

      SendClientCacheUpdate(reflexList, RefreshElementType.DELETE); // refresh other active stations

      // The job is built from the caller's objects, not the clones saved above, so the job carries
      // the same DELETE status that was stored.
      CreateAndSendJob(localReflexes, JobActionType.Delete);

      return response;
    }

    /// <summary>
    /// Inserts multiple LocalReflexs.
    /// </summary>
    /// <param name="localReflexes">The LocalReflexs.</param>
    /// <returns>
    /// The service response.
    /// </returns>
    public ServiceResponse InsertLocalReflexes(IEnumerable<LocalReflex> localReflexes)
    {
      ServiceResponse response = Response;
      var localReflexList = localReflexes.Where(i => i != null).ToList();
      if (!localReflexList.Any()) return response;

      List<LocalReflex> sourceLocalReflexes = localReflexes.ToList();
      sourceLocalReflexes.ForEach(ObjectPreparer.PrepareObject);

      List<LocalReflex> remainingLocalReflexes = CheckLocalReflexes(sourceLocalReflexes, response).ToList();

      if (!remainingLocalReflexes.Any())
        return response;

      _repository.InsertAll(remainingLocalReflexes);
      SendClientCacheUpdate(remainingLocalReflexes, RefreshElementType.ADD); // refresh other active stations

      CreateAndSendJob(remainingLocalReflexes, JobActionType.Add);

      return response;
    }

    /// <summary>
    /// Register this instance. This will be called by the custom service host
    /// at startup and allow registered instances to manipulate validation 
    /// methods.
    /// </summary>
    public void Register()
    {
      // There is only ever one instance of this service.. so ok to manipulate the core RALNONO
      // validation methods.
      UniqueCombinationAttribute.AddPredicate("LocalReflexInputCompare", LocalReflexInputComparer);
      // These predicates are registered on a static attribute, so they stay bound to this instance
      // for the life of the process.
      UniqueCombinationAttribute.AddPredicate("LocalReflexNamePerController", LocalReflexNameComparer);
    }

    /// <summary>
    /// Uses the special completed task data to send updates for the entities 
    /// affected. This function is called when we are inspecting the completed 
    /// task which has special data attached because we need to tell the client 
    /// details about what is on the completed tasks. Once we are done here, we 
    /// also call the base as some additional processing is still required.
    /// 
    /// Note that the completed task property was set after we called the download
    /// and as such has been cleared by the repository.  This meaans we have to 
    /// refresh so that the entities on the client are corect.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="completeTaskTriggerData">The completed task trigger data.</param>
    public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
    {
      // this is a plain old complete everything
      base.SpecialCompleteTask(type, completeTaskTriggerData);

      //get the uid's
      List<Guid> uids = completeTaskTriggerData.Results.First().JobEntries.ToList();
      // Entities are read before the delete branch runs, so the controller refresh below still has
      // the reflexes even after they are removed.
      List<LocalReflex> localReflexes = GetEntitiesFromUIDs(uids).ToList();

      if (type == ActionTaskType.DeleteLocalReflexes)
      {
        // For a delete job the rows are removed here, completing the two-step delete started in
        // DeleteLocalReflexes.
        CompleteDeleteOperation(uids, WcfWorkstationName);
      }
      else
      {
        // publish this out to the client so they can complete the task
        SendClientCacheUpdate(localReflexes, RefreshElementType.ADD);
      }
      ControllerWebServiceHelper.SendRefreshToControllersOfEntities(localReflexes);
    }

    /// <summary>
    /// Updates multiple LocalReflexs.
    /// </summary>
    /// <param name="localReflexes">The LocalReflexs.</param>
    /// <returns>
    /// The service response.
    /// </returns>
    public ServiceResponse UpdateLocalReflexes(IEnumerable<LocalReflex> localReflexes, bool forceDownload = false)
    {
      ServiceResponse response = Response;
      var localReflexList = localReflexes.Where(lr => lr != null).ToList();
      if (!localReflexList.Any()) return response;

      List<LocalReflex> sourceLocalReflexes = localReflexes.ToList();
      sourceLocalReflexes.ForEach(ObjectPreparer.PrepareObject);

      List<LocalReflex> remainingLocalReflexes = CheckLocalReflexes(sourceLocalReflexes, response).ToList();
      if (!remainingLocalReflexes.Any())
        return response;

      // Every output row is forced to modified so that UpdateAll writes the outputs along with
      // each reflex even if only the reflex itself changed.
      foreach (LocalReflex localReflex in remainingLocalReflexes)
      {
        foreach (var outputs in localReflex.LocalReflexes_Outputs)
        {
          outputs.MarkAsModified();
        }
      }

      // The download decision must be taken before UpdateAll, since it compares the incoming
      // entities with what is stored now.
      bool jobForNewEntities = DoTheNewEntitiesNeedToDownload(remainingLocalReflexes);

      _repository.UpdateAll(remainingLocalReflexes);

      // When a job is sent, the cache refresh for other stations happens when the task completes,
      // so the immediate refresh is only sent on the path without a job.
      if (jobForNewEntities || forceDownload)
      {
        // inform other stations and download to networks agent
        CreateAndSendJob(remainingLocalReflexes, JobActionType.Add);
      }
      else
      {
        SendClientCacheUpdate(remainingLocalReflexes, RefreshElementType.ADD); // refresh other active stations
      }

      return response;

    }

    /// <summary>
    /// Checks whether the new entity's defined configuration differs enough from the original entity to warrant a
    /// download to the networks agent.
    /// </summary>
    /// <returns>True if the entity should be downloaded to the network's agent, otherwise False.</returns>
    protected override bool CheckDownloadable(LocalReflex newEntity, LocalReflex oldEntity)
    {
      return EntityDownloadableValidator.CheckShouldBeDownloaded(newEntity, oldEntity);
    }

    /// <summary>
    /// Gets the entities from UI ds.
    /// </summary>
    /// <param name="uids">The UI ds.</param>
    protected override IEnumerable<LocalReflex> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
    {
      // Outputs are eagerly loaded because the completion and delete paths read
      // LocalReflexes_Outputs after the repository query.
      List<LocalReflex> localReflexes = _repository.Query(p => uids.Contains(p.UID), LocalReflex.LocalReflexes_OutputsName).ToList();
      return localReflexes;
    }

    /// <summary>
    /// The Check function
    /// </summary>
    /// <param name="localReflexes"></param>
    /// <param name="response"></param>
    /// <returns></returns>
    private IEnumerable<LocalReflex> CheckLocalReflexOutputsForWP(IEnumerable<LocalReflex> localReflexes, ServiceResponse response)
    {
      // Get a reference to the Output Web service.
      IOutputWebService outputService = MefServiceLocator.GetInstance<IOutputWebService>();

      var localReflexesWithBadOutputs = new List<LocalReflex>();

      using (_repositoryFactory.CreateOutputRepository())
      {
        // Check each local reflex's outputs.
        foreach (LocalReflex reflex in localReflexes)
        {
          foreach (var output in reflex.LocalReflexes_Outputs)
          {
            Guid outputUID = output.OutputUID;

            // If the output is not activated or it doesn't have a weekly programme then skip it.
            if (!output.IsActivated || !outputService.IsOutputWeeklyProgramInUse(outputUID)) continue;

            // Now check the output
            if (!outputService.CheckOutputForWP(reflex, outputUID, response))
            {
              // output failed the test.
              if (!localReflexesWithBadOutputs.Contains(reflex))
                localReflexesWithBadOutputs.Add(reflex);
            }
          }
        }
      }

      // A reflex is dropped if any one of its activated outputs with a weekly programme fails the
      // check; the reason is added to the response by the output service.
      List<LocalReflex> remainingLocalReflexes = localReflexes.Except(localReflexesWithBadOutputs).ToList();

      return remainingLocalReflexes;
    }

    /// <summary>
    /// Carry out the LocalReflex Check.
    /// </summary>
    /// <param name="localReflexes">The localReflexes.</param>
    /// <param name="serviceResponse">The service response.</param>
    /// <returns>
    /// A collection of non validation failures.
    /// </returns>
    private IEnumerable<LocalReflex> CheckLocalReflexes(IEnumerable<LocalReflex> localReflexes, ServiceResponse serviceResponse)
    {
      var localReflexList = new List<LocalReflex>(localReflexes);
      // Weekly programme output checks run first, so only reflexes that pass them go on to
      // attribute validation.
      localReflexes = CheckLocalReflexOutputsForWP(localReflexList, serviceResponse);
      List<LocalReflex> remainingLocalReflexes = localReflexes.Validate(serviceResponse).ToList();
      return remainingLocalReflexes;
    }

    /// <summary>
    /// The Check function
    /// </summary>
    /// <param name="localReflexes">The UIDs to check.</param>
    /// <param name="serviceResponse">The serviceResponse</param>
    /// <returns>
    /// A collection of non validation failures.
    /// </returns>
    private IEnumerable<LocalReflex> CheckLocalReflexesForInputs(IEnumerable<LocalReflex> localReflexes, ServiceResponse serviceResponse)
    {
      using (IReaderRepository readerRepository = _repositoryFactory.CreateReaderRepository())
      {
        var localReflexesForInput =
            localReflexes.Where(l => l.ActionType == (int)LocalReflexActionType.INPUT_COMMANDS ||
                               l.ActionType == (int)LocalReflexActionType.DELAYED_INPUT_COMMANDS);
        // Reflexes that are not input commands pass straight through without the reader check.
        var list = localReflexes.Except(localReflexesForInput).ToList();
        foreach (LocalReflex localReflexForInput in localReflexesForInput)
        {
          var outputs = localReflexForInput.LocalReflexes_Outputs != null ? localReflexForInput.LocalReflexes_Outputs.ToList() : null;
          if (outputs == null)
          {
            _logger.WarnFormat("Local Reflex Outputs not loaded - {0} (Cannot Save)", localReflexForInput.Name);
            continue;
          }

          bool foundReader = true;

          foreach (LocalReflexes_Outputs localReflexesForInputOutput in outputs)
          {
            LocalReflexes_Outputs output = localReflexesForInputOutput;
            LocalReflex reflex = localReflexForInput;
            Reader reader = readerRepository.Query(p =>
                            (p.FirstOutputUID == output.OutputUID || p.SecondOutputUID == output.OutputUID) &&
                            reflex.InputUID == p.DoorAlarmInputUID).FirstOrDefault();
            if (reader != null)
            {
              // A rejected reflex is set back to unchanged and left out of the returned list, and
              // its first conflicting output is enough to reject it.
              localReflexForInput.MarkAsUnchanged();
              foundReader = false;

              serviceResponse.ErrorMessages.Add(new ErrorData
              {
                Message = "TheReflex_0_IsNotValidBecauseItsInputIsAlreadyConnectedToAnOutputAsADoorAlarm",
                ErrorParams = new[] { localReflexForInput.Name },
                SenderType = typeof(LocalReflex).AssemblyQualifiedName,
                SenderUid = localReflexForInput.UID
              });
              break;
            }
          }
          if (foundReader)
          {
            list.Add(localReflexForInput);
          }
        }
        return list;
      }
    }

    /// <summary>
    /// Sets up and sends a job to the networks agent for the provided local reflexes if there are any.
    /// </summary>
    /// <param name="localReflexes">Collection of local reflex entities to send.</param>
    /// <param name="actionType">Action type of the job.</param>
    private void CreateAndSendJob(IEnumerable<LocalReflex> localReflexes, JobActionType actionType)
    {
      // The job is built and sent on a thread-pool task, so the service response returns before
      // the job is started and any failure inside it does not reach the caller.
      Task.Run(() =>
      {
        // The sequence is enumerated on the background thread; for a lazy sequence this runs after
        // the calling method has returned.
        if (!localReflexes.Any())
          return;

        Guid jobUID = Guid.NewGuid();
        var actionTaskType = ActionTaskType.PendingAddOperation;

        if (actionType == JobActionType.Delete)
          actionTaskType = ActionTaskType.DeleteLocalReflexes;
        else if (actionType == JobActionType.Update)
          actionTaskType = ActionTaskType.UpdateLocalReflexes;

        var job = new LocalReflexJob
        {
          JobUID = jobUID,
          JobActionType = actionType,
          LocalReflexes = localReflexes.ToList()
        };
        StartTaskForEntitiesAndSendJob(job, actionTaskType, localReflexes);
      });
    }

    /// <summary>
    /// Compares the inputUID and ControllerUID of 2 Local Reflexes to determine if they match
    /// </summary>
    /// <param name="validationData"></param>
    /// <returns>if the inputs match aside from the current localReflex, false, otherwise - true</returns>
    private bool LocalReflexInputComparer(ValidationData validationData)
    {
      // The current reflex's own UID is excluded so that saving an existing reflex does not
      // conflict with itself; true means the input is free on that controller.
      return !_repository.Query(lr => lr.InputUID == (Guid)validationData.ValidatedData &&
      lr.ControllerUID == (Guid)validationData.CombinedValue && lr.UID != validationData.UID).Any();
    }

    /// <summary>
    /// Compares the Name and ControllerUID of 2 Local Reflexes to determine if they match
    /// </summary>
    /// <param name="obj"></param>
    /// <returns>if the names and controller match aside from the current localReflex, false, otherwise - true</returns>
    private bool LocalReflexNameComparer(ValidationData obj)
    {
      // True means no other reflex on the same controller already uses this name; the name
      // comparison is exact as the query provider applies it.
      return !_repository.Query(lr => lr.Name == (string)obj.ValidatedData &&
      lr.ControllerUID == (Guid)obj.CombinedValue && lr.UID != obj.UID).Any();
    }
  }
}
