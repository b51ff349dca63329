/*
 * Read and write view of an asset's ownership and placement: its site, network and controller
 * identifiers and names, polling and connection state, controller details, sharing, owner site and
 * in and out areas.
 */
using System;

namespace RALNONO.Common.Interfaces.EntityInterfaces
{
    public interface IOwnedByAndShared
    {
        Guid SiteUID { get; }
         Guid NetworkUID { get; }
         Guid ControllerUID { get; }
         Guid AssetOwnerSiteUID { get; }
         bool IsShared { get; }
         bool IsSitePolling { get; set; }
         bool IsNetworkPolling { get; set; }
         string SiteName { get; set; }
         string NetworkName { get; set; }
         string ControllerName { get; set; }
         byte ControllerPurpose { get; set; }
         bool IsControllerConnected { get; }
         string AssetType { get; set; }
         byte ControllerStatus { get; }
         bool IsGalaxy { get; set; }
         short ControllerType { get; set; }
         byte UpdateStatus { get; set; }
         /// <summary>
         /// Both area identifiers are nullable, so an asset may have no area on either side.
         /// </summary>
         Guid? OutAreaUID { get; set; }
         Guid? InAreaUID { get; set; }

    }
}
