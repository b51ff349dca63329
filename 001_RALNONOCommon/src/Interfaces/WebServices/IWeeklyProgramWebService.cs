/*
 * Declares the WCF contract for weekly programs: deleting, inserting and updating collections of
 * WeeklyProgram with a ServiceResponse result, and fetching one by UID.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IWeeklyProgramWebService
    {
        [OperationContract]
        ServiceResponse DeleteWeeklyPrograms(IEnumerable<WeeklyProgram> entities);

        [OperationContract]
        ServiceResponse InsertWeeklyPrograms(IEnumerable<WeeklyProgram> entities);

        /// <summary>
        /// forceDownload defaults to false for callers that omit it through this interface.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateWeeklyPrograms(IEnumerable<WeeklyProgram> entites, bool forceDownload = false);

        [OperationContract]
        WeeklyProgram GetWeeklyProgram(Guid wpUID);
    }
}
