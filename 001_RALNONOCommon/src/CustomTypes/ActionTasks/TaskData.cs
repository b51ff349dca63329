/*
 * Carries a SystemTask, with a static Clear string shared by all instances.
 */
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.ActionTasks;

public class TaskData
{
    #region Public members

    public static string Clear = "Clear";

    public SystemTask Task { get; set; }

    #endregion

}
