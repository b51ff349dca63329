/*
 * Holds one card format (card-code and site-code length, position and value settings) as a
 * self-tracking entity that keeps a Readers collection. Scalar setters mark the change tracker
 * Modified unless the entity is Added or Deleted, then raise PropertyChanged. The Readers
 * collection's CollectionChanged handler keeps each Reader's CardFormat back-reference in step and
 * records additions and removals with the tracker while tracking is enabled. During
 * deserialization that handler does nothing, and tracking is switched on once deserialization
 * finishes.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities.MetaData;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Runtime.Serialization;
namespace RALNONO.Common.Entities
{
		/// <summary>
		/// IsReference = true makes the serializer preserve object references, so the Reader and
		/// CardFormat references to each other can be serialized without endless nesting.
		/// </summary>
		[MetadataType(typeof(CardFormatMetadata))]
	
		[DataServiceKey("UID")]
        [EntitySet("CardFormats")]
		[DataContract(IsReference = true)]
		[KnownType(typeof(Reader))]
		public class CardFormat : IEntityWithUID, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
	{
		/// <summary>
		/// These four fields have no DataMember, so they are not serialized, and neither Clone nor
		/// CopyMemberFromAnother copies them.
		/// </summary>
		private short _magneticCardCodeLength;
		private byte _magneticCardCodePosition;
		private short _weigandCardCodeLength;
		private byte _weigandCardCodePosition;

		public CardFormat():this(Guid.NewGuid())
		{

		}
		public CardFormat(Guid uid)
		{
			this.UID = uid;
			// SetToDefault writes backing fields directly, so construction raises no
			// PropertyChanged and does not touch the change tracker state.
			SetToDefault();
		}

		public short MagneticCardCodeLength
		{
			get
			{
				return this._magneticCardCodeLength;
			}
			set
			{
				if (this._magneticCardCodeLength != value)
				{
					this._magneticCardCodeLength = value;
					this.OnPropertyChanged("MagneticCardCodeLength");
				}
			}
		}

		public byte MagneticCardCodePosition
		{
			get
			{
				return this._magneticCardCodePosition;
			}
			set
			{
				// Unlike the other setters, this one has no equality check, so assigning the same
				// value still raises PropertyChanged and can mark the entity Modified.
				this._magneticCardCodePosition = value;
				this.OnPropertyChanged("MagneticCardCodePosition");
			}		
		}

		public short WeigandCardCodeLength
		{
			get
			{
				return this._weigandCardCodeLength;
			}
			set
			{
				if (this._weigandCardCodeLength != value)
				{
					this._weigandCardCodeLength = value;
					this.OnPropertyChanged("WeigandCardCodeLength");
				}
			}
		}

		public byte WeigandCardCodePosition
		{
			get
			{
				return this._weigandCardCodePosition;
			}
			set
			{
				this._weigandCardCodePosition = value;
				this.OnPropertyChanged("WeigandCardCodePosition");
			}
		}

		/// <summary>
		/// Each value goes through its setter, so every value that differs marks this entity
		/// Modified. UID, Readers and the magnetic and Weigand values are left as they are, and a
		/// null argument throws NullReferenceException.
		/// </summary>
		public void CopyMemberFromAnother(CardFormat cardFormat)
		{
			this.CardCodeLength = cardFormat.CardCodeLength;
			this.CardCodePosition = cardFormat.CardCodePosition;
			this.IsSystemCard = cardFormat.IsSystemCard;
			this.SiteCodeLength = cardFormat.SiteCodeLength;
			this.SiteCodePosition = cardFormat.SiteCodePosition;
			this.SiteCodeValue = cardFormat.SiteCodeValue;
		}

		public Guid GetUID()
		{
			return UID;
		}

		public void SetToDefault()
		{
			// Defaults are lengths of 8, all positions 0, a site code length of 0 and a
			// sixteen-character site code value.
			this._cardCodeLength = 8;
			this._weigandCardCodeLength = 8;
			this._magneticCardCodeLength = 8;
			this._cardCodePosition = 0;
			this._weigandCardCodePosition = 0;
			this._magneticCardCodePosition = 0;
			this._siteCodeValue = "0000000000000000";
			this._siteCodePosition = 0;
			this._siteCodeLength = 0;
		}

		#region Primitive Properties
	
		private Guid _uID;
		[DataMember]
		public Guid UID
		{
    		get { return _uID; }
    		set 
    		{
				if (_uID != value)
				{
        			// A key change is allowed only while tracking is off or the entity is Added;
        			// assigning the current UID is a no-op and never throws.
        			if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
        			{
            			throw new InvalidOperationException("The property '" + "UID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
       				}
					_uID = value; 
					OnPropertyChanged("UID");
				}
    		}
		}
	
		private short _cardCodeLength;
		[DataMember]
		public short CardCodeLength
		{
    		get 
			{
				return this._cardCodeLength;
			}
    		set 
			{
				if (this._cardCodeLength != value)
				{
					this._cardCodeLength = value;
       				this.OnPropertyChanged("CardCodeLength");
				}
    		}
		}
	
		private byte _cardCodePosition;
		[DataMember]
		public byte CardCodePosition
		{
    		get
			{
				return this._cardCodePosition;
			}
    		set
			{
				if (this._cardCodePosition != value)
				{
					this._cardCodePosition = value;
       				this.OnPropertyChanged("CardCodePosition");
				}
    		}
		}
	
		private bool _isSystemCard;
		[DataMember]
		public bool IsSystemCard
		{
    		get
			{
				return this._isSystemCard;
			}
    		set
			{
				if (this._isSystemCard != value)
				{
					this._isSystemCard = value;
       				this.OnPropertyChanged("IsSystemCard");
				}
    		}
		}
	
		private short _siteCodeLength;
		[DataMember]
		public short SiteCodeLength
		{
    		get
			{
				return this._siteCodeLength;
			}
    		set
			{
				if (this._siteCodeLength != value)
				{
					this._siteCodeLength = value;
       				this.OnPropertyChanged("SiteCodeLength");
				}
    		}
		}
	
		private short _siteCodePosition;
		[DataMember]
		public short SiteCodePosition
		{
    		get
			{
				return this._siteCodePosition;
			}
    		set
			{
				if (this._siteCodePosition != value)
				{
					this._siteCodePosition = value;
       				this.OnPropertyChanged("SiteCodePosition");
				}
    		}
		}
	
		private string _siteCodeValue;
		[DataMember]
		public string SiteCodeValue
		{
    		get
			{
				return this._siteCodeValue;
			}
    		set
			{
				if (this._siteCodeValue != value)
				{
					this._siteCodeValue = value;
       				this.OnPropertyChanged("SiteCodeValue");
				}
    		}
		}

		/// <summary>
		/// A plain auto-property, so setting it neither raises PropertyChanged nor changes the
		/// tracker state.
		/// </summary>
		[DataMember]
		public bool ReadersIsLoaded { get; set; }
	
		#endregion
		#region Navigation Properties
	
		private TrackableCollection<Reader> _readers;
		[DataMember]
		public TrackableCollection<Reader> Readers
		{
			get
			{
				// The collection is created lazily and subscribed to FixupReaders, so adding to a
				// freshly read Readers still fixes up the back-references.
				if (_readers == null)
				{
					_readers = new TrackableCollection<Reader>();
					_readers.CollectionChanged += FixupReaders;
				}
				return _readers;
			}
			set
			{
				if (!ReferenceEquals(_readers, value))
				{
					// Replacing the collection is refused whenever tracking is on. Items already
					// inside a new collection raise no CollectionChanged, so their CardFormat is
					// not set here.
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_readers != null)
					{
						_readers.CollectionChanged -= FixupReaders;
					}
					_readers = value;
					if (_readers != null)
					{
						_readers.CollectionChanged += FixupReaders;
					}
					OnNavigationPropertyChanged("Readers");
				}
			}
		}
		public static readonly string ReadersName = "Readers";
	
		#endregion
		#region ChangeTracking
	
		protected virtual void OnPropertyChanged(String propertyName)
		{
    		// For example, an Unchanged entity becomes Modified, while Added stays Added and
    		// Deleted stays Deleted.
    		if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
    		{
        		ChangeTracker.State = ObjectState.Modified;
    		}		
    		if (_propertyChanged != null)
		    {
        		_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}
		
		/// <summary>
		/// A navigation change only notifies listeners and leaves ChangeTracker.State alone.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
    		if (_propertyChanged != null)
		    {
        		_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    		}
		}
		
		event System.ComponentModel.PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
	
		[DataMember]
		public ObjectChangeTracker ChangeTracker 
		{
			get
			{
				// Created lazily and subscribed, so HandleObjectStateChanging runs whichever
				// tracker instance is attached.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// The handler is moved from the old tracker to the new one, so a replaced tracker
				// no longer triggers ClearNavigationProperties.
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
    		// Clearing Readers runs FixupReaders on the removed items, which drops their
    		// back-references to this format.
    		if (e.NewState == ObjectState.Deleted)
    		{
        		ClearNavigationProperties();
    		}
 		}
		
		#endregion
		#region Extensions

		protected bool IsDeserializing { get; private set; }

		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			// While this flag is set, FixupReaders returns at once, so populating Readers during
			// deserialization does not rewrite references or record changes.
			this.IsDeserializing = true;
		}

		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			this.IsDeserializing = false;
			// Tracking is enabled only after all members are set, so setting members during
			// deserialization does not turn on Readers fixup and change recording.
			this.ChangeTracker.ChangeTrackingEnabled = true;
		}

		/// <summary>
		/// Detaches every reader while tracking is stopped. The Readers setter throws while
		/// tracking is enabled, so the replacement must come before StartTracking.
		/// </summary>
		public virtual void Unit()
		{
			this.StopTracking();
			// ToList takes a snapshot, so the loop does not enumerate Readers while the readers
			// are being changed.
			foreach (var reader in Readers.ToList())
			{
				if (reader == null)
					continue;
				// The reader's CardFormatUID is saved and written back, so it keeps its key value
				// even if clearing CardFormat changes it.
				var __cardFormatUID = reader.CardFormatUID;
				reader.CardFormat = null;
				reader.CardFormatUID = __cardFormatUID;
			}
			Readers = new TrackableCollection<Reader>();
			this.StartTracking();
		}
	
		#endregion
		#region ICloneable
		public virtual object Clone()
		{
			// The new instance starts from SetToDefault, so the clone's magnetic and Weigand
			// values are 8 and 0 whatever this instance holds, and its Readers start empty.
			var toReturn = new CardFormat();
			toReturn.UID = this.UID;

			toReturn.CardCodeLength = this.CardCodeLength;
			toReturn.CardCodePosition = this.CardCodePosition;
			toReturn.IsSystemCard = this.IsSystemCard;
			toReturn.SiteCodeLength = this.SiteCodeLength;
			toReturn.SiteCodePosition = this.SiteCodePosition;
			toReturn.SiteCodeValue = this.SiteCodeValue;
			// AcceptChanges is called after the copies, because each setter call above may have
			// marked the clone Modified.
			toReturn.AcceptChanges();
			return toReturn;
		}
		#endregion
		#region NavigationMethods
	
		protected virtual void ClearNavigationProperties()
		{
    		Readers.Clear();
		}
	
		private void FixupReaders(object sender, NotifyCollectionChangedEventArgs e)
		{
    		if (IsDeserializing)
    		{
    		    //no need to fix up if deserializing
    		    return;
    		}
    		
    		// Each added reader is pointed at this format. When this entity tracks changes,
    		// tracking is started on the reader and the addition is recorded under the name
    		// "Readers".
    		if (e.NewItems != null)
    		{
        		foreach (Reader item in e.NewItems)
        		{
            		item.CardFormat = this;
        			if (ChangeTracker.ChangeTrackingEnabled)
        			{
        			    if (!item.ChangeTracker.ChangeTrackingEnabled)
        			    {
        			        item.StartTracking();
        			    }
        			    ChangeTracker.RecordAdditionToCollectionProperties("Readers", item);
        			}
        		}
    		}
    		
    		if (e.OldItems != null)
    		{
        		foreach (Reader item in e.OldItems)
        		{
            		// The back-reference is cleared only if it still points here, so a reader
            		// already moved to another format keeps its new one.
            		if (ReferenceEquals(item.CardFormat, this))
            		{
                		item.CardFormat = null;
            		}
        			if (ChangeTracker.ChangeTrackingEnabled)
        			{
        			    ChangeTracker.RecordRemovalFromCollectionProperties("Readers", item);
        			}
        		}
    		}
		}

		#endregion
	}
}
