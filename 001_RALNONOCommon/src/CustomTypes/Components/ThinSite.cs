/*
 * Holds a lightweight, change-notifying view of a site, built from a name, UID and polling flag or
 * from a Site entity. It can also build the full tree of ThinNetwork and ThinController children.
 * The site's own UID serves as its OwnerSiteUID. ControllersStatus sums up the status of every
 * controller across all networks. NetworkPropertyChanged re-raises that value when a subscribed
 * network reports it, and NetworksCollectionChanged adds or removes that subscription as
 * collection items come and go.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces;
using Controller = RALNONO.Common.Entities.Controller;
using Network = RALNONO.Common.Entities.Network;
using Site = RALNONO.Common.Entities.Site;

namespace RALNONO.Common.CustomTypes.Components
{
    [DataContract]
    public class ThinSite : ItemId, IHasUpdateStatusAndUid, IHasProgressState, IShareable
    {
        private bool _isShared;
        private UpdateStatusType _updateStatus;
        private bool _isPolling;
        private ProgressStateEnum _progressState;
        private Guid _ownerSiteUID;

        public ThinSite(string name, Guid uid, bool isPolling) : base(name, uid)
        {
            IsSelected = true;
            IsPolling = isPolling;
            UpdateStatus = UpdateStatusType.None;
        }

        /// <summary>
        /// UpdateStatus is cast from the entity to the local enum.
        /// </summary>
        public ThinSite(Site site) : this(site.Name, site.UID, site.IsPolling)
        {
            UpdateStatus = (UpdateStatusType) site.UpdateStatus;
            IsPolling = site.IsPolling;
        }

        /// <summary>
        /// With fullTree true, each network is built with its own controllers; with false, Networks
        /// stays empty.
        /// </summary>
        public ThinSite(Site site, bool fullTree) : this(site)
        {
            if (fullTree)
            {
                foreach (Network network in site.Networks)
                {
                    Networks.Add(new ThinNetwork(network, true));
                }
            }
        }

        [DataMember]
        public bool IsShared
        {
            get { return _isShared; }
            set
            {
                _isShared = value;
                OnPropertyChanged();
            }
        }

        public ProgressStateEnum ProgressState
        {
            get { return _progressState; }
            set
            {
                _progressState = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A site counts as its own owner, so this always equals UID and is not serialized.
        /// </summary>
        public Guid OwnerSiteUID => UID;

        [DataMember]
        public bool IsPolling
        {
            get { return _isPolling; }
            set
            {
                _isPolling = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A plain auto-property with no notification and excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        public bool? IsSelected { get; set; }

        [NoReplaceable]
        [DataMember]
        public List<ThinNetwork> Networks
        {
            get { return _networks; }
            // Only replacing the list notifies; changes made in place do not.
            set
            {
                _networks = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public UpdateStatusType UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                _updateStatus = value;
                OnPropertyChanged();
            }
        }

        public byte ControllersStatus
        {
            get
            {
                // Only status 1 counts here, unlike ThinNetwork, which also accepts 3. [1,1] gives
                // 1, [3,0] gives 2 and [1,3] gives 4. No controllers at all gives 1. The lazy
                // query is enumerated up to twice.
                var allConrollers = Networks.SelectMany(n => n.Controllers);
                if (allConrollers.All(c => c.Status == 1))
                    return 1;
                if (allConrollers.All(c => c.Status != 1))
                    return 2;
                return 4;
            }
        }

        /// <summary>
        /// Field initializers run before constructor bodies, so the fullTree constructor can add to
        /// Networks straight away.
        /// </summary>
        private List<ThinNetwork> _networks = new List<ThinNetwork>();

        private void NetworksCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Each item is cast with as, so an item that is not a ThinNetwork throws
            // NullReferenceException when its event is attached.
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (var newItem in notifyCollectionChangedEventArgs.NewItems)
                {
                    (newItem as ThinNetwork).PropertyChanged += NetworkPropertyChanged;
                }
            }

            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (var oldItem in notifyCollectionChangedEventArgs.OldItems)
                {
                    (oldItem as ThinNetwork).PropertyChanged -= NetworkPropertyChanged;
                }
            }
        }

        private void NetworkPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only ControllersStatus is forwarded; other network property changes are ignored.
            if (propertyChangedEventArgs.PropertyName == "ControllersStatus")
            {
                OnPropertyChanged("ControllersStatus");
            }
        }

        public override object Clone()
        {
            // Copies only name, UID, polling flag and update status; Networks and IsShared are not
            // carried over.
            var clone = new ThinSite(Name, UID, IsPolling)
            {
                UpdateStatus = UpdateStatus,
            };

            return clone;
        }

        public bool IsSame(ThinSite other)
        {
            // Compares only UID, name, polling flag and update status. A null other throws
            // NullReferenceException.
            if (UID != other.UID ||
                Name != other.Name ||
                IsPolling != other.IsPolling ||
                UpdateStatus != other.UpdateStatus)
                return false;
            return true;
        }

        /// <summary>
        /// Leaves UID, Networks and IsShared unchanged, so only name, polling flag and update
        /// status follow other.
        /// </summary>
        public void CopyFrom(ThinSite other)
        {
            Name = other.Name;
            IsPolling = other.IsPolling;
            UpdateStatus = other.UpdateStatus;
        }
    }
}
