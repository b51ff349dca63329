/*
 * Decides whether sites need sending: a collection only when it holds at least one site, and a
 * single site only when it has at least one network.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Entities;
using Newtonsoft.Json;

namespace RALNONO.Common.Helpers
{
    public static class NMSendHelper
    {
        public static bool IsSendSitesToNMNeeded(IEnumerable<Site> sites)
        {
            // Count() walks the whole sequence, and a null argument throws.
            return sites.Count() != 0;
        }

        public static bool IsSendSingleSiteToNMNeeded(Site site)
        {
            bool send = true;

            if (site.Networks.Count == 0) send = false;
            return send;
        }

      
    }
    
}
