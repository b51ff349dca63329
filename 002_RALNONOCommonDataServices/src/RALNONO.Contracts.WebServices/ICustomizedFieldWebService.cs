/*
 * WCF service contract for customized fields: batch insert, update and delete, a full listing, and
 * a single delete by entity. Insert and delete answer with a bare bool, while
 * UpdateCustomizedFields answers with a ServiceResponse, so only an update can return more than
 * success or failure.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO.Types.CustomizedTypes;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Triggers;
using RALNONO.Contracts.WebServices;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Common;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System;

namespace RALNONO.Contracts.WebServices
{
    [ServiceContract]
    public interface ICustomizedFieldWebService
    {
        [OperationContract]
        bool InsertCustomizedFields(IEnumerable<CustomizedField> entities);

        [OperationContract]
        ServiceResponse UpdateCustomizedFields(IEnumerable<CustomizedField> entities);

        /// <summary>
        /// The batch delete takes UIDs, while DeleteCustomizedField below takes the whole entity.
        /// </summary>
        [OperationContract]
        bool DeleteCustomizedFields(IEnumerable<Guid> entityUIDs);

        [OperationContract]
        IEnumerable<CustomizedField> GetAllCustomizedFields();

        [OperationContract]
        bool DeleteCustomizedField(CustomizedField cf);
    }
}
