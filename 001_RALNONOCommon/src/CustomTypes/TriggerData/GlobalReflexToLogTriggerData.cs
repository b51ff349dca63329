/*
 * Carries reflex log details: a test flag, name, identifier, time, optional user and full name,
 * plus owner and additional site data. The class implements IRelatedUIDs and IEventLogOwnedSites.
 */
using System;
using System.Collections.ObjectModel;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class GlobalReflexToLogTriggerData : IRelatedUIDs, IEventLogOwnedSites
    {
        /// <summary>
        /// Created inline, so the collection exists even when the empty constructor is used.
        /// </summary>
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        public GlobalReflexToLogTriggerData()
        {
        }

        /// <summary>
        /// fullName defaults to an empty string and userUID to null. AdditionalSites and
        /// AdditionalSitesNames are not set here and stay null until assigned.
        /// </summary>
        public GlobalReflexToLogTriggerData(bool fromTest, string name, Guid uid, DateTime dateTime,
            Guid ownerSiteUID, string ownerSiteName, string fullName = "", Guid? userUID = null)
        {
            FromTest = fromTest;
            Name = name;
            UID = uid;
            DateTime = dateTime;
            FullName = fullName;
            UserUID = userUID;
            OwnerSiteUID = ownerSiteUID;
            OwnerSiteName = ownerSiteName;

        }

        public DateTime DateTime { set; get; }

        public bool FromTest { set; get; }

        public string Name { set; get; }

        public Guid UID { set; get; }

        public Guid? UserUID { get; set; }

        public string FullName { set; get; }

        public Guid OwnerSiteUID { get; set; }

        public string AdditionalSites { get; set; }

        public string OwnerSiteName { get; set; }

        public string AdditionalSitesNames { get; set; }
    }
}
