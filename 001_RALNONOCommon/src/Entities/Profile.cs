/*
 * A self-tracking profile entity. It holds scalar settings (name, description, three byte
 * authorization levels, two flags and an owning site key) plus navigation collections to related
 * entities, and keeps both ends of every link consistent. Scalar setters raise PropertyChanged and
 * move the tracker to Modified through OnPropertyChanged. Each collection getter lazily builds a
 * TrackableCollection wired to a Fixup handler, which sets the inverse side, starts tracking on
 * new children and records additions and removals. Every collection except Departments and Users
 * also cascades deletion to its children. All fixups are skipped while IsDeserializing is set, and
 * OnDeserializedMethod switches tracking on.
 */
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.CustomTypes;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Resources;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace RALNONO.Common.Entities
{
	/// <summary>
	/// IsReference = true lets the data contract serializer keep shared references, so a profile
	/// and children pointing back to it serialize as one graph. The KnownType list names the
	/// related entity types that can appear in the navigation members.
	/// </summary>
	[MetadataType(typeof(ProfileMetadata))]
	[DataServiceKey("UID")]
	[EntitySet("Profiles")]
	[DataContract(IsReference = true)]
	[KnownType(typeof(Profiles_ScreensAuthorization))]
	[KnownType(typeof(Department))]
	[KnownType(typeof(Profiles_TemplatesAuthorizations))]
	[KnownType(typeof(Profiles_SecurityGroups))]
	[KnownType(typeof(User))]
	[KnownType(typeof(Profiles_InputGroups))]
	[KnownType(typeof(Site))]
	[KnownType(typeof(Profiles_AccessGroups))]
	public class Profile : IEntityWithNameAndUID, INotifyPropertyChanged, IDataErrorInfo, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
	{
        /// <summary>
        /// Backing field for DataErrorInfoSupport; stays null until that getter first runs.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// Serialized with the profile and starts as an empty collection, so readers never see null
        /// unless a caller assigns it.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Initializes a new instance of <see cref="Profile" /> class.
        /// </summary>
        public Profile()
        {
            // Each parameterless construction gets a fresh random key. The owner site starts at
            // the multi-site root, and no Site object is attached.
            this.UID = Guid.NewGuid();
            this.OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Profile" /> class.
        /// </summary>
        /// <param name="uid">uid of new profile</param>
        public Profile(Guid uid)
        {
            // Same as the parameterless constructor but keeps the caller's key. The UID setter's
            // key check applies here too.
            this.UID = uid;
            this.OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        /// <summary>
        /// Parsed anew on every read. Guid is a value type, so callers compare the result by value.
        /// </summary>
        public static Guid AdministratorUID
        {
            get
            {
                return Guid.Parse("11111111-1111-1111-1111-111111111111");
            }
        }

        /// <summary>
        /// Created on first read and bound to this profile. Assigning null makes the next read
        /// build a fresh instance.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (this._dataErrorInfoSupport == null)
                {
                    this._dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }
                return this._dataErrorInfoSupport;
            }
            set
            {
                this._dataErrorInfoSupport = value;
            }
        }

        /// <summary>
        /// IDataErrorInfo members forward to DataErrorInfoSupport. NotMapped keeps Error out of the
        /// store mapping.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get
            {
                return this.DataErrorInfoSupport.Error;
            }
        }
        /// <summary>
        /// Returns the validation message for one property name, as supplied by
        /// DataErrorInfoSupport.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return this.DataErrorInfoSupport[columnName];
            }
        }

        /// <summary>
        /// Exposes the key through a method for code that works through the entity interfaces.
        /// </summary>
        public Guid GetUID()
        {
            return UID;
        }

        public void SetToDefault()
        {
        }

        #region Primitive Properties

        [DataMember]
		public System.Guid UID
		{
			get { return _uID; }
			// The key may change only when tracking is off or the profile is still Added. For
			// example, a tracked Unchanged profile throws, while a freshly added one accepts the
			// new value.
			set
			{
				if (_uID != value)
				{
					// Assigning the current value skips this check entirely because of the
					// equality test above.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_uID = value;
					OnPropertyChanged("UID");
				}
			}
		}
		private System.Guid _uID;

		[DataMember]
		public string Name
		{
			get { return _name; }
			set
			{
				// String != compares contents, so assigning an equal string raises no event and
				// does not mark the profile Modified.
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
			get { return _description; }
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

		/// <summary>
		/// A raw byte (0–255) with no range check here. Any validation comes from
		/// DataErrorInfoSupport and the metadata type.
		/// </summary>
		[DataMember]
		public byte SetupAuthorization
		{
			get { return _setupAuthorization; }
			set
			{
				if (_setupAuthorization != value)
				{
					_setupAuthorization = value;
					OnPropertyChanged("SetupAuthorization");
				}
			}
		}
		private byte _setupAuthorization;

		[DataMember]
		public byte ManagementAuthorization
		{
			get { return _managementAuthorization; }
			set
			{
				if (_managementAuthorization != value)
				{
					_managementAuthorization = value;
					OnPropertyChanged("ManagementAuthorization");
				}
			}
		}
		private byte _managementAuthorization;

		[DataMember]
		public byte SecurityAuthorization
		{
			get { return _securityAuthorization; }
			set
			{
				if (_securityAuthorization != value)
				{
					_securityAuthorization = value;
					OnPropertyChanged("SecurityAuthorization");
				}
			}
		}
		private byte _securityAuthorization;

		[DataMember]
		public bool IsSecurityGroupEditor
		{
			get { return _isSecurityGroupEditor; }
			set
			{
				if (_isSecurityGroupEditor != value)
				{
					_isSecurityGroupEditor = value;
					OnPropertyChanged("IsSecurityGroupEditor");
				}
			}
		}
		private bool _isSecurityGroupEditor;

		[DataMember]
		public System.Guid OwnerSiteUID
		{
			get { return _ownerSiteUID; }
			set
			{
				if (_ownerSiteUID != value)
				{
                    // The old key is recorded before it changes, so the tracker can report the
                    // original owner.
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    // Outside deserialization, a loaded Site whose UID disagrees with the new key
                    // is dropped, so the reference and the key never point at different sites.
                    // During deserialization the link is left as is.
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
		private System.Guid _ownerSiteUID;

		[DataMember]
		public bool IsAdmin
		{
			get { return _isAdmin; }
			set
			{
				if (_isAdmin != value)
				{
					_isAdmin = value;
					OnPropertyChanged("IsAdmin");
				}
			}
		}
		private bool _isAdmin;

		#endregion

		#region Navigation Properties

		/// <summary>
		/// Plain serialized flags. Nothing in this class sets or reads them.
		/// </summary>
		[DataMember]
		public bool Profiles_ScreensAuthorizationIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Profiles_ScreensAuthorization> Profiles_ScreensAuthorization
		{
			get
			{
				// The first read creates the collection and hooks the fixup handler, so items
				// added through the getter are linked immediately.
				if (_profiles_ScreensAuthorization == null)
				{
					_profiles_ScreensAuthorization = new TrackableCollection<Profiles_ScreensAuthorization>();
					_profiles_ScreensAuthorization.CollectionChanged += FixupProfiles_ScreensAuthorization;
				}
				return _profiles_ScreensAuthorization;
			}
			set
			{
				if (!ReferenceEquals(_profiles_ScreensAuthorization, value))
				{
					// Swapping the whole collection bypasses per-item fixup and change recording,
					// so it is refused while tracking is enabled.
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					// The old collection's handler and each old item's cascade subscription are
					// detached, and the new ones attached. The items themselves keep whatever
					// Profile reference they had, because no CollectionChanged event fires for
					// them.
					if (_profiles_ScreensAuthorization != null)
					{
						_profiles_ScreensAuthorization.CollectionChanged -= FixupProfiles_ScreensAuthorization;
						foreach (Profiles_ScreensAuthorization item in _profiles_ScreensAuthorization)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_profiles_ScreensAuthorization = value;
					if (_profiles_ScreensAuthorization != null)
					{
						_profiles_ScreensAuthorization.CollectionChanged += FixupProfiles_ScreensAuthorization;
						foreach (Profiles_ScreensAuthorization item in _profiles_ScreensAuthorization)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					OnNavigationPropertyChanged("Profiles_ScreensAuthorization");
				}
			}
		}
		private TrackableCollection<Profiles_ScreensAuthorization> _profiles_ScreensAuthorization;
        /// <summary>
        /// Static name strings that match the navigation property names used in change recording
        /// and notifications.
        /// </summary>
        public static readonly string Profiles_ScreensAuthorizationName = "Profiles_ScreensAuthorization";

		[DataMember]
		public bool DepartmentsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Department> Departments
		{
			get
			{
				if (_departments == null)
				{
					_departments = new TrackableCollection<Department>();
					_departments.CollectionChanged += FixupDepartments;
				}
				return _departments;
			}
			// Unlike the owned collections, Departments wires no cascade-delete subscriptions,
			// because removing a department only unlinks it.
			set
			{
				if (!ReferenceEquals(_departments, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_departments != null)
					{
						_departments.CollectionChanged -= FixupDepartments;
					}
					_departments = value;
					if (_departments != null)
					{
						_departments.CollectionChanged += FixupDepartments;
					}
					OnNavigationPropertyChanged("Departments");
				}
			}
		}
		private TrackableCollection<Department> _departments;
        public static readonly string DepartmentsName = "Departments";

		[DataMember]
		public bool Profiles_TemplatesAuthorizationsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Profiles_TemplatesAuthorizations> Profiles_TemplatesAuthorizations
		{
			get
			{
				if (_profiles_TemplatesAuthorizations == null)
				{
					_profiles_TemplatesAuthorizations = new TrackableCollection<Profiles_TemplatesAuthorizations>();
					_profiles_TemplatesAuthorizations.CollectionChanged += FixupProfiles_TemplatesAuthorizations;
				}
				return _profiles_TemplatesAuthorizations;
			}
			set
			{
				if (!ReferenceEquals(_profiles_TemplatesAuthorizations, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_profiles_TemplatesAuthorizations != null)
					{
						_profiles_TemplatesAuthorizations.CollectionChanged -= FixupProfiles_TemplatesAuthorizations;
						foreach (Profiles_TemplatesAuthorizations item in _profiles_TemplatesAuthorizations)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_profiles_TemplatesAuthorizations = value;
					if (_profiles_TemplatesAuthorizations != null)
					{
						_profiles_TemplatesAuthorizations.CollectionChanged += FixupProfiles_TemplatesAuthorizations;
						foreach (Profiles_TemplatesAuthorizations item in _profiles_TemplatesAuthorizations)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					OnNavigationPropertyChanged("Profiles_TemplatesAuthorizations");
				}
			}
		}
		private TrackableCollection<Profiles_TemplatesAuthorizations> _profiles_TemplatesAuthorizations;
        public static readonly string Profiles_TemplatesAuthorizationsName = "Profiles_TemplatesAuthorizations";

		[DataMember]
		public bool Profiles_SecurityGroupsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Profiles_SecurityGroups> Profiles_SecurityGroups
		{
			get
			{
				if (_profiles_SecurityGroups == null)
				{
					_profiles_SecurityGroups = new TrackableCollection<Profiles_SecurityGroups>();
					_profiles_SecurityGroups.CollectionChanged += FixupProfiles_SecurityGroups;
				}
				return _profiles_SecurityGroups;
			}
			set
			{
				if (!ReferenceEquals(_profiles_SecurityGroups, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_profiles_SecurityGroups != null)
					{
						_profiles_SecurityGroups.CollectionChanged -= FixupProfiles_SecurityGroups;
						foreach (Profiles_SecurityGroups item in _profiles_SecurityGroups)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_profiles_SecurityGroups = value;
					if (_profiles_SecurityGroups != null)
					{
						_profiles_SecurityGroups.CollectionChanged += FixupProfiles_SecurityGroups;
						foreach (Profiles_SecurityGroups item in _profiles_SecurityGroups)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					OnNavigationPropertyChanged("Profiles_SecurityGroups");
				}
			}
		}
		private TrackableCollection<Profiles_SecurityGroups> _profiles_SecurityGroups;
        public static readonly string Profiles_SecurityGroupsName = "Profiles_SecurityGroups";

		[DataMember]
		public bool UsersIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<User> Users
		{
			get
			{
				if (_users == null)
				{
					_users = new TrackableCollection<User>();
					_users.CollectionChanged += FixupUsers;
				}
				return _users;
			}
			// Users is wired like Departments, with no cascade-delete subscriptions, so deleting
			// the profile does not delete its users.
			set
			{
				if (!ReferenceEquals(_users, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_users != null)
					{
						_users.CollectionChanged -= FixupUsers;
					}
					_users = value;
					if (_users != null)
					{
						_users.CollectionChanged += FixupUsers;
					}
					OnNavigationPropertyChanged("Users");
				}
			}
		}
		private TrackableCollection<User> _users;
        public static readonly string UsersName = "Users";

		[DataMember]
		public bool Profiles_InputGroupsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Profiles_InputGroups> Profiles_InputGroups
		{
			get
			{
				if (_profiles_InputGroups == null)
				{
					_profiles_InputGroups = new TrackableCollection<Profiles_InputGroups>();
					_profiles_InputGroups.CollectionChanged += FixupProfiles_InputGroups;
				}
				return _profiles_InputGroups;
			}
			set
			{
				if (!ReferenceEquals(_profiles_InputGroups, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_profiles_InputGroups != null)
					{
						_profiles_InputGroups.CollectionChanged -= FixupProfiles_InputGroups;
						foreach (Profiles_InputGroups item in _profiles_InputGroups)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_profiles_InputGroups = value;
					if (_profiles_InputGroups != null)
					{
						_profiles_InputGroups.CollectionChanged += FixupProfiles_InputGroups;
						foreach (Profiles_InputGroups item in _profiles_InputGroups)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					OnNavigationPropertyChanged("Profiles_InputGroups");
				}
			}
		}
		private TrackableCollection<Profiles_InputGroups> _profiles_InputGroups;
        public static readonly string Profiles_InputGroupsName = "Profiles_InputGroups";

		[DataMember]
		public Site Site
		{
			get { return _site; }
			set
			{
				// The new reference is stored before FixupSite runs, because the fixup reads Site
				// for the new value and takes the old one as its argument.
				if (!ReferenceEquals(_site, value))
				{
					var previousValue = _site;
					_site = value;
					FixupSite(previousValue);
					OnNavigationPropertyChanged("Site");
				}
			}
		}
		private Site _site;
        public static readonly string SiteName = "Site";

		[DataMember]
		public bool Profiles_AccessGroupsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Profiles_AccessGroups> Profiles_AccessGroups
		{
			get
			{
				if (_profiles_AccessGroups == null)
				{
					_profiles_AccessGroups = new TrackableCollection<Profiles_AccessGroups>();
					_profiles_AccessGroups.CollectionChanged += FixupProfiles_AccessGroups;
				}
				return _profiles_AccessGroups;
			}
			set
			{
				if (!ReferenceEquals(_profiles_AccessGroups, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_profiles_AccessGroups != null)
					{
						_profiles_AccessGroups.CollectionChanged -= FixupProfiles_AccessGroups;
						foreach (Profiles_AccessGroups item in _profiles_AccessGroups)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_profiles_AccessGroups = value;
					if (_profiles_AccessGroups != null)
					{
						_profiles_AccessGroups.CollectionChanged += FixupProfiles_AccessGroups;
						foreach (Profiles_AccessGroups item in _profiles_AccessGroups)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					OnNavigationPropertyChanged("Profiles_AccessGroups");
				}
			}
		}
		private TrackableCollection<Profiles_AccessGroups> _profiles_AccessGroups;
        public static readonly string Profiles_AccessGroupsName = "Profiles_AccessGroups";

        #endregion

        #region Change Tracking

        /// <summary>
        /// Used by scalar setters only. Added and Deleted states are kept, so an unsaved profile
        /// stays Added and a deleted one is not revived; any other state becomes Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
		{
			if (ChangeTracker.State != ObjectState.Added && 
                ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Navigation changes notify listeners but leave the object state alone. Their bookkeeping
		/// lives in the fixup methods.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
		/// interface.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		private ObjectChangeTracker _changeTracker;

		/// <summary>
		/// Created lazily with this profile's state handler attached. The setter moves that
		/// subscription from the old tracker to the new one, so a replaced tracker stops reaching
		/// this profile.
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
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
				}
				_changeTracker = value;
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
			}
		}

		/// <summary>
		/// When the profile is about to become Deleted, every navigation is cleared. This runs the
		/// fixups, which unlink children and, for owned collections, mark them deleted.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// Meant to be subscribed to another entity's ObjectStateChanging, as this class does for
		/// its own children. When that entity turns Deleted, this profile is marked deleted too.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}

		/// <summary>
		/// True only between the two serialization callbacks below. Every fixup checks it and
		/// returns early, so a half-built graph is not rewired.
		/// </summary>
		protected bool IsDeserializing { get; private set; }

		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		/// <summary>
		/// Tracking is switched on after every deserialization, so later edits to a received
		/// profile are recorded.
		/// </summary>
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Detaches the profile from all related entities while keeping the foreign key values on
		/// both sides. The collection setters throw while tracking is enabled, so StopTracking runs
		/// first and StartTracking last.
		/// </summary>
		public virtual void Unit()
		{
			this.StopTracking();
			// Iterates over a ToList copy, so changes to the collection made while unlinking do
			// not break the loop.
			foreach (var profiles_ScreensAuthorization in this.Profiles_ScreensAuthorization.ToList())
			{
				if (profiles_ScreensAuthorization == null)
				{
					continue;
				}
				// The key is read before the reference is cleared and written back after, so the
				// child keeps its ProfileUID whatever clearing Profile does to it.
				var profileUID = profiles_ScreensAuthorization.ProfileUID;
				profiles_ScreensAuthorization.Profile = null;
				profiles_ScreensAuthorization.ProfileUID = profileUID;
			}
			// A fresh empty collection replaces the old one through the setter, which also unhooks
			// the old item cascade subscriptions.
			this.Profiles_ScreensAuthorization = new TrackableCollection<Profiles_ScreensAuthorization>();
			// Departments are dropped without touching each department's Profiles collection,
			// since replacing the collection fires no fixup.
			this.Departments = new TrackableCollection<Department>();
			foreach (var profiles_TemplatesAuthorizations in this.Profiles_TemplatesAuthorizations.ToList())
			{
				if (profiles_TemplatesAuthorizations == null)
				{
					continue;
				}
				var profileUID = profiles_TemplatesAuthorizations.ProfileUID;
				profiles_TemplatesAuthorizations.Profile = null;
				profiles_TemplatesAuthorizations.ProfileUID = profileUID;
			}
			this.Profiles_TemplatesAuthorizations = new TrackableCollection<Profiles_TemplatesAuthorizations>();
			foreach (var profiles_SecurityGroups in this.Profiles_SecurityGroups.ToList())
			{
				if (profiles_SecurityGroups == null)
				{
					continue;
				}
				var profileUID = profiles_SecurityGroups.ProfileUID;
				profiles_SecurityGroups.Profile = null;
				profiles_SecurityGroups.ProfileUID = profileUID;
			}
			this.Profiles_SecurityGroups = new TrackableCollection<Profiles_SecurityGroups>();
			foreach (var user in this.Users.ToList())
			{
				if (user == null)
				{
					continue;
				}
				var profileUID = user.ProfileUID;
				user.Profile = null;
				user.ProfileUID = profileUID;
			}
			this.Users = new TrackableCollection<User>();
			foreach (var profiles_InputGroups in this.Profiles_InputGroups.ToList())
			{
				if (profiles_InputGroups == null)
				{
					continue;
				}
				var profileUID = profiles_InputGroups.ProfileUID;
				profiles_InputGroups.Profile = null;
				profiles_InputGroups.ProfileUID = profileUID;
			}
			this.Profiles_InputGroups = new TrackableCollection<Profiles_InputGroups>();
			foreach (var profiles_AccessGroups in this.Profiles_AccessGroups.ToList())
			{
				if (profiles_AccessGroups == null)
				{
					continue;
				}
				var profileUID = profiles_AccessGroups.ProfileUID;
				profiles_AccessGroups.Profile = null;
				profiles_AccessGroups.ProfileUID = profileUID;
			}
			this.Profiles_AccessGroups = new TrackableCollection<Profiles_AccessGroups>();
			// The site key is taken from the loaded Site when there is one. Setting Site to null
			// and then restoring OwnerSiteUID keeps the key even though the reference is gone.
			var site_UID = (this.Site != null) 
                             ? Site.UID
                             : this.OwnerSiteUID;
			this.Site = null;
			this.OwnerSiteUID = site_UID;
			this.StartTracking();
		}

		/// <summary>
		/// Copies only the scalar fields into a new Profile with the same UID. Navigation
		/// collections, RelatedUIDs and the tracker state are not copied, and AcceptChanges is
		/// called on the copy before it is returned.
		/// </summary>
		public virtual object Clone()
		{
			var item = new Profile();

			item.UID = this.UID;
			item.Name = this.Name;
			item.Description = this.Description;
			item.SetupAuthorization = this.SetupAuthorization;
			item.ManagementAuthorization = this.ManagementAuthorization;
			item.SecurityAuthorization = this.SecurityAuthorization;
			item.IsSecurityGroupEditor = this.IsSecurityGroupEditor;
			item.OwnerSiteUID = this.OwnerSiteUID;
			item.IsAdmin = this.IsAdmin;

			item.AcceptChanges();
			return item;
		}

		/// <summary>
		/// Collections are cleared in place rather than replaced, so this works while tracking is
		/// on. Setting Site to null runs FixupSite, which removes the profile from the site's
		/// Profiles.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			this.Profiles_ScreensAuthorization.Clear();
			this.Departments.Clear();
			this.Profiles_TemplatesAuthorizations.Clear();
			this.Profiles_SecurityGroups.Clear();
			this.Users.Clear();
			this.Profiles_InputGroups.Clear();
			this.Site = null;
			this.Profiles_AccessGroups.Clear();
		}

		#endregion

		#region Parent

		/// <summary>
		/// Keeps the site side and the key in step with the Site reference, and records the
		/// original Site for change tracking.
		/// </summary>
		private void FixupSite(Site previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			// The profile leaves the previous site's Profiles only if it is still listed there,
			// which also covers the case where the site side already removed it.
			if (previousValue != null && previousValue.Profiles.Contains(this))
			{
				previousValue.Profiles.Remove(this);
			}

			if (Site != null)
			{
				// The Contains check stops a second entry when the site's own collection already
				// holds the profile.
				if (!Site.Profiles.Contains(this))
				{
					Site.Profiles.Add(this);
				}
				// The key follows the attached site. When Site becomes null, the key is left
				// unchanged.
				OwnerSiteUID = Site.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Returning to the recorded original cancels the record. For example, if Site
				// starts as A and there is no "Site" entry, setting it to B records A; setting it
				// back to A finds the entry equal to the current Site and removes it.
				if (ChangeTracker.OriginalValues.ContainsKey("Site") && (ChangeTracker.OriginalValues["Site"] == Site))
				{
					ChangeTracker.OriginalValues.Remove("Site");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Site", previousValue);
				}
				// A newly attached site is brought under tracking, so its side of the link is
				// recorded too.
				if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
				{
					Site.StartTracking();
				}
			}
		}

        /// <summary>
        /// Each added item is pointed at this profile and subscribed for cascade delete. Under
        /// tracking, it is also started and recorded as an addition. Each removed item is unlinked,
        /// recorded and marked deleted unless it was only Added.
        /// </summary>
        private void FixupProfiles_ScreensAuthorization(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Profiles_ScreensAuthorization item in e.NewItems)
				{
					item.Profile = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Profiles_ScreensAuthorization", item);
					}
					// The cascade subscription is made whether or not tracking is enabled. Removal
					// drops it again, so each item keeps at most the subscription this handler
					// adds.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Profiles_ScreensAuthorization item in e.OldItems)
				{
					// An item already moved to another profile keeps that link; only a reference
					// to this profile is cleared.
					if (ReferenceEquals(item.Profile, this))
					{
						item.Profile = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_ScreensAuthorization", item);
						// An item still in the Added state is just detached. Any other state is
						// marked deleted, so removing an owned child from this collection deletes
						// it.
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

        /// <summary>
        /// Departments form a two-way link: each side's collection is kept in step with the other.
        /// The Contains checks stop duplicate entries when the other side's fixup has already added
        /// or removed this profile. Removal only unlinks and never deletes a department.
        /// </summary>
        private void FixupDepartments(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Department item in e.NewItems)
				{
					if (!item.Profiles.Contains(this))
					{
						item.Profiles.Add(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Departments", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (Department item in e.OldItems)
				{
					if (item.Profiles.Contains(this))
					{
						item.Profiles.Remove(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Departments", item);
					}
				}
			}
		}

        /// <summary>
        /// Same pattern as the screens handler: added items are linked and subscribed for cascade
        /// delete, and removed items are unlinked and, unless Added, marked deleted.
        /// </summary>
        private void FixupProfiles_TemplatesAuthorizations(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Profiles_TemplatesAuthorizations item in e.NewItems)
				{
					item.Profile = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Profiles_TemplatesAuthorizations", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Profiles_TemplatesAuthorizations item in e.OldItems)
				{
					if (ReferenceEquals(item.Profile, this))
					{
						item.Profile = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_TemplatesAuthorizations", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

        /// <summary>
        /// Same owned-child pattern. Removing a security-group link from a tracked profile deletes
        /// that link entity.
        /// </summary>
        private void FixupProfiles_SecurityGroups(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Profiles_SecurityGroups item in e.NewItems)
				{
					item.Profile = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Profiles_SecurityGroups", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Profiles_SecurityGroups item in e.OldItems)
				{
					if (ReferenceEquals(item.Profile, this))
					{
						item.Profile = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_SecurityGroups", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

        /// <summary>
        /// Users are linked by setting their Profile, but they are neither cascade-deleted nor
        /// marked deleted on removal. Taking a user out of this collection only clears the user's
        /// reference to this profile.
        /// </summary>
        private void FixupUsers(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (User item in e.NewItems)
				{
					item.Profile = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Users", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (User item in e.OldItems)
				{
					if (ReferenceEquals(item.Profile, this))
					{
						item.Profile = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Users", item);
					}
				}
			}
		}

        /// <summary>
        /// Same owned-child pattern: removal deletes the input-group link unless it was only Added.
        /// </summary>
        private void FixupProfiles_InputGroups(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Profiles_InputGroups item in e.NewItems)
				{
					item.Profile = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Profiles_InputGroups", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Profiles_InputGroups item in e.OldItems)
				{
					if (ReferenceEquals(item.Profile, this))
					{
						item.Profile = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_InputGroups", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

        /// <summary>
        /// Same owned-child pattern as the other cascade collections. A removed access-group link
        /// loses its cascade subscription and, when tracked and not Added, is marked deleted.
        /// </summary>
        private void FixupProfiles_AccessGroups(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Profiles_AccessGroups item in e.NewItems)
				{
					item.Profile = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Profiles_AccessGroups", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Profiles_AccessGroups item in e.OldItems)
				{
					if (ReferenceEquals(item.Profile, this))
					{
						item.Profile = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_AccessGroups", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

        #endregion
    }
}
