/*
 * An event log entry's owner site, by identifier and name, plus additional sites and their names
 * held as strings.
 */
using System;

namespace RALNONO.Common.Interfaces {
    public interface IEventLogOwnedSites {
        Guid OwnerSiteUID { get; set; }
        string AdditionalSites { get; set; }
        string OwnerSiteName { get; set; }
        string AdditionalSitesNames { get; set; }
    }
}
