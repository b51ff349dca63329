/*
 * Web service for ReaderFunction entities, exported through MEF with a new instance per import, so
 * the settable UID is never shared between consumers. It maps batches of UIDs to entities using a
 * repository that is created and disposed inside each lookup.
 */
using System;
using System.ComponentModel.Composition;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using log4net;
using System.ServiceModel;
using WcfHelper.Common;
using RALNONO.Common.BackgroundServices.Communications;
using RALNONO.Common.Communications.Http;
using RALNONO.Common.Communications.HttpClientWrapper;
using RALNONO.Common.Interfaces;
using RALNONO.Common.BackgroundServices.Caching;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IReaderFunctionWebService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReaderFunctionWebService : BaseWebService<ReaderFunction>, IReaderFunctionWebService
    {
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reader Function Unique Id
        /// </summary>
        public Guid UID { get; set; }

        /// <summary>
        /// Returns only the stored entities whose UID is in the batch, so for uids {A, B} where
        /// only A exists the result holds one entity, and an empty batch yields an empty list.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ReaderFunction> GetEntitiesFromUIDs(System.Collections.Generic.IEnumerable<Guid> uids)
        {
            using (var repository = _repositoryFactory.CreateReaderFunctionRepository())
            {
                var list = new System.Collections.Generic.List<Guid>(uids);
                // The results are copied into a List before the using block disposes the
                // repository, so callers never enumerate the query after disposal.
                return new System.Collections.Generic.List<ReaderFunction>(repository.Query(p => list.Contains(p.UID)));
            }
        }

        /// <summary>
        /// Returns Guid.Empty if UID was never assigned.
        /// </summary>
        public Guid GetUID()
        {
            return UID;
        }


        public ReaderFunctionWebService(ILog logger) : base(logger)
        {
        }
    }
}
