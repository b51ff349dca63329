/*
 * Read-only pair of an asset's identifier and its owner site.
 */
using System;

namespace RALNONO.Common.Interfaces.EntityInterfaces
{
   public interface ISharedAssetView
   {
       Guid AssetUID { get; }
       Guid OwnerSiteUID { get; }
   }
}
