/*
 * Defines a self-tracking user entity: scalar setters report changes and mark the entity Modified
 * through an ObjectChangeTracker, while navigation properties keep both ends of each relationship
 * in step. Setting a reference such as Profile runs a fixup that moves this user between the old
 * and new target's Users collections and copies the target's UID into the matching key property.
 * Setting a key that no longer matches the loaded reference drops that reference. Collection
 * properties listen to their own CollectionChanged events, so adds and removals set or clear each
 * item's link back to this user and are recorded with the tracker. While the entity is being
 * deserialized every fixup is skipped, and tracking is switched on once deserialization completes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;

namespace RALNONO.Common.Entities
{
	/// <summary>
	/// Data-service access is keyed on UID, and the KnownType list names the related entity types
	/// that can appear in navigation properties. IsReference makes the data contract serializer
	/// preserve object identity, which the two-way links between users and their sites, profiles
	/// and other entities need in order to serialize without endless nesting.
	/// </summary>
	[System.ComponentModel.DataAnnotations.MetadataType(typeof(UserMetadata))]
	[EntitySet("Users")]
	[DataServiceKey("UID")]
	[DataContract(IsReference = true)]
	[KnownType(typeof(CardholderPersonalDetail))]
	[KnownType(typeof(InputGroup))]
	[KnownType(typeof(Profile))]
	[KnownType(typeof(Visit))]
	[KnownType(typeof(Site))]
	[KnownType(typeof(Users_Passwords))]
	public class User : IEntityWithNameAndUID, IEntityWithName, IEntityWithUID, IEntity, IUniqueEntity, INotifyPropertyChanged, IDataErrorInfo, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
	{
		/// <summary>
		/// Gives the user a fresh random UID. It attaches the handler that re-raises Name and
		/// starts OwnerSiteUID at the multi-site root site; no Site is loaded yet, so that setter
		/// has no reference to drop.
		/// </summary>
		public User()
		{
			UID = Guid.NewGuid();
			RaiseNameOnUserNameChanged();
			OwnerSiteUID = Collective.Constants.Guids.MultiSiteRootSiteUID;
		}

		/// <summary>
		/// Works like the parameterless constructor but keeps a UID supplied by the caller instead
		/// of generating one.
		/// </summary>
		public User(Guid uid)
		{
			UID = uid;
			RaiseNameOnUserNameChanged();
			OwnerSiteUID = Collective.Constants.Guids.MultiSiteRootSiteUID;
		}

		/// <summary>
		/// Parses the fixed GUID text on every access, so each call returns an equal Guid value.
		/// </summary>
		public static Guid AdminUser => Guid.Parse("11111111-1111-1111-1111-111111111111");

		/// <summary>
		/// Created on first use by the DataErrorInfoSupport property and reused afterwards; Error
		/// and the column indexer both read from this one instance.
		/// </summary>
		private DataErrorInfoSupport _dataErrorInfoSupport;

		/// <summary>
		/// returns a DataErrorInfoSupport object to use in implementing IDataErrorInfo methods.
		/// </summary>
		public DataErrorInfoSupport DataErrorInfoSupport
		{
			get
			{
				if (_dataErrorInfoSupport == null)
				{
					_dataErrorInfoSupport = new DataErrorInfoSupport(this);
				}
				return _dataErrorInfoSupport;
			}
		}

		///<summary>
		///Returns whatever will be shown in the Error Tool Tip
		///</summary>
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string Error => DataErrorInfoSupport.Error;

		/// <summary>
		/// returns UserName property
		/// </summary>
		public string Name => UserName;

		/// <summary>
		/// returns a sorted (by SiteName) list of sub sites (not the root site)
		/// </summary>
		public List<Site> SubSites => Sites.Where(p => p.UID != Collective.Constants.Guids.MultiSiteRootSiteUID).OrderBy(s => s.Name).ToList();

		/// <summary>
		/// returns a sorted (by SiteName) list of sites
		/// </summary>
		public List<Site> SortedSites => Sites.OrderBy(s => s.Name).ToList();

		/// <summary>
		/// Implements the per-column lookup of IDataErrorInfo by asking the shared
		/// DataErrorInfoSupport for the message for columnName.
		/// </summary>
		public string this[string columnName] => DataErrorInfoSupport[columnName];

		public Guid GetUID()
		{
			return UID;
		}

		/// <summary>
		/// Serialized with the entity and starts as an empty collection, so callers can add to it
		/// without creating it first.
		/// </summary>
		[DataMember]
		public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

		/// <summary>
		/// raises Name OnUserNameChanged
		/// </summary>
		private void RaiseNameOnUserNameChanged()
		{
			((INotifyPropertyChanged)this).PropertyChanged += (o, p) =>
			{
				// Name is computed from UserName, so every UserName change is echoed as a Name
				// change to refresh bindings on Name. The echo passes through OnPropertyChanged
				// again, but the state was already set by the UserName change.
				if (p.PropertyName == nameof(UserName))
					OnPropertyChanged(nameof(Name));
			};
		}

		public override string ToString()
		{
			return string.Format($"Name:{Name} Key:{UID}");
		}

		/// <summary>
		/// Use this procedure to refresh the IsSuperUser. We need this because we don't save this field on the server. This field is set during the authentication processing on the server.
		/// </summary>
		public void RefreshIsSuperUser()
		{
			// Raises a notification for IsSuperUser without changing the stored value. Because it
			// goes through OnPropertyChanged, it also sets the tracker state to Modified unless
			// the user is Added or Deleted.
			OnPropertyChanged("IsSuperUser");
		}

		[DataMember]
		public Guid UID
		{
			get { return _uID; }
			set
			{
				if (_uID != value)
				{
					// Key guard: once tracking is on, UID may change only while the entity is
					// Added, so a tracked Unchanged or Modified user throws instead of changing
					// identity.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException($"The property '{nameof(UID)}' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_uID = value;
					OnPropertyChanged(nameof(UID));
				}
			}
		}
		private Guid _uID;

		[DataMember]
		public string UserName
		{
			get { return _userName; }
			set
			{
				// Every scalar setter follows this pattern: only a real change stores the value
				// and calls OnPropertyChanged, so assigning the same value raises no event and
				// leaves the tracker state alone.
				if (_userName != value)
				{
					_userName = value;
					OnPropertyChanged(nameof(UserName));
				}
			}
		}
		private string _userName;

		[DataMember]
		public string Password
		{
			get { return _password; }
			set
			{
				if (_password != value)
				{
					_password = value;
					OnPropertyChanged(nameof(Password));
				}
			}
		}
		private string _password;

		[DataMember]
		public Guid ProfileUID
		{
			get { return _profileUID; }
			set
			{
				if (_profileUID != value)
				{
					// The old key is recorded before anything changes. Outside deserialization, a
					// loaded Profile whose UID differs from the new key is set to null, which runs
					// FixupProfile and removes this user from that profile's Users. After this
					// setter, a loaded Profile and ProfileUID no longer disagree.
					ChangeTracker.RecordOriginalValue(nameof(this.ProfileUID), _profileUID);
					// While deserializing, the reference and the key are being filled
					// independently, so the reference is left as it is.
					if (!IsDeserializing)
					{
						if (Profile != null && Profile.UID != value)
						{
							Profile = null;
						}
					}
					_profileUID = value;
					OnPropertyChanged(nameof(ProfileUID));
				}
			}
		}
		private Guid _profileUID;

		[DataMember]
		public Guid CardholderUID
		{
			get { return _cardholderUID; }
			set
			{
				if (_cardholderUID != value)
				{
					// Follows the same steps as ProfileUID: record the old key, then drop a loaded
					// CardholderPersonalDetail whose UID no longer matches the new value.
					ChangeTracker.RecordOriginalValue(nameof(this.CardholderUID), _cardholderUID);
					if (!IsDeserializing)
					{
						if (CardholderPersonalDetail != null && CardholderPersonalDetail.UID != value)
						{
							CardholderPersonalDetail = null;
						}
					}
					_cardholderUID = value;
					OnPropertyChanged(nameof(CardholderUID));
				}
			}
		}
		private Guid _cardholderUID;

		[DataMember]
		public string Email
		{
			get { return _email; }
			set
			{
				if (_email != value)
				{
					_email = value;
					OnPropertyChanged(nameof(Email));
				}
			}
		}
		private string _email;

		[DataMember]
		public string CultureName
		{
			get { return _cultureName; }
			set
			{
				if (_cultureName != value)
				{
					_cultureName = value;
					OnPropertyChanged(nameof(CultureName));
				}
			}
		}
		private string _cultureName;

		[DataMember]
		public byte LastRecentlyUsedCategory
		{
			get { return _lastRecentlyUsedCategory; }
			set
			{
				if (_lastRecentlyUsedCategory != value)
				{
					_lastRecentlyUsedCategory = value;
					OnPropertyChanged(nameof(LastRecentlyUsedCategory));
				}
			}
		}
		private byte _lastRecentlyUsedCategory;

		[DataMember]
		public Guid? LastMapUID
		{
			get { return _lastMapUID; }
			set
			{
				if (_lastMapUID != value)
				{
					_lastMapUID = value;
					OnPropertyChanged(nameof(LastMapUID));
				}
			}
		}
		private Guid? _lastMapUID;

		[DataMember]
		public decimal? LastMapZoom
		{
			get { return _lastMapZoom; }
			set
			{
				if (_lastMapZoom != value)
				{
					_lastMapZoom = value;
					OnPropertyChanged(nameof(LastMapZoom));
				}
			}
		}
		private decimal? _lastMapZoom;

		[DataMember]
		public short? LastMapTop
		{
			get { return _lastMapTop; }
			set
			{
				if (_lastMapTop != value)
				{
					_lastMapTop = value;
					OnPropertyChanged(nameof(LastMapTop));
				}
			}
		}
		private short? _lastMapTop;

		[DataMember]
		public short? LastMapLeft
		{
			get { return _lastMapLeft; }
			set
			{
				if (_lastMapLeft != value)
				{
					_lastMapLeft = value;
					OnPropertyChanged(nameof(LastMapLeft));
				}
			}
		}
		private short? _lastMapLeft;

		[DataMember]
		public bool EnableApi
		{
			get { return _enableApi; }
			set
			{
				if (_enableApi != value)
				{
					_enableApi = value;
					OnPropertyChanged(nameof(EnableApi));
				}
			}
		}
		private bool _enableApi;

		[DataMember]
		public Guid ApiKey
		{
			get { return _apiKey; }
			set
			{
				if (_apiKey != value)
				{
					_apiKey = value;
					OnPropertyChanged(nameof(ApiKey));
				}
			}
		}
		private Guid _apiKey;

		[DataMember]
		public string SerializedLayout
		{
			get { return _serializedLayout; }
			set
			{
				if (_serializedLayout != value)
				{
					_serializedLayout = value;
					OnPropertyChanged(nameof(SerializedLayout));
				}
			}
		}
		private string _serializedLayout;

		[DataMember]
		public bool IsLoadLayoutOnLogin
		{
			get { return _isLoadLayoutOnLogin; }
			set
			{
				if (_isLoadLayoutOnLogin != value)
				{
					_isLoadLayoutOnLogin = value;
					OnPropertyChanged(nameof(IsLoadLayoutOnLogin));
				}
			}
		}
		private bool _isLoadLayoutOnLogin;

		[DataMember]
		public bool IsSuperUser
		{
			get { return _isSuperUser; }
			set
			{
				if (_isSuperUser != value)
				{
					_isSuperUser = value;
					OnPropertyChanged(nameof(IsSuperUser));
				}
			}
		}
		private bool _isSuperUser;

		[DataMember]
		public Guid OwnerSiteUID
		{
			get { return _ownerSiteUID; }
			set
			{
				if (_ownerSiteUID != value)
				{
					// Follows the same steps as ProfileUID for the owning Site. Note that the
					// constructors pass through here when they set the root site.
					ChangeTracker.RecordOriginalValue(nameof(this.OwnerSiteUID), _ownerSiteUID);
					if (!IsDeserializing)
					{
						if (Site != null && Site.UID != value)
						{
							Site = null;
						}
					}
					_ownerSiteUID = value;
					OnPropertyChanged(nameof(OwnerSiteUID));
				}
			}
		}
		private Guid _ownerSiteUID;

		[DataMember]
		public bool ShouldPasswordBeReplaced
		{
			get { return _shouldPasswordBeReplaced; }
			set
			{
				if (_shouldPasswordBeReplaced != value)
				{
					_shouldPasswordBeReplaced = value;
					OnPropertyChanged(nameof(ShouldPasswordBeReplaced));
				}
			}
		}
		private bool _shouldPasswordBeReplaced;

		[DataMember]
		public DateTime? PasswordLastUpdate
		{
			get { return _passwordLastUpdate; }
			set
			{
				if (_passwordLastUpdate != value)
				{
					_passwordLastUpdate = value;
					OnPropertyChanged(nameof(PasswordLastUpdate));
				}
			}
		}
		private DateTime? _passwordLastUpdate;

		[DataMember]
		public string Sid
		{
			get { return _sid; }
			set
			{
				if (_sid != value)
				{
					_sid = value;
					OnPropertyChanged(nameof(Sid));
				}
			}
		}
		private string _sid;

		[DataMember]
		public string AD_Username
		{
			get { return _aD_Username; }
			set
			{
				if (_aD_Username != value)
				{
					_aD_Username = value;
					OnPropertyChanged(nameof(AD_Username));
				}
			}
		}
		private string _aD_Username;

		[DataMember]
		public string AD_Password
		{
			get { return _aD_Password; }
			set
			{
				if (_aD_Password != value)
				{
					_aD_Password = value;
					OnPropertyChanged(nameof(AD_Password));
				}
			}
		}
		private string _aD_Password;

		[DataMember]
		public CardholderPersonalDetail CardholderPersonalDetail
		{
			get { return _cardholderPersonalDetail; }
			set
			{
				// Reference setters compare by identity, so assigning a different object that has
				// the same UID still runs the fixup. The previous value is captured before the
				// field changes because FixupCardholderPersonalDetail needs it to detach this user
				// from the old side.
				if (!ReferenceEquals(_cardholderPersonalDetail, value))
				{
					var previousValue = _cardholderPersonalDetail;
					_cardholderPersonalDetail = value;
					FixupCardholderPersonalDetail(previousValue);
					// Navigation changes notify listeners through OnNavigationPropertyChanged,
					// which leaves the tracker state unchanged. The change shows up instead
					// through the key property and the original value the fixup records.
					OnNavigationPropertyChanged(nameof(CardholderPersonalDetail));
				}
			}
		}
		private CardholderPersonalDetail _cardholderPersonalDetail;

		[DataMember]
		public bool InputGroupsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<InputGroup> InputGroups
		{
			get
			{
				// Each collection is created on first read and subscribed to its fixup right away,
				// so an item added through the getter gets its link back to this user.
				if (_inputGroups == null)
				{
					_inputGroups = new TrackableCollection<InputGroup>();
					_inputGroups.CollectionChanged += FixupInputGroups;
				}
				return _inputGroups;
			}
			set
			{
				if (!ReferenceEquals(_inputGroups, value))
				{
					// Replacing a whole collection is refused while tracking is on, because items
					// that arrive this way raise no per-item add or remove events for the fixup to
					// record. Unit replaces collections only between StopTracking and
					// StartTracking.
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					// The old collection is unsubscribed so its later changes no longer run fixups
					// against this user. Items already in the old or new collection are not fixed
					// up here, because fixups run only from CollectionChanged events.
					if (_inputGroups != null)
					{
						_inputGroups.CollectionChanged -= FixupInputGroups;
					}
					_inputGroups = value;
					if (_inputGroups != null)
					{
						_inputGroups.CollectionChanged += FixupInputGroups;
					}
					OnNavigationPropertyChanged(nameof(InputGroups));
				}
			}
		}
		private TrackableCollection<InputGroup> _inputGroups;

		[DataMember]
		public Profile Profile
		{
			get { return _profile; }
			set
			{
				if (!ReferenceEquals(_profile, value))
				{
					var previousValue = _profile;
					_profile = value;
					FixupProfile(previousValue);
					OnNavigationPropertyChanged(nameof(Profile));
				}
			}
		}
		private Profile _profile;

		[DataMember]
		public bool VisitsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Visit> Visits
		{
			get
			{
				if (_visits == null)
				{
					_visits = new TrackableCollection<Visit>();
					_visits.CollectionChanged += FixupVisits;
				}
				return _visits;
			}
			set
			{
				if (!ReferenceEquals(_visits, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_visits != null)
					{
						_visits.CollectionChanged -= FixupVisits;
					}
					_visits = value;
					if (_visits != null)
					{
						_visits.CollectionChanged += FixupVisits;
					}
					OnNavigationPropertyChanged(nameof(Visits));
				}
			}
		}
		private TrackableCollection<Visit> _visits;

		[DataMember]
		public Site Site
		{
			get { return _site; }
			set
			{
				if (!ReferenceEquals(_site, value))
				{
					var previousValue = _site;
					_site = value;
					FixupSite(previousValue);
					OnNavigationPropertyChanged(nameof(Site));
				}
			}
		}
		private Site _site;

		[DataMember]
		public bool SitesIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Site> Sites
		{
			get
			{
				if (_sites == null)
				{
					_sites = new TrackableCollection<Site>();
					_sites.CollectionChanged += FixupSites;
				}
				return _sites;
			}
			set
			{
				if (!ReferenceEquals(_sites, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_sites != null)
					{
						_sites.CollectionChanged -= FixupSites;
					}
					_sites = value;
					if (_sites != null)
					{
						_sites.CollectionChanged += FixupSites;
					}
					OnNavigationPropertyChanged(nameof(Sites));
				}
			}
		}
		private TrackableCollection<Site> _sites;

		[DataMember]
		public bool Users_PasswordsIsLoaded { get; set; }

		[DataMember]
		public TrackableCollection<Users_Passwords> Users_Passwords
		{
			get
			{
				if (_users_Passwords == null)
				{
					_users_Passwords = new TrackableCollection<Users_Passwords>();
					_users_Passwords.CollectionChanged += FixupUsers_Passwords;
				}
				return _users_Passwords;
			}
			set
			{
				if (!ReferenceEquals(_users_Passwords, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}

					if (_users_Passwords != null)
					{
						_users_Passwords.CollectionChanged -= FixupUsers_Passwords;
						// Unlike the other collections, each password entry is also wired to this
						// user's tracker. Entries in the old collection stop listening for a
						// cascade delete and entries in the new one start, so a cascade delete
						// follows whichever collection is current.
						foreach (var item in _users_Passwords)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_users_Passwords = value;
					if (_users_Passwords != null)
					{
						_users_Passwords.CollectionChanged += FixupUsers_Passwords;
						foreach (var item in _users_Passwords)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					OnNavigationPropertyChanged(nameof(Users_Passwords));
				}
			}
		}
		private TrackableCollection<Users_Passwords> _users_Passwords;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// A scalar change on an entity in any other state makes it Modified. Added and Deleted
			// are kept, so a new user is not moved to Modified and a deleted one is not brought
			// back. The event fires after the state update, so handlers see the new state.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			_propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			_propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The event is implemented explicitly, so subscribers must cast to INotifyPropertyChanged,
		/// as RaiseNameOnUserNameChanged does. Handlers are stored in the private event that both
		/// change methods invoke.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;

		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Created on first access and subscribed to HandleObjectStateChanging, so even a
				// user whose tracker was never set reacts to being marked Deleted.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// Swapping trackers moves the deletion handler from the old tracker to the new
				// one, so only the current tracker can clear this user's links.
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
		private ObjectChangeTracker _changeTracker;


		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// Only a move to Deleted matters here. Every other state change leaves the navigation
			// properties untouched.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				// Runs when a tracker this user has subscribed to moves to Deleted, and marks this
				// user Deleted along with it. Code in this class never subscribes this method.
				this.MarkAsDeleted();
			}
		}

		/// <summary>
		/// True between OnDeserializingMethod and OnDeserializedMethod. While it is set, the key
		/// setters keep loaded references and every fixup returns at once, so the serializer can
		/// fill both ends of a relationship without the two ends rewriting each other.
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
			IsDeserializing = false;
			// Every deserialized user leaves this step with tracking on. From then on the UID key
			// guard and the collection-replacement guard apply.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		/// <summary>
		/// Navigation property names as strings. Their values equal the nameof results that the
		/// fixups use when recording with the tracker.
		/// </summary>
		public static readonly string CardholderPersonalDetailName = "CardholderPersonalDetail";
		public static readonly string InputGroupsName = "InputGroups";
		public static readonly string ProfileName = "Profile";
		public static readonly string VisitsName = "Visits";
		public static readonly string SiteName = "Site";
		public static readonly string SitesName = "Sites";
		public static readonly string Users_PasswordsName = "Users_Passwords";

		/// <summary>
		/// Detaches this user from its object graph while keeping its keys. Tracking is stopped
		/// first. Each child's link back to this user is cleared, but the child's own key to this
		/// user is written back. Collections are replaced with empty ones, and each reference is
		/// dropped after its UID is saved (taken from the loaded object if there is one, otherwise
		/// from the key property). Tracking is restarted at the end.
		/// </summary>
		public virtual void Unit()
		{
			this.StopTracking();

			// The loop runs over a copy, so enumeration stays valid even if clearing t.User
			// changes InputGroups.
			foreach (var t in InputGroups.ToList())
			{
				if (t == null) continue;
				// The key is saved before the reference is cleared and written back after, so the
				// child still points at this user by key even if clearing User changes it.
				var manualActionUserUID = t.ManualActionUserUID;
				t.User = null;
				t.ManualActionUserUID = manualActionUserUID;
			}
			InputGroups = new TrackableCollection<InputGroup>();
			foreach (var t in Visits.ToList())
			{
				if (t == null) continue;
				var loggedInUserUID = t.LoggedInUserUID;
				t.User = null;
				t.LoggedInUserUID = loggedInUserUID;
			}
			Visits = new TrackableCollection<Visit>();
			// Sites is replaced without the save-and-restore step. The old collection raises no
			// CollectionChanged when it is swapped out, so the sites themselves are not touched
			// here.
			Sites = new TrackableCollection<Site>();
			foreach (var t in Users_Passwords.ToList())
			{
				if (t == null) continue;
				var userUID = t.UserUID;
				t.User = null;
				t.UserUID = userUID;
			}
			Users_Passwords = new TrackableCollection<Users_Passwords>();

			// The loaded Profile's UID is preferred over ProfileUID. Writing the saved value back
			// after clearing the reference keeps the key even if the clear changed it. The
			// cardholder and site blocks below repeat this.
			var profileUID = Profile == null ? ProfileUID : Profile.UID;
			Profile = null;
			ProfileUID = profileUID;

			var cardholderUID = CardholderPersonalDetail == null ? CardholderUID : CardholderPersonalDetail.UID;
			CardholderPersonalDetail = null;
			CardholderUID = cardholderUID;

			var ownerSiteUID = Site == null ? OwnerSiteUID : Site.UID;
			Site = null;
			OwnerSiteUID = ownerSiteUID;

			this.StartTracking();
		}

		/// <summary>
		/// Copies every scalar property, including UID and the key properties, but none of the
		/// navigation references or collections and not RelatedUIDs. AcceptChanges is then called
		/// on the copy after all the assignments.
		/// </summary>
		public virtual object Clone()
		{
			var newUser = new User();
			newUser.UID = UID;
			newUser.UserName = UserName;
			newUser.Password = Password;
			newUser.ProfileUID = ProfileUID;
			newUser.CardholderUID = CardholderUID;
			newUser.Email = Email;
			newUser.CultureName = CultureName;
			newUser.LastRecentlyUsedCategory = LastRecentlyUsedCategory;
			newUser.LastMapUID = LastMapUID;
			newUser.LastMapZoom = LastMapZoom;
			newUser.LastMapTop = LastMapTop;
			newUser.LastMapLeft = LastMapLeft;
			newUser.EnableApi = EnableApi;
			newUser.ApiKey = ApiKey;
			newUser.SerializedLayout = SerializedLayout;
			newUser.IsLoadLayoutOnLogin = IsLoadLayoutOnLogin;
			newUser.IsSuperUser = IsSuperUser;
			newUser.OwnerSiteUID = OwnerSiteUID;
			newUser.ShouldPasswordBeReplaced = ShouldPasswordBeReplaced;
			newUser.PasswordLastUpdate = PasswordLastUpdate;
			newUser.Sid = Sid;
			newUser.AD_Username = AD_Username;
			newUser.AD_Password = AD_Password;

			newUser.AcceptChanges();

			return newUser;
		}

		protected virtual void ClearNavigationProperties()
		{
			// Runs when this user moves to Deleted. Setting a reference to null runs its fixup,
			// which removes this user from the old cardholder detail's, profile's and site's Users
			// collections. The collections are emptied through Clear.
			CardholderPersonalDetail = null;
			InputGroups.Clear();
			Profile = null;
			Visits.Clear();
			Site = null;
			Sites.Clear();
			Users_Passwords.Clear();
		}

		/// <summary>
		/// Keeps the other side in step after CardholderPersonalDetail changes. This user leaves
		/// the old detail's Users, joins the new one's Users if not already there, and
		/// CardholderUID takes the new UID; that key setter sees a matching reference and keeps it.
		/// With tracking on, returning to the value already recorded as original removes the
		/// record, and any other change records previousValue. Example: changing A to B records A;
		/// changing B back to A finds A recorded and removes it, so the reference counts as
		/// unchanged.
		/// </summary>
		private void FixupCardholderPersonalDetail(CardholderPersonalDetail previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.Users.Contains(this))
			{
				previousValue.Users.Remove(this);
			}

			if (CardholderPersonalDetail != null)
			{
				if (!CardholderPersonalDetail.Users.Contains(this))
				{
					CardholderPersonalDetail.Users.Add(this);
				}
				CardholderUID = CardholderPersonalDetail.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey(nameof(this.CardholderPersonalDetail))
					&& ChangeTracker.OriginalValues[nameof(this.CardholderPersonalDetail)] == CardholderPersonalDetail)
				{
					ChangeTracker.OriginalValues.Remove(nameof(this.CardholderPersonalDetail));
				}
				else
				{
					ChangeTracker.RecordOriginalValue(nameof(this.CardholderPersonalDetail), previousValue);
				}
				// A newly attached detail that is not yet tracked starts tracking, so its own
				// later changes are recorded too.
				if (CardholderPersonalDetail != null && !CardholderPersonalDetail.ChangeTracker.ChangeTrackingEnabled)
				{
					CardholderPersonalDetail.StartTracking();
				}
			}
		}

		/// <summary>
		/// Performs the same steps as FixupCardholderPersonalDetail, applied to Profile and
		/// ProfileUID.
		/// </summary>
		private void FixupProfile(Profile previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.Users.Contains(this))
			{
				previousValue.Users.Remove(this);
			}

			if (Profile != null)
			{
				if (!Profile.Users.Contains(this))
				{
					Profile.Users.Add(this);
				}
				ProfileUID = Profile.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey(nameof(this.Profile))
					&& ChangeTracker.OriginalValues[nameof(this.Profile)] == Profile)
				{
					ChangeTracker.OriginalValues.Remove(nameof(this.Profile));
				}
				else
				{
					ChangeTracker.RecordOriginalValue(nameof(this.Profile), previousValue);
				}
				if (Profile != null && !Profile.ChangeTracker.ChangeTrackingEnabled)
				{
					Profile.StartTracking();
				}
			}
		}

		/// <summary>
		/// Performs the same steps as FixupCardholderPersonalDetail, applied to the owning Site and
		/// OwnerSiteUID. The site's Users collection is used here; the Sites collection links
		/// through Users1 instead.
		/// </summary>
		private void FixupSite(Site previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.Users.Contains(this))
			{
				previousValue.Users.Remove(this);
			}

			if (Site != null)
			{
				if (!Site.Users.Contains(this))
				{
					Site.Users.Add(this);
				}
				OwnerSiteUID = Site.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey(nameof(this.Site))
					&& ChangeTracker.OriginalValues[nameof(this.Site)] == Site)
				{
					ChangeTracker.OriginalValues.Remove(nameof(this.Site));
				}
				else
				{
					ChangeTracker.RecordOriginalValue(nameof(this.Site), previousValue);
				}
				if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
				{
					Site.StartTracking();
				}
			}
		}

		/// <summary>
		/// Runs on every change to InputGroups. Each added group is pointed at this user and, with
		/// tracking on, starts tracking and is recorded as an addition. A removed group loses its
		/// User only if it still points here, so a group already moved to another user is left
		/// alone. An event with neither item list changes nothing.
		/// </summary>
		private void FixupInputGroups(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (InputGroup item in e.NewItems)
				{
					item.User = this;

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
						ChangeTracker.RecordAdditionToCollectionProperties(nameof(InputGroups), item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (InputGroup item in e.OldItems)
				{
					if (ReferenceEquals(item.User, this))
					{
						item.User = null;
					}

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties(nameof(InputGroups), item);
					}
				}
			}
		}

		/// <summary>
		/// Performs the same steps as FixupInputGroups, applied to Visits.
		/// </summary>
		private void FixupVisits(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Visit item in e.NewItems)
				{
					item.User = this;

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
						ChangeTracker.RecordAdditionToCollectionProperties(nameof(Visits), item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (Visit item in e.OldItems)
				{
					if (ReferenceEquals(item.User, this))
					{
						item.User = null;
					}

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties(nameof(Visits), item);
					}
				}
			}
		}

		private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Site item in e.NewItems)
				{
					// Sites is many-to-many. Instead of setting a single link back, this user is
					// added to the site's Users1 once and removed from it when the site leaves
					// Sites.
					if (!item.Users1.Contains(this))
					{
						item.Users1.Add(this);
					}

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
						ChangeTracker.RecordAdditionToCollectionProperties(nameof(Sites), item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (Site item in e.OldItems)
				{
					if (item.Users1.Contains(this))
					{
						item.Users1.Remove(this);
					}

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties(nameof(Sites), item);
					}
				}
			}
		}

		private void FixupUsers_Passwords(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Users_Passwords item in e.NewItems)
				{
					item.User = this;

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
						ChangeTracker.RecordAdditionToCollectionProperties(nameof(Users_Passwords), item);
					}

					// Each added password entry subscribes to this user's tracker, so marking this
					// user Deleted also calls the entry's HandleCascadeDelete. Removing the entry
					// unsubscribes it. Both happen whether or not tracking is enabled.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Users_Passwords item in e.OldItems)
				{
					if (ReferenceEquals(item.User, this))
					{
						item.User = null;
					}

					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties(nameof(Users_Passwords), item);
					}

					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}
	}
}
