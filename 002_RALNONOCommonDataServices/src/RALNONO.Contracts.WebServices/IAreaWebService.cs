/*
 * WCF service contract for areas: clients insert, update, relocate and delete areas as Area DTO
 * batches, read them by site or UID, look up readers, list cardholders by area, outside an area or
 * not located, move cardholders into an area, and read or set APB levels per area. Every member is
 * an operation contract, so each name must stay unique, because WCF refuses overloaded operation
 * names unless each one is given its own Name.
 */
using RALNONO.Aspects;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Structures;
using RALNONO.Common.Collective;
using RALNONO.Common.CustomTypes.TriggerData.Area;
using RALNONO.Common.Dal.RepositoryExtentions;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Operations;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Common.Triggers;
using RALNONO.Contracts.Data.TriggerData;
using RALNONO.NetworksAgent.API.Interfaces;
using Reader = RALNONO.Common.Entities.DTO.Reader;
using Area = RALNONO.Common.Entities.DTO.Area;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Common;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.Threading.Tasks;
using System;
using WcfHelper.Common;
using log4net;

namespace RALNONO.Contracts.WebServices
{
    [ServiceContract]
    public interface IAreaWebService
    {
        [OperationContract]
        ServiceResponse DeleteAreas(IEnumerable<Area> areas);

        [OperationContract]
        IEnumerable<Area> GetAllAreas(IList<Guid> siteUIDs);

        [OperationContract]
        Area GetArea(Guid uid);

        [OperationContract]
        List<View_CardholdersByArea> GetCardholdersByAreaByAreaUIDs(IList<Guid> areaUIDs);

        [OperationContract]
        Reader GetReadersByName(string readSlaveName);

        [OperationContract]
        IEnumerable<Reader> GetReadersByUIDs(IEnumerable<Guid> uids);

        /// <summary>
        /// The inside and outside roll calls take the same Area argument, so a client can build one
        /// Area and call both.
        /// </summary>
        [OperationContract]
        IList<View_CardholdersByArea> GetRollCallInsideArea(Area area);

        [OperationContract]
        IList<View_CardholdersByArea> GetRollCallOutsideArea(Area area);

        [OperationContract]
        ServiceResponse InsertAreas(IEnumerable<Area> newAreas);

        /// <summary>
        /// reset defaults to false only for .NET callers of this interface. WCF metadata carries no
        /// parameter defaults, so generated proxies must pass it explicitly.
        /// </summary>
        [OperationContract]
        ServiceResponse MoveCardholdersToArea(IEnumerable<Guid> cardholderUIDs, Guid areaUID, bool reset = false);

        [OperationContract]
        List<View_CardholdersByArea> GetNotLocatedCardholders();

        [OperationContract]
        List<View_CardholdersByArea> GetCardholdersByAreaByCardholderUIDs(IList<Guid> cardholderUIDs);

        /// <summary>
        /// The same holds for sendTrigger: proxy clients see no false default and must pass a
        /// value.
        /// </summary>
        [OperationContract]
        void RefreshAreaCount(bool sendTrigger = false);

        [OperationContract]
        void RenameSiteArea(string newName);

        /// <summary>
        /// Levels travel as byte, so each one lies in 0 to 255.
        /// </summary>
        [OperationContract]
        List<byte> GetAvailableApbLevels(Guid areaUID, Guid ownerSiteUID);

        [OperationContract]
        void ClearGlobalApbInArea(Guid areaUID);

        [OperationContract]
        void SetGlobalApbInArea(Guid areaUID, IEnumerable<Guid> cardholderUIDs, byte newApbLevel);

        /// <summary>
        /// The byte? result allows a null answer, which callers must handle before using the level.
        /// </summary>
        [OperationContract]
        byte? GetNextAvailableApbLevel(Guid areaUID);

        [OperationContract]
        byte GetTotalRemainingNumber(Guid areaUID, bool useAPB);

        /// <summary>
        /// A plain Guid comes back, so this lookup has no null answer.
        /// </summary>
        [OperationContract]
        Guid GetAreaByApbLevel(byte apbLevel);

        [OperationContract]
        List<string> GetAllUsedApbAreaNames(Guid areaUID);

        /// <summary>
        /// Readers to detach travel in the same call as the area updates.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateAreas(IEnumerable<Area> areas, IEnumerable<Reader> readersToRemoveFromArea);

        /// <summary>
        /// Both ends of a relocation travel as full Area objects, not as UIDs.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateRelocatedAreas(Area source, Area target);
    }
}
