/*
 * Declares a disposable contract for clearing and resetting data held for controllers. None of the
 * clearing or resetting members takes a controller argument; the only input is the untyped
 * sequence passed to PrepareControllerDAL.
 */
#region Using Directives

using System;
using System.Collections;

#endregion

namespace RALNONO.Common.Interfaces.WebServices
{
    public interface IClearMemoryControllerDAL :
        IDisposable
    {
        void PrepareControllerDAL(IEnumerable contr);
        void ClearAllCardsForControllers();
        /// <summary>
        /// TEntity must be a class that implements IObjectWithChangeTracker and has a parameterless
        /// constructor.
        /// </summary>
        void ClearForControllers<TEntity>() where TEntity : class, Entities.IObjectWithChangeTracker, new();
        void ClearAllReflexesForControllers();
        void ClearAllReflexOutputs();
        void ClearAllHolidaysForControllers();
        void ClearAllAwpForControllers();
        void ClearAllEwpForControllers();
        void ClearAllDailyProgramForControllers();
        void ClearAllLocalReflexes();
        void DetachAllAwp();
        void DetachAllEwp();
        void ResetAllInputsToDefault();
        void ResetAllOutputToDefault();
        void ResetAllReadersToDefault();
        void ClearLowLevelTablesForControllers();
    }
}
