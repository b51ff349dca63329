/*
 * Defines a video configuration entity that carries connection settings, an owning site and
 * self-tracking change state. It keeps its Site reference, its OwnerSiteUID key and the site's
 * VideoConfigurations collection consistent. Setting Site runs FixupSite, which moves this object
 * between site collections, copies the site's UID into OwnerSiteUID and records the original Site
 * in the ChangeTracker. Setting OwnerSiteUID to a value that differs from the current Site's UID
 * drops the Site reference. Scalar setters go through OnPropertyChanged, which marks the tracker
 * Modified unless it is Added or Deleted. While data-contract deserialization runs,
 * IsDeserializing suppresses that fixup so members can arrive in any order, and tracking is
 * switched on once it ends.
 */
using RALNONO.Common.Collective.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference keeps object identity when the same instance appears more than once in the
    /// serialized Site graph, and KnownType lets Site instances be serialized through this type's
    /// Site member. DataServiceKey names UID as the data service key.
    /// </summary>
    [MetadataType(typeof(MetaData.VideoConfigurationMetadata))]
    [EntitySet("VideoConfigurations")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Site))]
    public class VideoConfiguration : IEntityWithNameAndUID, IAssetEntity, IRelatedUIDs, INotifyPropertyChanged, IDataErrorInfo, IObjectWithChangeTracker, ICloneable
    {

        #region Members

        /// <summary>
        /// Backing field that stays null until DataErrorInfoSupport is first read.
        /// </summary>
        private RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport _dataErrorInfoSupport;
        #endregion
        #region Properties

        public RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport DataErrorInfoSupport
        {
            // Created lazily with this entity as its argument, so Error and the indexer work
            // without setup. After null is assigned, the next read creates a fresh instance.
            get { if (_dataErrorInfoSupport == null) { _dataErrorInfoSupport = new RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport(this); }; return _dataErrorInfoSupport; }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// Error and the column indexer both delegate to DataErrorInfoSupport to satisfy
        /// IDataErrorInfo. NotMapped keeps Error out of the Entity Framework model.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string Error => DataErrorInfoSupport.Error;
        public string this[string columnName] => DataErrorInfoSupport[columnName];

        #endregion

        /// <summary>
        /// Each instance starts with its own empty collection. Clone does not copy it, so a clone
        /// also starts empty.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Runs the property setters rather than writing fields, so the UID assignment already
        /// reads ChangeTracker and creates it lazily. The owner defaults to the multi-site root
        /// site constant.
        /// </summary>
        public VideoConfiguration()
        {
                UID = Guid.NewGuid();
                IsConfigurationActive = true;
                OwnerSiteUID = Collective.Constants.Guids.MultiSiteRootSiteUID;           
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves OwnerSiteUID at Guid.Empty until
        /// it is assigned.
        /// </summary>
        public VideoConfiguration(Guid uid)
        {
            UID = uid;
            IsConfigurationActive = true;
        }

        public Guid GetUID()
        {
            return UID;
        }

        #region Primitive Properties

        /// <summary>
        /// UID is the entity key. Once tracking is enabled, it may change only while the tracker
        /// state is Added. The equality check comes first, so reassigning the current value never
        /// throws.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;

        [DataMember]
        public bool IsConfigurationActive
        {
            get
            {
                return _isConfigurationActive;
            }
            set
            {
                if (_isConfigurationActive != value)
                {
                    _isConfigurationActive = value;
                    OnPropertyChanged("IsConfigurationActive");
                }
            }
        }
        private bool _isConfigurationActive;

        [DataMember]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        private string _type;

        [DataMember]
        public string AthenticationType
        {
            get
            {
                return _athenticationType;
            }
            set
            {
                if (_athenticationType != value)
                {
                    _athenticationType = value;
                    OnPropertyChanged("AthenticationType");
                }
            }
        }
        private string _athenticationType;

        [DataMember]
        public string IPAdress
        {
            get
            {
                return _iPAdress;
            }
            set
            {
                if (_iPAdress != value)
                {
                    _iPAdress = value;
                    OnPropertyChanged("IPAdress");
                }
            }
        }
        private string _iPAdress;

        [DataMember]
        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                if (_port != value)
                {
                    _port = value;
                    OnPropertyChanged("Port");
                }
            }
        }
        private int _port;

        [DataMember]
        public string Domain
        {
            get
            {
                return _domain;
            }
            set
            {
                if (_domain != value)
                {
                    _domain = value;
                    OnPropertyChanged("Domain");
                }
            }
        }
        private string _domain;

        [DataMember]
        public string User
        {
            get
            {
                return _user;
            }
            set
            {
                if (_user != value)
                {
                    _user = value;
                    OnPropertyChanged("User");
                }
            }
        }
        private string _user;

        [DataMember]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private string _password;

        /// <summary>
        /// Foreign key of the owning site. Its original value is recorded before anything else
        /// changes, and a change marks the entity Modified.
        /// </summary>
        [DataMember]
        public Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    // Outside deserialization, a Site whose UID differs from the new value is
                    // cleared first, which removes this entity from that site's
                    // VideoConfigurations through FixupSite. When FixupSite itself assigns
                    // Site.UID here, the two match and Site is kept.
                    if (!IsDeserializing)
                    {
                        if (Site != null && Site.UID != value)
                        {
                            Site = null;
                        }
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }
        private Guid _ownerSiteUID;

        [DataMember]
        public int MessagePort
        {
            get
            {
                return _messagePort;
            }
            set
            {
                if (_messagePort != value)
                {
                    _messagePort = value;
                    OnPropertyChanged("MessagePort");
                }
            }
        }
        private int _messagePort;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Compared by reference, so assigning a different Site object with the same UID still runs
        /// the fixup.
        /// </summary>
        [DataMember]
        public Site Site
        {
            get
            {
                return _site;
            }
            set
            {
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    // The field is written before FixupSite runs, so the fixup sees the new Site
                    // and receives the old one as previousValue. OnNavigationPropertyChanged then
                    // notifies without marking the entity Modified.
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        private Site _site;

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves the tracker to Modified from any state other than Added and
        /// Deleted, so an entity being inserted or removed keeps that state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used for Site changes: it raises PropertyChanged but leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read and wired to HandleObjectStateChanging. Replacing the tracker
        /// unhooks the handler from the old tracker and hooks it to the new one, so only the
        /// current tracker's transitions reach this entity. As a DataMember, the tracker is
        /// serialized with the entity.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// A move to Deleted clears Site, which removes this entity from the site's
        /// VideoConfigurations through FixupSite.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the tracker that raised the event moves to Deleted, this entity is marked deleted
        /// too through MarkAsDeleted. Other transitions are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Deserialization Methods

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. The OwnerSiteUID
        /// setter and FixupSite check it to skip relationship fixup while members are still being
        /// filled in.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so relationship fixup is active
            // again by the time the tracker starts recording.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region ChangeTracking Methods

        /// <summary>
        /// Replaces the Site reference with its key between StopTracking and StartTracking. The
        /// owner UID is taken from Site when one is set, Site is cleared, and the UID is written
        /// back. For example, with Site.UID X and OwnerSiteUID Y the entity ends with Site null and
        /// OwnerSiteUID X; with no Site, OwnerSiteUID keeps its value.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            Guid ownerSiteUID;
            if (Site != null)
            {
                ownerSiteUID = Site.UID;
            }
            else
            {
                ownerSiteUID = OwnerSiteUID;
            }
            // Clearing Site runs FixupSite, which removes this entity from the site's collection
            // but does not touch OwnerSiteUID when Site becomes null, hence the explicit
            // assignment that follows.
            Site = null;
            OwnerSiteUID = ownerSiteUID;
            this.StartTracking();
        }

        #endregion
        #region Cloning

        /// <summary>
        /// Copies every scalar property, UID included, onto a new instance, replacing the UID its
        /// constructor generated, then calls AcceptChanges on the copy. Site and RelatedUIDs are
        /// not copied, so the clone refers to its owner only through OwnerSiteUID.
        /// </summary>
        public virtual object Clone()
        {
            var result = new VideoConfiguration();
            result.UID = this.UID;
            result.Name = this.Name;
            result.Description = this.Description;
            result.IsConfigurationActive = this.IsConfigurationActive;
            result.Type = this.Type;
            result.AthenticationType = this.AthenticationType;
            result.IPAdress = this.IPAdress;
            result.Port = this.Port;
            result.Domain = this.Domain;
            result.User = this.User;
            result.Password = this.Password;
            result.OwnerSiteUID = this.OwnerSiteUID;
            result.MessagePort = this.MessagePort;

            result.AcceptChanges();
            return result;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Called when the tracker moves to Deleted. Site is this entity's only navigation
        /// property.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Site = null;
        }

        /// <summary>
        /// Skipped during deserialization. Otherwise this entity is removed from the previous
        /// site's collection and added once to the new site's, and OwnerSiteUID follows the new
        /// Site's UID. A null Site leaves OwnerSiteUID unchanged.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.VideoConfigurations.Contains(this))
            {
                previousValue.VideoConfigurations.Remove(this);
            }

            if (Site != null)
            {
                if (!Site.VideoConfigurations.Contains(this))
                {
                    Site.VideoConfigurations.Add(this);
                }

                OwnerSiteUID = Site.UID;
            }
            // With tracking on, setting Site back to the value recorded under "Site" removes that
            // entry, so a change followed by its undo leaves no original value. Any other change
            // passes previousValue to RecordOriginalValue.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && (ChangeTracker.OriginalValues["Site"] == Site))
                {
                    ChangeTracker.OriginalValues.Remove("Site");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                }
                // A newly attached Site that is not yet tracked is started, so it is tracked
                // together with this entity.
                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site.StartTracking();
                }
            }
        }

        /// <summary>
        /// Matches the property name used as the OriginalValues key and in the Site change
        /// notification.
        /// </summary>
        public static readonly string SiteName = "Site";

        #endregion
    }
}
