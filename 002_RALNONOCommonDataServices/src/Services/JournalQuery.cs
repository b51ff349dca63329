/*
 * Publishes the JournalEntities context as a read-only OData service over Entity Framework.
 * InitializeService sets the protocol version, read rights and paging, and CreateDataSource builds
 * the context and loads extra type metadata before queries run.
 */
using System.Data.Services;
using System.Data.Services.Common;
using System.Data.Services.Providers;
using System.Data.Entity.Core.Objects;
using System.ServiceModel;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Data.Services.Services
{
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class JournalQuery : EntityFrameworkDataService<JournalEntities>
    {
        public static void InitializeService(DataServiceConfiguration config)
        {
            // V2: the framework's System.Data.Services knows no V3 (WCF Data Services 5 has it; no registry serves that).
            config.DataServiceBehavior.MaxProtocolVersion = DataServiceProtocolVersion.V2;            
            config.SetEntitySetAccessRule("*", EntitySetRights.AllRead);
            // Only this set is paged, so each response holds at most 100 entries plus a next link.
            config.SetEntitySetPageSize("ExtendedUnionEvents", 100);
            config.SetServiceOperationAccessRule("*", ServiceOperationRights.AllRead);
            config.UseVerboseErrors = false;
        }        

        protected override JournalEntities CreateDataSource()
        {
            var jEntities = base.CreateDataSource();
            // Registers the types from the assembly holding ExtendedUnionEvent with the context's
            // metadata, so queries can resolve them.
            jEntities.MetadataWorkspace.LoadFromAssembly(typeof(ExtendedUnionEvent).Assembly);
            return jEntities;
        }
    }

}
