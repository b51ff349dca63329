using System;
using System.Data.SqlClient;
using log4net;
using RALNONO.Common.Dal;
using RALNONO.G6.Contracts.Interfaces;

namespace RALNONO.G6.Services
{
    /// <summary>The graphical maps' service, over the maps table of the main database ([G6].[Maps]).</summary>
    public class UowPositionService : IUowPositionService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(UowPositionService));

        /// <summary>The maps are kept in the database, so there are no map files of an older layout to move.</summary>
        public void MapFilesBackCompatibility()
        {
            _logger.Info("Map files: nothing to bring forward, the maps are kept in the database");
        }

        public bool DeleteLeafMapsFromOwnerSite(Guid siteUID)
        {
            using (var context = RALNONODatabaseFactory.GetDB())
            {
                var deleted = context.Database.ExecuteSqlCommand(
                    "DELETE FROM [G6].[Maps] WHERE [OwnerSiteUID] = @site AND [MapId] NOT IN (SELECT [ParentMapId] FROM [G6].[Maps] WHERE [ParentMapId] IS NOT NULL)",
                    new SqlParameter("@site", siteUID));
                return deleted > 0;
            }
        }
    }
}
