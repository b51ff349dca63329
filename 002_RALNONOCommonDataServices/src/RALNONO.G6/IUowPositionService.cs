using System;
using System.ServiceModel;

namespace RALNONO.G6.Contracts.Interfaces
{
    /// <summary>The graphical maps' service: the maps of the sites and the positions on them.</summary>
    [ServiceContract]
    public interface IUowPositionService
    {
        /// <summary>Brings the map files of an older installation into the current layout.</summary>
        [OperationContract]
        void MapFilesBackCompatibility();

        /// <summary>Deletes the maps of the site that have no child map; false when none was left to delete.</summary>
        [OperationContract]
        bool DeleteLeafMapsFromOwnerSite(Guid siteUID);
    }
}
