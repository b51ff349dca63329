/*
 * Holds one scheduled grant of an extra reader to a cardholder for a from/to date range,
 * optionally tied to a weekly program, as a serializable entity that tracks its own changes. Each
 * foreign-key setter and its navigation property keep each other consistent. Setting a key drops
 * an attached object whose UID differs. Setting an object runs a Fixup method that moves this
 * entity between the old and new object's ScheduledAdditionalReaders collections, copies the
 * object's UID into the key and records the original value in the ChangeTracker. Property setters
 * mark the tracker Modified unless it is Added or Deleted, and a move to Deleted detaches all
 * navigation objects.
 */
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces.EntityInterfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RALNONO.Common.Entities
{
    [MetadataType(typeof(ScheduledAdditionalReaderMetadata))]
    [EntitySet("ScheduledAdditionalReaders")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Site))]
    public class ScheduledAdditionalReader : IEntityWithNameAndUID, INotifyPropertyChanged, IDataErrorInfo, ICardholderConnectedTemporaryEntity, IObjectWithChangeTracker, IFromToValid, IAssetEntity, IRelatedUIDs, ICloneable
    {
        #region Static and Fields
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ScheduledAdditionalReader));
        /// <summary>
        /// Created on first read of the DataErrorInfoSupport property, which the IDataErrorInfo
        /// indexer goes through.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        private string _name;
        /// <summary>
        /// These back the Self*Name properties and keep the last name seen or assigned, so a name
        /// is still available while the matching navigation property is null.
        /// </summary>
        private string _selfCardholderName;
        private string _selfReaderName;
        private string _selfWeeklyProgramName;
        #endregion Static and Fields

        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        #region Constructors
        /// <summary>
        /// Gets a fresh UID and starts owned by the multi-site root site; no Site object is
        /// attached, so the key alone carries the owner.
        /// </summary>
        public ScheduledAdditionalReader()
        {
            UID = Guid.NewGuid();
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        public ScheduledAdditionalReader(Guid uid)
        {
            UID = uid;
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }
        #endregion Constructors

        #region Implementation of IEntity
        [DataMember]
        public bool WasChangedByUser { get; set; }
        #endregion Implementation of IEntity

        /// <summary>
        /// Built lazily with this entity passed in, so validation state is created only when
        /// something asks for errors.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport => _dataErrorInfoSupport ?? (_dataErrorInfoSupport = new DataErrorInfoSupport(this));

        [NotMapped]
        public string Error { get; private set; }

        [DataMember]
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Typed view over the raw Status byte; writing it goes through the Status setter, so it
        /// raises a "Status" notification and marks the entity Modified.
        /// </summary>
        [XmlIgnore]
        public ScheduledEntityStatus ScheduledStatus
        {
            get => (ScheduledEntityStatus)Status;
            set => Status = (byte)value;
        }

        /// <summary>
        /// Serialization helper
        /// </summary>
        [DataMember]
        public string SelfCardholderName
        {
            // While a Cardholder is attached, each read overwrites the cached name with
            // Cardholder.Name, so an earlier assigned value is replaced; the setter never writes
            // through to the Cardholder, and the refresh raises no notification.
            get
            {
                if (Cardholder != null)
                {
                    _selfCardholderName = Cardholder.Name;
                }
                return _selfCardholderName;
            }
            set
            {
                _selfCardholderName = value;
                OnPropertyChanged("SelfCardholderName");
            }
        }
        /// <summary>
        /// Serialization helper
        /// </summary>
        [DataMember]
        public string SelfReaderName
        {
            // Same caching rule as SelfCardholderName, sourced from Reader.Name while a Reader is
            // attached.
            get
            {
                if (Reader != null)
                {
                    _selfReaderName = Reader.Name;
                }
                return _selfReaderName;
            }
            set
            {
                _selfReaderName = value;
                OnPropertyChanged("SelfReaderName");
            }
        }
        /// <summary>
        /// Serialization helper
        /// </summary>
        [DataMember]
        public string SelfWeeklyProgramName
        {
            // Same caching rule, sourced from WeeklyProgram.Name while a WeeklyProgram is
            // attached.
            get
            {
                if (WeeklyProgram != null)
                {
                    _selfWeeklyProgramName = WeeklyProgram.Name;
                }
                return _selfWeeklyProgramName;
            }
            set
            {
                _selfWeeklyProgramName = value;
                OnPropertyChanged("SelfWeeklyProgramName");
            }
        }

        public string this[string columnName] => DataErrorInfoSupport[columnName];

        /// <summary>
        /// The parameterless constructor gives the copy a new UID. Keys, dates and owner site are
        /// copied, Status is reset to 0, and DirectDelete, Name and navigation objects are left
        /// unset. Clone, by contrast, keeps the UID.
        /// </summary>
        public ScheduledAdditionalReader GetNewEntityCopiedEntity()
        {
            var entity = new ScheduledAdditionalReader
            {
                CardholderUID = CardholderUID,
                WPUID = WPUID,
                FromDateValid = FromDateValid,
                ToDateValid = ToDateValid,
                ReaderUID = ReaderUID,
                Status = 0,
                OwnerSiteUID = OwnerSiteUID,
            };

            return entity;
        }

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// An entry is never concurrent with itself (same UID), and entries for different readers
        /// never clash. Only entries for the same reader reach FromToDateTimeHelper for the
        /// date-range comparison, and the cardholder is not compared here.
        /// </summary>
        public bool IsTimeConcurrent(ICardholderConnectedTemporaryEntity entity)
        {
            var carholderRightTemporary = entity as ScheduledAdditionalReader;
            if (carholderRightTemporary.UID == UID)
            {
                return false;
            }

            if(ReaderUID != carholderRightTemporary.ReaderUID) {
                return false;
            }
            return FromToDateTimeHelper.IsTimeConcurrent(this, carholderRightTemporary);
        }

        /// <summary>
        /// Builds "cardholder - reader", e.g. "Card1" and "Door1" give "Card1 - Door1". If either
        /// argument is null, it logs at Info with the stack trace and leaves Name unchanged.
        /// </summary>
        public void SetNameToEntity(Cardholder cardholder, Reader reader)
        {
            if (cardholder == null || reader == null)
            {
                _logger.InfoFormat("Illegal parameter in SetNameToEntity({0},{1}) - {2}", cardholder, reader, Environment.StackTrace);
            }
            else Name = cardholder.Name + " - " + reader.Name;
        }

        /// <summary>
        /// Uses the Self* names, which prefer the attached objects' current names, so it also works
        /// after the navigation objects have been detached. If either name is missing, it logs an
        /// Error with the UID and leaves Name unchanged.
        /// </summary>
        public void SetNameFromSelf()
        {
            if (SelfCardholderName == null || SelfReaderName == null)
            {
                _logger.Error($"Illegal parameter in SetNameFromSelf({UID})");
            }
            else Name = SelfCardholderName + " - " + SelfReaderName;
        }

		#region Primitive Properties
		
		[DataMember]
		public Guid UID
		{
			get { return _uID; }
			set
			{
				// Assigning the current value returns here, so it never throws.
				if (_uID != value)
				{
					// The key may change only while tracking is off or the entity is still Added;
					// otherwise the assignment throws.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'UID' is part of the object's key" + " and cannot be changed. Changes to key properties can only be made when the object is not being tracked" + " or is in the Added state.");
					}
			
					_uID = value;
						OnPropertyChanged("UID");
				}
			}
		}
		private Guid _uID;
		
		[DataMember]
		public Guid CardholderUID
		{
			get { return _cardholderUID; }
			set
			{
				if (_cardholderUID != value)
				{
					// Key setters follow one order: record the old key, drop a navigation object
					// that points elsewhere, then store and notify. E.g. with Cardholder A
					// attached, setting B nulls Cardholder, whose fixup removes this entity from
					// A's collection.
					ChangeTracker.RecordOriginalValue("CardholderUID", _cardholderUID);
					// During deserialization the key is stored without touching the navigation
					// property, matching the fixups, which also do nothing in that phase.
					if (!IsDeserializing)
					{
						if (Cardholder != null && Cardholder.UID != value)
						{
							Cardholder = null;
						}
					}
					_cardholderUID = value;
						OnPropertyChanged("CardholderUID");
				}
			}
		}
		private Guid _cardholderUID;
		
		[DataMember]
		public Guid ReaderUID
		{
			get { return _readerUID; }
			set
			{
				if (_readerUID != value)
				{
					ChangeTracker.RecordOriginalValue("ReaderUID", _readerUID);
					if (!IsDeserializing)
					{
						if (Reader != null && Reader.UID != value)
						{
							Reader = null;
						}
					}
					_readerUID = value;
						OnPropertyChanged("ReaderUID");
				}
			}
		}
		private Guid _readerUID;
		
		[DataMember]
		public Nullable<Guid> WPUID
		{
			get { return _wPUID; }
			set
			{
				if (_wPUID != value)
				{
					ChangeTracker.RecordOriginalValue("WPUID", _wPUID);
					if (!IsDeserializing)
					{
						// Nullable key: setting null while a program is attached detaches it,
						// because a Guid UID never equals a null value.
						if (WeeklyProgram != null && WeeklyProgram.UID != value)
						{
							WeeklyProgram = null;
						}
					}
					_wPUID = value;
						OnPropertyChanged("WPUID");
				}
			}
		}
		private Nullable<Guid> _wPUID;
		
		[DataMember]
		public Nullable<DateTime> FromDateValid
		{
			get { return _fromDateValid; }
			set
			{
				// The validity dates are not recorded as original values and are not checked
				// against each other here; a change only notifies and marks the entity Modified.
				if (_fromDateValid != value)
				{
					_fromDateValid = value;
						OnPropertyChanged("FromDateValid");
				}
			}
		}
		private Nullable<DateTime> _fromDateValid;
		
		[DataMember]
		public Nullable<DateTime> ToDateValid
		{
			get { return _toDateValid; }
			set
			{
				if (_toDateValid != value)
				{
					_toDateValid = value;
						OnPropertyChanged("ToDateValid");
				}
			}
		}
		private Nullable<DateTime> _toDateValid;
		
		[DataMember]
		public byte Status
		{
			get { return _status; }
			set
			{
				// Raw storage behind ScheduledStatus; GetNewEntityCopiedEntity resets it to 0.
				if (_status != value)
				{
					_status = value;
						OnPropertyChanged("Status");
				}
			}
		}
		private byte _status;
		
		[DataMember]
		public Guid OwnerSiteUID
		{
			get { return _ownerSiteUID; }
			set
			{
				// Same key pattern as CardholderUID; it starts at the root site from the
				// constructors.
				if (_ownerSiteUID != value)
				{
					ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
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
		public bool DirectDelete
		{
			get { return _directDelete; }
			set
			{
				if (_directDelete != value)
				{
					_directDelete = value;
						OnPropertyChanged("DirectDelete");
				}
			}
		}
		private bool _directDelete;

		#endregion Primitive Properties
	

		#region Navigation Properties
		
		[DataMember]
		public Reader  Reader
		{
			get
			{
				return _reader;
			}
			set
			{
				// Reference comparison makes reassigning the same instance a no-op. The field is
				// set before the fixup, so the fixup sees the new object through the property and
				// the old one through its parameter.
				if (!ReferenceEquals(_reader, value))
				{
					var previousValue = _reader;
					_reader = value;
					FixupReader(previousValue);
					OnNavigationPropertyChanged("Reader");
				}
			}
		}
		private Reader _reader;
		
		[DataMember]
		public WeeklyProgram  WeeklyProgram
		{
			get
			{
				return _weeklyProgram;
			}
			set
			{
				if (!ReferenceEquals(_weeklyProgram, value))
				{
					var previousValue = _weeklyProgram;
					_weeklyProgram = value;
					FixupWeeklyProgram(previousValue);
					OnNavigationPropertyChanged("WeeklyProgram");
				}
			}
		}
		private WeeklyProgram _weeklyProgram;
		
		[DataMember]
		public Cardholder  Cardholder
		{
			get
			{
				return _cardholder;
			}
			set
			{
				if (!ReferenceEquals(_cardholder, value))
				{
					var previousValue = _cardholder;
					_cardholder = value;
					FixupCardholder(previousValue);
					OnNavigationPropertyChanged("Cardholder");
				}
			}
		}
		private Cardholder _cardholder;
		
		[DataMember]
		public Site  Site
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
					_site = value;
					FixupSite(previousValue);
					OnNavigationPropertyChanged("Site");
				}
			}
		}
		private Site _site;

		#endregion Navigation Properties
		#region ChangeTracking

		#region INotifyPropertyChanged Members

		protected virtual void OnPropertyChanged(String propertyName)
		{
			// Added and Deleted are preserved; any other state becomes Modified, including for
			// Name and Self* changes. Reading ChangeTracker here creates a tracker if none exists.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Only notifies; tracker state changes come from the key setters that the fixups call.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Explicit implementation, so listeners must subscribe through the INotifyPropertyChanged
		/// interface.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		private ObjectChangeTracker _changeTracker;
		
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			// Created on first access and hooked to HandleObjectStateChanging, so the delete
			// handling works even when no tracker was assigned.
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
				// Unhooks the old tracker before hooking the new one, so only the current tracker
				// can trigger ClearNavigationProperties; assigning null makes the next read create
				// a fresh tracker.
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

		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// A move to Deleted detaches all four navigation objects, and their fixups remove this
			// entity from each related collection.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the fk property (CascadeDeleteRef) is changing.
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			// Other new states are ignored; only Deleted is forwarded to this entity.
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}

		#endregion
		#region Association Fixup

		/// <summary>
		/// True only between the OnDeserializing and OnDeserialized callbacks; the key setters and
		/// fixups check it to avoid association work on half-built objects.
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
			// Tracking is switched on after every deserialization, whatever setting the data
			// carried.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		#region IObjectWithChangeTracker Members
		/// <summary>
		/// With tracking stopped, it detaches each navigation object but keeps its UID in the key,
		/// preferring the attached object's UID over the stored key. The UID is captured first
		/// because FixupWeeklyProgram clears WPUID on null: with program W attached, WeeklyProgram
		/// = null sets WPUID to null, and the next line restores W.
		/// </summary>
		public virtual void Unit()
		{
			this.StopTracking();
			var previousCardholderUID = Cardholder != null ? Cardholder.UID : CardholderUID;
			Cardholder  = null;
			CardholderUID = previousCardholderUID;

			var previousReaderUID = Reader != null ? Reader.UID : ReaderUID;
			Reader  = null;
			ReaderUID = previousReaderUID;

			var previousWPUID = WeeklyProgram != null ? WeeklyProgram.UID : WPUID;
			WeeklyProgram  = null;
			WPUID = previousWPUID;

			var previousOwnerSiteUID = Site != null ? Site.UID : OwnerSiteUID;
			Site  = null;
			OwnerSiteUID = previousOwnerSiteUID;

			this.StartTracking();
		}
		#endregion

		/// <summary>
		/// Clone of single object not navigation properties
		/// </summary>
		object System.ICloneable.Clone()
		{
		    return Clone();
		}

		/// <summary>
		/// Copies the scalar and key values including UID, but not the navigation objects, Name,
		/// Self* names, RelatedUIDs or WasChangedByUser, then calls AcceptChanges on the copy.
		/// </summary>
		public virtual ScheduledAdditionalReader Clone()
		{
			ScheduledAdditionalReader entity = new ScheduledAdditionalReader();
			entity.UID = this.UID;
			entity.CardholderUID = this.CardholderUID;
			entity.ReaderUID = this.ReaderUID;
			entity.WPUID = this.WPUID;
			entity.FromDateValid = this.FromDateValid;
			entity.ToDateValid = this.ToDateValid;
			entity.Status = this.Status;
			entity.OwnerSiteUID = this.OwnerSiteUID;
			entity.DirectDelete = this.DirectDelete;
			entity.AcceptChanges();
			return entity;
		}

		/// <summary>
		/// Each assignment goes through its setter, so the fixups update the related collections
		/// and record original values.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			Reader = null;
			WeeklyProgram = null;
			Cardholder = null;
			Site = null;
		}

		private void FixupReader(Reader previousValue)
		{
			if (IsDeserializing)
			{
				// this is a no-op when deserializing; associations are fixed up after all objects are deserialized.
				return;
			}

			// Removing from the previous reader first keeps this entity in at most the one reader
			// collection it now belongs to.
			if (previousValue != null && previousValue.ScheduledAdditionalReaders.Contains(this))
			{
				previousValue.ScheduledAdditionalReaders.Remove(this);
			}

			if (Reader != null)
			{
				// The Contains check avoids a duplicate entry when the reader already lists this
				// entity, e.g. when the collection side started the link.
				if (!Reader.ScheduledAdditionalReaders.Contains(this))
				{
					Reader.ScheduledAdditionalReaders.Add(this);
				}
				// Keeps the key in step with the object; the key is not changed when the reader is
				// set to null, since ReaderUID is not nullable.
				ReaderUID = Reader.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the new reader is the same reference as the recorded original, the change has
				// been undone, so the entry is dropped. Otherwise the previous reader is passed to
				// RecordOriginalValue.
				if (ChangeTracker.OriginalValues.ContainsKey("Reader")  && ChangeTracker.OriginalValues["Reader"] == Reader)
				{
					ChangeTracker.OriginalValues.Remove("Reader");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Reader", previousValue);
				}
				// A newly attached reader starts tracking too, so its later changes are recorded.
				if (Reader != null && !Reader.ChangeTracker.ChangeTrackingEnabled)
				{
					Reader.StartTracking();
				}
			}
		}

		/// <summary>
		/// Every call here uses the default skipKeys false, so setting the program to null also
		/// sets WPUID to null, unlike the other three fixups.
		/// </summary>
		private void FixupWeeklyProgram(WeeklyProgram previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				// this is a no-op when deserializing; associations are fixed up after all objects are deserialized.
				return;
			}

			if (previousValue != null && previousValue.ScheduledAdditionalReaders.Contains(this))
			{
				previousValue.ScheduledAdditionalReaders.Remove(this);
			}

			if (WeeklyProgram != null)
			{
				if (!WeeklyProgram.ScheduledAdditionalReaders.Contains(this))
				{
					WeeklyProgram.ScheduledAdditionalReaders.Add(this);
				}
				WPUID = WeeklyProgram.UID;
			}
			else if (!skipKeys)
			{
				WPUID = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram")  && ChangeTracker.OriginalValues["WeeklyProgram"] == WeeklyProgram)
				{
					ChangeTracker.OriginalValues.Remove("WeeklyProgram");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("WeeklyProgram", previousValue);
				}
				if (WeeklyProgram != null && !WeeklyProgram.ChangeTracker.ChangeTrackingEnabled)
				{
					WeeklyProgram.StartTracking();
				}
			}
		}

		private void FixupCardholder(Cardholder previousValue)
		{
			if (IsDeserializing)
			{
				// this is a no-op when deserializing; associations are fixed up after all objects are deserialized.
				return;
			}

			if (previousValue != null && previousValue.ScheduledAdditionalReaders.Contains(this))
			{
				previousValue.ScheduledAdditionalReaders.Remove(this);
			}

			if (Cardholder != null)
			{
				if (!Cardholder.ScheduledAdditionalReaders.Contains(this))
				{
					Cardholder.ScheduledAdditionalReaders.Add(this);
				}
				CardholderUID = Cardholder.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Cardholder")  && ChangeTracker.OriginalValues["Cardholder"] == Cardholder)
				{
					ChangeTracker.OriginalValues.Remove("Cardholder");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
				}
				if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
				{
					Cardholder.StartTracking();
				}
			}
		}

		private void FixupSite(Site previousValue)
		{
			if (IsDeserializing)
			{
				// this is a no-op when deserializing; associations are fixed up after all objects are deserialized.
				return;
			}

			if (previousValue != null && previousValue.ScheduledAdditionalReaders.Contains(this))
			{
				previousValue.ScheduledAdditionalReaders.Remove(this);
			}

			if (Site != null)
			{
				if (!Site.ScheduledAdditionalReaders.Contains(this))
				{
					Site.ScheduledAdditionalReaders.Add(this);
				}
				OwnerSiteUID = Site.UID;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Site")  && ChangeTracker.OriginalValues["Site"] == Site)
				{
					ChangeTracker.OriginalValues.Remove("Site");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Site", previousValue);
				}
				if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
				{
					Site.StartTracking();
				}
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// These match the property names used for navigation notifications and for the
		/// ChangeTracker OriginalValues keys.
		/// </summary>
		public static readonly string ReaderName = "Reader";

		public static readonly string WeeklyProgramName = "WeeklyProgram";

		public static readonly string CardholderName = "Cardholder";

		public static readonly string SiteName = "Site";


	}
}
