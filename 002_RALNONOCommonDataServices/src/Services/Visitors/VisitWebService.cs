/*
 * Manages Visit records through one repository created per service instance, and registers the
 * service as a name source for unique-name checks. Inserts and updates first pass the visits
 * through CheckVisitNames, which drops any visit whose name belongs to a different stored visit
 * and records an error in the response being built. Updates and deletes then push an Update
 * refresh to clients. The service also links a cardholder to visits by inserting Visits_Visitors
 * rows through a short-lived repository, and re-saves cardholders through the cardholder web
 * service proxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.GlobalReflex;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services.Visitors
{
    /// <summary>
    /// Provides the operations to manage a Visit.
    /// </summary>
    public class VisitWebService :
        LiteBaseWebService, IVisitWebService, INamesCheckable, IRegisterService
    {
        #region Variables

        private readonly IVisitRepository _repository;

        private readonly IRepositoryFactory _repositoryFactory;

        private ITrigger _visitorTrigger =
            RxTriggers.SignalR.Common.TriggersCenter.GetTriggerByType(typeof(CardholderVisitorTrigger), true);
        #endregion
        #region Constructor
        public VisitWebService()
        {
            _repositoryFactory = new RepositoryFactory();
            _repository = _repositoryFactory.CreateVisitRepository();
        }
        /// <summary>
        /// The finalizer disposes the instance repository whenever the garbage collector collects
        /// this service, not at a known point after the last call.
        /// </summary>
        ~VisitWebService()
        {
            _repository.Dispose();
        }
        #endregion


        #region UNIQUE check
        /// <summary>
        /// Adds this instance to UniqueNameAttribute under the "VisitNameComparer" key; as an
        /// INamesCheckable it supplies names through GetAllNames.
        /// </summary>
        public void Register()
        {
            UniqueNameAttribute.AddRepository("VisitNameComparer", this);
        }
        /// <summary>
        /// Excludes the visit with detectUID, so a visit being edited is not compared with its own
        /// stored name.
        /// </summary>
        public List<string> GetAllNames(Guid detectUID)
        {
            return _repository.Query(v => v.UID != detectUID).Select(v => v.Name).ToList();
        }
        #endregion

        #region Default operations

        /// <summary>
        /// Builds one link per visit UID, all with the same cardholder. For example, two visit UIDs
        /// give two rows sharing CardholderUID. The rows are inserted through a repository that the
        /// using block disposes, then sent to all clients.
        /// </summary>
        public void AddDefaultVisitVisitor(IEnumerable<Guid> visitUIDs, Guid cardholderUID)
        {
            var visitVisitors = new List<Visits_Visitors>();
            visitUIDs.ForEach(p => visitVisitors.Add(new Visits_Visitors() { CardholderUID = cardholderUID, VisitUID = p }));
            using (var visitVisitorsRepo = _repositoryFactory.CreateVisit_VisitorRepository())
            {
                visitVisitorsRepo.InsertAll(visitVisitors);
            }
            WebServiceHelper.SendUpdateToAllClients(visitVisitors, RefreshElementType.Update);
        }

        /// <summary>
        /// Loads the matching cardholders with their cards and personal details and saves them
        /// again through the proxy registered as "self". If no UID matches, the proxy is not
        /// called. A proxy error response is returned as it is; otherwise the empty response is
        /// returned.
        /// </summary>
        public ServiceResponse UpdateVisitCardholders(IEnumerable<Guid> cardholdersUid)
        {
            ServiceResponse response = new ServiceResponse();
            
            var cardholdersRepo = _repositoryFactory.CreateCardholdersRepository();
            var cardholders = cardholdersRepo.Query(s => cardholdersUid.Contains(s.UID), Cardholder.CardsName, Cardholder.CardholderPersonalDetailName).ToList();
            // ToList has already materialized the cardholders, so the repository can be disposed
            // before the proxy call.
            cardholdersRepo.Dispose();
            if (cardholders.Count > 0)
            {
                var proxy = RalnonoServiceLocator.GetProxy<ICardholderWebService>("self");
                var ch = proxy.UpdateCardholders(cardholders, true);
                if (ch.ErrorOccurred)
                    return ch;
            }

            return response;
        }

        /// <summary>
        /// Removes visit from database.
        /// </summary>
        /// <param name="visits">The visit's name.</param>
        public ServiceResponse DeleteVisits(Visit[] visits)
        {
            ServiceResponse response = new ServiceResponse();
            _repository.DeleteAll(visits);
            // Deleted visits are sent to clients with the same Update element type that updates
            // use.
            SendClientCacheUpdate(visits, RefreshElementType.Update);
            return response;
        }

        /// <summary>
        /// Gets the visit from his id.
        /// </summary>
        /// <param name="uid"> The uid. </param>
        /// <returns> VisitDTO's informations. </returns>
        public Visit GetVisit(Guid uid)
        {
            // Includes the user's personal-detail chain and the visit's own cardholder; returns
            // null when no visit has this UID.
            var visit = _repository.Query(p => p.UID == uid, Visit.UserName + "." + User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName,
                    Visit.CardholderName).FirstOrDefault();
            return visit;
        }

        #endregion

        #region Insert operation

        /// <summary>
        /// Insert DTO visits into a repository.
        /// </summary>
        /// <param name="visits"> The visits. </param>
        /// <returns> The inserted visits and ServiceResponse with execution informations. </returns>
        /// <exception cref="NullReferenceException"> When visits are null. </exception>
        public ServiceResponse InsertVisits(Visit[] visits)
        {
            ServiceResponse response = new ServiceResponse();
            // Visits rejected for a duplicate name are left out of the insert, but their errors
            // stay in the returned response while the other visits are saved.
            var checkedVisits = CheckVisitNames(visits, response).ToList();
            _repository.InsertAll(checkedVisits);
            return response;
        }
        #endregion

        #region Update opeation

        /// <summary>
        /// Updates the specified visits.
        /// </summary>
        /// <param name="visits"> The visits. </param>
        /// <returns> The updated visits. </returns>
        /// <exception cref="NullReferenceException"> When visits are null. </exception>
        public ServiceResponse UpdateVisits(Visit[] visits)
        {
            ServiceResponse response = new ServiceResponse();
            // Only visits that pass the name check are updated and sent to clients.
            var checkedVisits = CheckVisitNames(visits, response).ToList();
            _repository.UpdateAll(checkedVisits);
            SendClientCacheUpdate(checkedVisits, RefreshElementType.Update);
            return response;
        }

        /// <summary>
        /// Loads every stored (name, UID) pair once and keeps a visit only if no stored visit with
        /// another UID has the same name, using exact case-sensitive comparison. For example, with
        /// stored ("Tour", A), a visit ("Tour", A) passes as its own record, and ("Tour", B) is
        /// rejected. Visits in the same batch are not compared with each other.
        /// </summary>
        private IEnumerable<Visit> CheckVisitNames(IEnumerable<Visit> visits, ServiceResponse response)
        {
            var result = new List<Visit>();
            var allNames = _repository.Query(n => true).Select(n => new Tuple<string, Guid>(n.Name, n.UID)).ToList();
            foreach (var visit in visits)
            {
                if (allNames.Any(t => t.Item1 == visit.Name && t.Item2 != visit.UID))
                {
                    // The rejected visit is marked unchanged, and an error naming it and carrying
                    // its UID is added to the caller's response.
                    visit.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData
                    {
                        Message = "~~~A visit named <{0}> is already defined. it will not be saved",
                        ErrorParams = new[] { visit.Name },
                        SenderUid = visit.UID
                    });
                }
                else
                {
                    result.Add(visit);
                }
            }
            return result;
        }
        #endregion
    }
}
