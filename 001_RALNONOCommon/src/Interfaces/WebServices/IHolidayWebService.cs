/*
 * WCF contract for maintaining holidays: batch delete, insert and update, each answered with a
 * ServiceResponse, plus operations to unlock all holidays and download all of them.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IHolidayWebService
    {
        [OperationContract]
        ServiceResponse DeleteHolidays(IEnumerable<Holiday> holidays);

        [OperationContract]
        ServiceResponse InsertHolidays(IEnumerable<Holiday> holidays);

        /// <summary>
        /// The forceDowload default applies only to C# callers compiling against this interface;
        /// WCF does not carry default values in the contract.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateHolidays(IEnumerable<Holiday> holidays, bool forceDowload = false);

        [OperationContract]
        void UnlockAllHolidays();

        [OperationContract]
        ServiceResponse DownloadAllHolidays();
    }
}
