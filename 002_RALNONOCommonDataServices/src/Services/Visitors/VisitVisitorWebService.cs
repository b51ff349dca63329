using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.ClientDataUpdates;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using LogicNP.CryptoLicensing;
using WcfHelper.Common;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Preloader;
using RALNONO.Common.Entities.Structs;

namespace RALNONO.Common.Data.Services.Services.Visitors
{
    /// <summary>
    /// Provides the operations to manage VisitVisitor's interface's link between VisitsDTO and Temporary Cardholder
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IVisitVisitorWebService))]
    public class VisitVisitorWebService : LiteBaseWebService, IVisitVisitorWebService
    {
        #region Variables
        private readonly IVisit_VisitorRepository _repository;

        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        /// <summary>
        /// Trigger looked up by type for cardholder visitor changes; the true argument is passed
        /// through as shown.
        /// </summary>
        private ITrigger _visitorTrigger =
            RxTriggers.SignalR.Common.TriggersCenter.GetTriggerByType(typeof(CardholderVisitorTrigger), true);
        #endregion

        #region Constructor
        /// <summary>
        /// One link repository per service instance, used by every operation below.
        /// </summary>
        public VisitVisitorWebService()
        {
            _repository = _repositoryFactory.CreateVisit_VisitorRepository();
        }

        #endregion


        /// <summary>
        /// Status 4 means ended. Links are ordered by visit start and the last taken, so the most
        /// recently started open visit wins; null when none exist.
        /// </summary>
        public Visits_Visitors GetLastNotEndedVisitByCardholderUID(Guid cardholderUID)
        {
            var t = _repository.Query(p => p.CardholderUID == cardholderUID && p.VisitorVisitStatus != 4,//visit status ended
                Visits_Visitors.VisitName + "." + Visit.UserName + "." + User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName,
                Visits_Visitors.VisitName + "." + Visit.CardholderName).OrderBy(q => q.Visit.StartDateTime).LastOrDefault();
            return t;
        }

        public bool VisitorHasAnyVisit(Guid cardholderUID)
        {
            // Only the first match is needed, and its Visit is eager-loaded even though the result
            // is used just as a null check.
            var visit = _repository.Query(p => p.CardholderUID == cardholderUID, Visits_Visitors.VisitName).FirstOrDefault();
            return visit != null;
        }



        #region Update Operation

        /// <summary>
        /// Gets the cardholder uids from visitors.
        /// </summary>
        /// <param name="visitVisitorUIDs"> The visit visitor uid's. </param>
        /// <returns> The cardholder uid's. </returns>
        public List<Guid> GetCardholderUidsFromVisitors(List<Guid> visitVisitorUIDs)
        {
            var result = new List<Guid>();
            // One query per UID. An unknown UID adds Guid.Empty, so the output keeps the input's
            // length and order.
            foreach (var visitVisitorUID in visitVisitorUIDs)
            {
                var chUid = _repository.Query(v => v.UID == visitVisitorUID).Select(vv => vv.CardholderUID).FirstOrDefault();
                result.Add(chUid);
            }

            return result;
        }

        /// <summary>
        /// Updates the visit visitors.
        /// </summary>
        /// <param name="visitsVisitors">The visitors.</param>
        /// <param name="forceDownload"></param>
        /// <returns> The updated visitors. </returns>
        public ServiceResponse UpdateVisitVisitors(IEnumerable<Visits_Visitors> visitsVisitors, bool forceDownload = false)
        {
            ServiceResponse response = new ServiceResponse();
            // Enumerates the input once; reuses it when it is already a list so the update and the
            // notification see the same items.
            var vVisitors = visitsVisitors as IList<Visits_Visitors> ?? visitsVisitors.ToList();
            _repository.UpdateAll(vVisitors);
            // Clients are told only after UpdateAll returns; a failing update throws before any
            // notification goes out.
            SendClientCacheUpdateForMultiUID(vVisitors, RefreshElementType.Update, false);
            return response;
        }

        /// <summary>
        /// Insert visitors into a repository.
        /// </summary>
        /// <param name="visitVisitors"> The visitors list. </param>
        /// <returns> The inserted visitors. </returns>
        public ServiceResponse InsertVisitVisitors(Visits_Visitors[] visitVisitors)
        {
            ServiceResponse response = new ServiceResponse();

            // Inserting before notifying keeps clients from refreshing links that are not yet
            // stored.
            var insertRepository = _repositoryFactory.CreateVisit_VisitorRepository();
            insertRepository.InsertAll(visitVisitors);
            SendClientCacheUpdateForMultiUID(visitVisitors, RefreshElementType.Update);
            // Only the repository created for this insert is disposed here; the shared one stays
            // usable for later calls on this same instance.
            insertRepository.Dispose();

            return response;
        }
        #endregion

        #region Get operation


        /// <summary>
        /// Get visit visitor from DataBase if it exists else null
        /// </summary>
        /// <param name="newVisitVisitorUID"> UID of a Visit Visitor </param>
        /// <param name="oldVisitVisitorUID"> UID of V old isit Visitor </param>
        /// <param name="cardholderUID"> UID of the Visit Visitor's Cardholder </param>
        /// <param name="oldStartDate"> Start date of the old Visit </param>
        /// <returns>The newer version of the give Visit Visitor if exists else null </returns>
        public Visits_Visitors GetNewerVisitVisitorIfExists(Guid newVisitVisitorUID, Guid oldVisitVisitorUID,
            Guid cardholderUID, DateTime oldStartDate)
        {
            // Matches only when the new link belongs to the same cardholder and its visit started
            // strictly after oldStartDate; equal starts return null.
            var visit = _repository
                .Query(p => p.CardholderUID == cardholderUID && p.UID == newVisitVisitorUID &&
                            p.Visit.StartDateTime > oldStartDate,
                    Visits_Visitors.VisitName + "." + Visit.UserName + "." + User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName,
                    Visits_Visitors.VisitName + "." + Visit.CardholderName).FirstOrDefault();
            return visit;
        }

        /// <summary>
        /// Gets the visit visitor from his id.
        /// </summary>
        /// <param name="uid"> The uid. </param>
        /// <returns> VisitVisitor's informations. </returns>
        public Visits_Visitors GetVisitVisitor(Guid uid)
        {
            var visit = _repository.Query(p => p.UID == uid, Visits_Visitors.VisitName + "." + Visit.UserName + "." + User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName,
                    Visits_Visitors.VisitName + "." + Visit.CardholderName).FirstOrDefault();
            return visit;
        }

        /// <summary>
        /// Gets the cardholders in visit list.
        /// </summary>
        /// <param name="cardholders">The cardholders.</param>
        public IList<Tuple<string, string, string, DateTime>> GetCardholdersOfStartedVisits(List<Cardholder> cardholders)
        {
            // The UID list is built in memory so Contains can become an IN clause in the query.
            var chUIDs = cardholders.Select(p => p.UID).ToList();
            var visitsVisitors =
                _repository.Query(v => chUIDs.Contains(v.CardholderUID) && v.VisitorVisitStatus == (int)VisitStatus.Started,
                    Visits_Visitors.VisitName).ToList();
            var list = new List<Tuple<string, string, string, DateTime>>();
            foreach (Visits_Visitors vv in visitsVisitors)
            {
                // First throws if a link's cardholder is not in the input, but the query already
                // limited links to these UIDs.
                var ch = cardholders.First(c => c.UID == vv.CardholderUID);
                // Each tuple holds first name, last name, visit name and visit start; a cardholder
                // in several started visits appears once per visit.
                var tup = new Tuple<string, string, string, DateTime>(ch.FirstName, ch.LastName, vv.Visit.Name, vv.Visit.StartDateTime);
                list.Add(tup);
            }

            return list;
        }
        #endregion
    }
}
