/*
 * Service contract for inserting, updating and deleting daily programs in batches. Each call takes
 * a whole sequence and returns one ServiceResponse for the batch.
 */
#region Using Directives

using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

#endregion

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Интерфейс для методов веб сервиса, управляющего суточным расписанием.
    /// </summary>
    [ServiceContract]
    public interface IDailyProgramWebService
    {
        [OperationContract]
        ServiceResponse InsertDailyPrograms(IEnumerable<DailyProgram> dailyPrograms);

        /// <summary>
        /// forceDownload defaults to false. It is the only extra flag among these batch operations.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateDailyPrograms(IEnumerable<DailyProgram> dailyPrograms, bool forceDownload = false);

        [OperationContract]
        ServiceResponse DeleteDailyPrograms(IEnumerable<DailyProgram> dailyPrograms);
    }
}
