using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Commands;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.General;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Helpers.Readers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Services;
using RALNONO.Common.Data.Services.Services;
using log4net;

namespace RALNONO.Common.Data.Services.Bases
{
    public class LiteBaseWebService : ILiteBaseWebService, IWithServiceResponse
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LiteBaseWebService));

        #region Constructor

        protected LiteBaseWebService()
        {
            // User and workstation are captured when the service instance is built, so every
            // derived service records the caller from the incoming call context.
            SetWcfUserNameAndUID();
            UseReleaseFunctionOnCatch = false;
        }

        #endregion

        public ServiceResponse Response { get; set; }

        #region Implementation of ILiteBaseWebService

        public string WcfUserName { get; set; }

        public Guid WcfUserUID { get; set; }

        public string WcfWorkstationName { get; set; }

        public bool UseReleaseFunctionOnCatch { get; set; }

        public virtual void ReleaseAfterCatch(Exception exception)
        {
        }

        /// <summary>
        /// Logs an exception that a service operation caught, and makes it the operation's
        /// response; the service's release function runs when it asks for it.
        /// </summary>
        protected void HandleWebServiceException(Exception exception)
        {
            _logger.Error("Web service operation failed", exception);
            Response = new ServiceResponse(exception);
            if (UseReleaseFunctionOnCatch)
            {
                ReleaseAfterCatch(exception);
            }
        }

        // Извлечение в базовый класс сервисов вызовов Wcf методов получения информации о пользователе и его станции.
        public void SetWcfUserNameAndUID()
        {
            // Any failure leaves the identity properties at their defaults, an empty Guid and null
            // names, instead of failing service construction.
            try
            {
                string userName, userUID, workstationName;

                if (ServiceDataReader.ReadData(out userName, out userUID, out workstationName))
                {
                    // Parsed before the names are assigned, so a malformed UID leaves all three
                    // properties unset.
                    WcfUserUID = Guid.Parse(userUID);
                    WcfUserName = userName;
                    WcfWorkstationName = workstationName;
                }
            }
            catch (Exception)
            {
                // Якщо не вдалось розпізнати ідентифікатор, то типове значення - пустий Guid.
            }
        }
        #endregion

        /// <summary>
        /// Сеттер информации о пользователе, если её не смогли получить через OperationContext.Current.IncomingMessageHeaders.GetHeader. Это возможно, если в сервис идёт обращение по TCP, а не HTTP
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="workstationsName"></param>
        /// <param name="userUID"></param>
        public void SetWcfUserNameAndUID(string userName, string workstationsName, Guid userUID)
        {
            WcfUserUID = userUID;
            WcfUserName = userName;
            WcfWorkstationName = workstationsName;
        }

        /// <summary>
        /// для вебсервисов вытаскивает данные в свойства копирует их в 
        /// </summary>
        /// <param name="service"></param>
        public void PropagateWcfParameters(ILiteBaseWebService service)
        {
            // Lets a service that calls another service pass on the original caller's identity.
            service.WcfUserName = WcfUserName;
            service.WcfUserUID = WcfUserUID;
            service.WcfWorkstationName = WcfWorkstationName;
        }

        protected void SendClientCacheUpdate(IEnumerable<IEntity> entities, RefreshElementType refreshType = RefreshElementType.Refresh, bool alsoSendToSender = false, bool usingReloadAll = false, bool propagateAnywhere = false, List<string> RelatedSitesUIDs = null,
            bool fromMagAttachment = false, bool isNewEntry = false, bool broadcastToAll = false, bool sendViaClientWebService = true, bool sendViaTcp = true)
        {
            // An empty workstation name is passed when alsoSendToSender or broadcastToAll is set,
            // so the calling workstation receives the refresh as well.
            var workstationName = alsoSendToSender || broadcastToAll ? string.Empty : WcfWorkstationName;
            // Nothing is sent for an empty set. Any enumerates the sequence, so a lazy source is
            // evaluated again in the helper.
            if (!entities.Any())
            {
                return;
            }

            // propagateAnywhere is always sent as false, whatever the caller passed.
            WebServiceHelper.SendClientCacheUpdate(entities, refreshType, workstationName, usingReloadAll, propagateAnywhere:false, RelatedSitesUIDs: RelatedSitesUIDs);
        }

        protected void SendClientCacheUpdateForMultiUID(IEnumerable<IDualUidEntity> entities, RefreshElementType refreshType = RefreshElementType.Refresh, bool ignoreWcfUser = false)
        {
            var workstationName = ignoreWcfUser ? string.Empty : WcfWorkstationName;
            // Materialized into a list so the pairs are built once; each entity contributes its
            // two UIDs as one tuple.
            var uids = entities.Select(p => new Tuple<Guid, Guid>(p.GetUid1(), p.GetUId2())).ToList();

            if (!uids.Any())
            {
                return;
            }

            // Both entity types are taken from the first item, so every entity in one call is
            // assumed to share the same pair of types.
            var entityType = entities.First().Type1;
            var entitySecondType = entities.First().Type2;

            WebServiceHelper.SendRefreshMultiUidEntities(uids, entityType, entitySecondType, refreshType, workstationName);
        }

        protected void SendRefreshEntities(IEnumerable<Guid> uids, Type entityType, RefreshElementType refreshElementType = RefreshElementType.Refresh, bool ignoreWcfUser = false, bool reloadALL = false, bool isPlural = false)
        {
            var workstationName = ignoreWcfUser ? string.Empty : WcfWorkstationName;
            WebServiceHelper.SendRefreshEntities(uids.ToList(), entityType, refreshElementType, workstationName, reloadALL);
        }


    }

}
