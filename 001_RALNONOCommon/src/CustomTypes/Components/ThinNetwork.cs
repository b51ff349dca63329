/*
 * Holds a lightweight, change-notifying view of a network, built from a name and UID or from a
 * Network entity. It can also build a ThinController for each of the entity's controllers.
 * ControllersStatus sums up the child controllers' Status values as 1, 2 or 4. UpdateAllCommands
 * re-raises notifications for derived values, and ManageUpdateStatusForTooltip turns UpdateStatus
 * into a message key for subclasses. Clone and IsSame cover only name, UID, site and update
 * status.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RALNONO.Common.CustomTypes.Components
{
    using System;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.Runtime.Serialization;
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Interfaces;
    using Controller = RALNONO.Common.Entities.Controller;

    [DataContract]
    public class ThinNetwork : ItemId, IHasUpdateStatusAndUid, IHasProgressState
    {
        /// <summary>
        /// Used only to log the NotAttributed case in ManageUpdateStatusForTooltip.
        /// </summary>
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ThinNetwork));
        private bool? _isSelected;
        private bool _isWrong;
        private ProgressStateEnum _progressState;
        /// <summary>
        /// Serialized through this field; the SiteUid property has no DataMember.
        /// </summary>
        [DataMember] private Guid _siteUid;
        private UpdateStatusType _updateStatus;

        private string _wrongDataInfo;
        private bool _isShared;
        private Guid _ownerSiteUID;
        /// <summary>
        /// Starts as an empty list, so ControllersStatus and the fullTree constructor work without
        /// any setup unless Controllers is later set to null.
        /// </summary>
        protected List<ThinController> _controllers = new List<ThinController>();

        public ThinNetwork(string name, Guid uid) : base(name, uid)
        {
            IsSelected = true;
            UpdateStatus = UpdateStatusType.None;
        }

        public ThinNetwork(Common.Entities.Network network) : this(network.Name, network.UID)
        {
            // SiteUID must have a value because the Guid cast below needs one.
            Contract.Assert(network.SiteUID != null, "Network site uid cant be null");

            SiteUid = (Guid) network.SiteUID;
            UpdateStatus = (UpdateStatusType) network.UpdateStatus;
            IsGalaxy = network.IsGalaxy;
            OwnerSiteUID = network.OwnerSiteUID;
        }

        /// <summary>
        /// With fullTree false, Controllers stays empty. With true, each entity controller becomes
        /// a ThinController built by its entity constructor. ControllersWereLoaded is not set here.
        /// </summary>
        public ThinNetwork(Common.Entities.Network network, bool fullTree) : this(network)
        {
            if (fullTree)
            {
                foreach (Controller controller in network.Controllers)
                {
                    Controllers.Add(new ThinController(controller));
                }
            }
        }

        [NoReplaceable]
        [DataMember]
        public List<ThinController> Controllers
        {
            get { return _controllers; }
            // Only replacing the list raises notifications. Adding or removing items in place does
            // not, which is where UpdateAllCommands is needed.
            set
            {
                _controllers = value;
                OnPropertyChanged();
                OnPropertyChanged("Tooltip");
            }
        }

        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                _ownerSiteUID = value;
                OnPropertyChanged();
            }
        }

        public byte ControllersStatus
        {
            get
            {
                // Returns 1 when every controller has status 1 or 3, 2 when none has either, and 4
                // for a mix. For example, [1,3] gives 1, [0,2] gives 2 and [1,0] gives 4. An empty
                // list gives 1, because All is true on an empty sequence.
                if (Controllers.All(
                    c =>
                        c.Status == 1 ||
                        c.Status == 3))
                    return 1;
                if (Controllers.All(
                    c =>
                        c.Status != 1 &&
                        c.Status != 3))
                    return 2;
                return 4;
            }
        }

        /// <summary>
        /// A plain flag with no notification; nothing in this class sets it.
        /// </summary>
        public bool ControllersWereLoaded { get; set; }

        /// <summary>
        /// Stored as given, not computed from Controllers.
        /// </summary>
        [DataMember]
        public bool HasGalaxyController { get; set; }

        [DataMember]
        public bool IsGalaxy { get; set; }

        [XmlIgnore]
        public bool? IsSelected
        {
            // Nullable, so null can stand as a third state apart from true and false.
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Not a DataMember, so only WrongDataInfo survives serialization.
        /// </summary>
        public bool IsWrong
        {
            get { return _isWrong; }
            set
            {
                _isWrong = value;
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

        public Guid SiteUid
        {
            get { return _siteUid; }
            set
            {
                _siteUid = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike ThinController, changing this does not start a timer.
        /// </summary>
        [DataMember]
        public UpdateStatusType UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                _updateStatus = value;
                OnPropertyChanged();
                OnPropertyChanged("Tooltip");
            }
        }

        [DataMember]
        public string WrongDataInfo
        {
            get { return _wrongDataInfo; }
            set
            {
                if (value != _wrongDataInfo)
                {
                    _wrongDataInfo = value;
                    OnPropertyChanged();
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

        /// <summary>
        /// Any earlier data is replaced, not appended. When the old value is null, an extra change
        /// to the empty string is raised first.
        /// </summary>
        public void AddWrongData(string data)
        {
            IsWrong = true;

            if (WrongDataInfo == null)
                WrongDataInfo = string.Empty;

            WrongDataInfo = data;
        }

        public void RemoveWrongData()
        {
            IsWrong = false;
            WrongDataInfo = null;
        }

        public override object Clone()
        {
            // The clone has IsSelected true from the constructor and no controllers; IsGalaxy,
            // OwnerSiteUID, IsShared and HasGalaxyController are not copied.
            var clone = new ThinNetwork(Name, UID)
            {
                SiteUid = SiteUid,
                UpdateStatus = UpdateStatus
            };

            return clone;
        }

        public bool IsSame(ThinNetwork other)
        {
            // Compares only UID, name, update status and site, ignoring controllers. A null other
            // throws NullReferenceException.
            if (UID != other.UID ||
                Name != other.Name ||
                UpdateStatus != other.UpdateStatus ||
                SiteUid != other.SiteUid)
                return false;
            return true;
        }

        /// <summary>
        /// Raises notifications without changing any value, so bindings re-read values that depend
        /// on the controllers, such as after the Controllers list is changed in place.
        /// </summary>
        public void UpdateAllCommands()
        {
            OnPropertyChanged("UpdateStatus");
            OnPropertyChanged("ControllersStatus");
            OnPropertyChanged("Tooltip");
        }

        /// <summary>
        /// Returns the given message unchanged for None and NotAttributed, and logs an error for
        /// NotAttributed. Each other known status replaces the message with a fixed text. An
        /// UpdateStatus value outside the listed cases throws ArgumentOutOfRangeException.
        /// </summary>
        protected string ManageUpdateStatusForTooltip(string message)
        {
            switch (UpdateStatus)
            {
                case UpdateStatusType.None:
                    break;
                case UpdateStatusType.Delete:
                    message = "DeletingPleaseWait";
                    break;
                case UpdateStatusType.Update:
                    message = "UpdatingPleaseWait";
                    break;
                case UpdateStatusType.Add:
                    message = "CreatingPleaseWait";
                    break;
                case UpdateStatusType.Initialize:
                    message = "InitializingPleaseWait";
                    break;
                case UpdateStatusType.ChangingBaudrate:
                    message = "ChangingBaudratePleaseWait";
                    break;
                case UpdateStatusType.Enable:
                    message = "ActivatingPleaseWait";
                    break;
                case UpdateStatusType.Disable:
                    message = "DeactivatingPleaseWait";
                    break;
                case UpdateStatusType.Building:
                    message = "Building, please wait...";
                    break;
                case UpdateStatusType.Clear:
                    message = "ClearingControllerPleaseWait";
                    break;
                case UpdateStatusType.NotAttributed:
                    _logger.ErrorFormat("The controller <{0}> has a NotAttributed UpdateStatus flag!!", Name);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return message;
        }
    }
}
