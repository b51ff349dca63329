/*
 * WCF service contract for manual events. Clients list them (all, by owner site, by UIDs or for
 * the dashboard), fetch one, insert and update batches that answer with a ServiceResponse, delete
 * by UIDs, and fire one by UID.
 */
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Triggers;
using RALNONO.Contracts.WebServices;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Common;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System;
using log4net;

namespace RALNONO.Contracts.WebServices
{
    [ServiceContract]
    public interface IManualEventWebService
    {
        [OperationContract]
        void DeleteManualEvents(List<Guid> uids);

        /// <summary>
        /// The parameter is named UID, in capitals, unlike the other operations' uid. WCF uses
        /// parameter names in the message, so renaming it changes the wire contract.
        /// </summary>
        [OperationContract]
        void FireManualEvent(Guid UID);

        [OperationContract]
        ManualEvent GetManualEvent(Guid uid);

        /// <summary>
        /// ownerSiteUID defaults to null only for .NET callers; proxy clients must pass it.
        /// </summary>
        [OperationContract]
        IList<ManualEvent> GetManualEvents(Guid? ownerSiteUID = null);

        [OperationContract]
        IList<ManualEvent> GetManualEventsByUids(List<Guid> uids);

        [OperationContract]
        IList<ManualEvent> GetManualEventsForDashboard();

        [OperationContract]
        ServiceResponse InsertManualEvents(IEnumerable<ManualEvent> entities);

        [OperationContract]
        ServiceResponse UpdateManualEvents(IEnumerable<ManualEvent> entities);
    }
}
