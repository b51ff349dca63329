// Extension methods that every RALNONO.Common namespace sees: log4net's Verbose level, and the related-UID list of entities and journal rows.
using System;
using System.Collections.Generic;
using log4net;
using log4net.Core;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common
{
    public static class CommonExtensions
    {
        /// <summary>Writes the message at log4net's Verbose level, which ILog does not offer.</summary>
        public static void Verbose(this ILog logger, object message, Exception exception = null)
        {
            logger.Logger.Log(typeof(CommonExtensions), Level.Verbose, message, exception);
        }

        /// <summary>Adds the UID, as text, to the related UIDs, once.</summary>
        public static void AddUID(this IRelatedUIDs entity, Guid uid)
        {
            var text = uid.ToString();
            if (!entity.RelatedUIDs.Contains(text))
            {
                entity.RelatedUIDs.Add(text);
            }
        }

        public static void AddUIDs(this IRelatedUIDs entity, IEnumerable<Guid> uids)
        {
            foreach (var uid in uids)
            {
                entity.AddUID(uid);
            }
        }

        /// <summary>Relates the asset to the site that owns it.</summary>
        public static void AddOwnerSiteUID(this IAssetEntity entity)
        {
            entity.AddUID(entity.OwnerSiteUID);
        }
    }
}
