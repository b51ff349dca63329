/*
 * Tracks per-entity progress for an action task. It holds one TaskDetailInfoUnit per entity, each
 * starting with the task type and Rising progress, and stamps the local creation time.
 * SetEntityAsReadyToDelete flags a unit by putting a flagged clone in its place, under a
 * per-instance lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using log4net;

using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Editable;

namespace RALNONO.Common.CustomTypes.ActionTasks;

public class TaskDetailInfo
{
    public TaskDetailInfo()
    {
        Info         = new List<TaskDetailInfoUnit>();
        CreationTime = DateTime.Now;
    }

    public TaskDetailInfo(ActionTaskType actionTaskType, IEnumerable<IEntityWithNameAndUID> entities)
        : this()
    {
        // Adds one unit per entity, in enumeration order.
        entities.ForEach(p => Info.Add(new TaskDetailInfoUnit(actionTaskType, p)));
    }

    #region Fields

    private static readonly ILog _logger = LogManager.GetLogger(typeof(TaskDetailInfo));

    private readonly object _lockObject = new object();

    #endregion

    #region Public members

    public DateTime CreationTime { get; }
    public List<TaskDetailInfoUnit> Info { get; set; }

    public void SetEntityAsReadyToDelete(Guid controllerUID)
    {
        lock (_lockObject)
        {
            // An unknown UID only logs a warning and leaves the list unchanged.
            if (Info.All(p => p.UID != controllerUID))
            {
                _logger.WarnFormat("NO ENTITY FOUND FOR UID {0} in TaskDetailInfo", controllerUID);
                return;
            }

            var unit = Info.First(p => p.UID == controllerUID);

            var clone = Cloner.Clone(unit);
            clone.CanBeDeleted = true;

            int index = Info.IndexOf(unit);

            // Inserting at the unit's index pushes the unit to index+1, and Remove then drops it.
            // For example, a unit at 2 is replaced by the clone at 2 and the order is kept.
            Info.Insert(index, clone);
            Info.Remove(unit);
        }
    }

    #endregion

}

public class TaskDetailInfoUnit
{
    #region Constructors

    public TaskDetailInfoUnit()
    {
    }

    /// <summary>
    /// Copies UID and Name from the entity; CanBeDeleted starts false.
    /// </summary>
    public TaskDetailInfoUnit(ActionTaskType type, IEntityWithNameAndUID entity)
    {
        UID              = entity.UID;
        Name             = entity.Name;
        ProgressType     = SystemTaskProgressType.Rising;
        TaskType         = type;
    }

    #endregion

    #region Public members

    public bool CanBeDeleted { get; set; }
    public string Name { get; set; }

    public SystemTaskProgressType ProgressType { get; set; }
    public ActionTaskType TaskType { get; set; }
    public Guid UID { get; set; }

    #endregion

}
