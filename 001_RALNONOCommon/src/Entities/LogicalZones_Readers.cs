/*
 * Joins a logical zone to a reader through a two-Guid composite key and carries a flag for
 * granting access when full. Only the zone side has a navigation reference, of type ParkingZone;
 * ReaderUID is a bare key. Setting LogicalZoneUID drops a ParkingZone whose UID no longer matches.
 * Setting ParkingZone runs a fixup that moves this row between zones' LogicalZones_Readers
 * collections, copies the zone's UID into the key and records the original reference. Value
 * setters mark the tracker Modified unless it is Added or Deleted, and deserialization suppresses
 * fixups, then enables tracking.
 */
namespace RALNONO.Common.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;

    /// <summary>
    /// The key pair is LogicalZoneUID and ReaderUID. ParkingZone is the only navigation type
    /// declared for serialization.
    /// </summary>
    [DataServiceKey(new string[] { "LogicalZoneUID", "ReaderUID" }), DataContract(IsReference=true), KnownType(typeof(ParkingZone)), EntitySet("LogicalZones_Readers")]
    public class LogicalZones_Readers : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        private Guid _logicalZoneUID;
        private Guid _readerUID;
        private bool _isAccessGrantedWhenFull;
        private ParkingZone _parkingZone;
        private ObjectChangeTracker _changeTracker;
        // This matches the literal "ParkingZone" used in OnNavigationPropertyChanged and as the
        // OriginalValues key in the fixup.
        public static readonly string ParkingZoneName = "ParkingZone";

        // The event is reachable only through the explicit INotifyPropertyChanged implementation.
        private event PropertyChangedEventHandler _propertyChanged;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => this._propertyChanged += value;
            remove => this._propertyChanged -= value;
        }

        [DataMember]
        public System.Guid LogicalZoneUID
        {
            get => 
                this._logicalZoneUID;
            set
            {
                if (this._logicalZoneUID != value)
                {
                    // The key guard runs first, so a rejected change leaves both the key and
                    // ParkingZone untouched.
                    if (this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'LogicalZoneUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Skipped while reading, so a ParkingZone already restored is not discarded
                    // before its key arrives.
                    if (!this.IsDeserializing)
                    {
                        // A zone whose UID disagrees with the new key is dropped. The null
                        // assignment runs the fixup, which removes this row from that zone's
                        // collection.
                        if ((this.ParkingZone != null) && (this.ParkingZone.UID != value))
                        {
                            this.ParkingZone = null;
                        }
                    }
                    this._logicalZoneUID = value;
                    this.OnPropertyChanged("LogicalZoneUID");
                }
            }
        }

        [DataMember]
        public System.Guid ReaderUID
        {
            get => 
                this._readerUID;
            set
            {
                if (this._readerUID != value)
                {
                    // Same key guard, but with no navigation reference on the reader side there is
                    // nothing to clear afterwards.
                    if (this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'ReaderUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    this._readerUID = value;
                    this.OnPropertyChanged("ReaderUID");
                }
            }
        }

        [DataMember]
        public bool IsAccessGrantedWhenFull
        {
            get => 
                this._isAccessGrantedWhenFull;
            set
            {
                // This is the only non-key value. Changing it marks an Unchanged row as Modified.
                if (this._isAccessGrantedWhenFull != value)
                {
                    this._isAccessGrantedWhenFull = value;
                    this.OnPropertyChanged("IsAccessGrantedWhenFull");
                }
            }
        }

        [DataMember]
        public ParkingZone ParkingZone
        {
            get => 
                this._parkingZone;
            set
            {
                if (!ReferenceEquals(this._parkingZone, value))
                {
                    // For a tracked row outside the Added state, a new non-null zone must already
                    // have the key's UID. Assigning null always passes, which
                    // ClearNavigationProperties needs on delete.
                    if (this.ChangeTracker.ChangeTrackingEnabled && ((this.ChangeTracker.State != ObjectState.Added) && (value != null)))
                    {
                        if (this.LogicalZoneUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old zone is kept so the fixup can detach this row from it and record it
                    // as the original value.
                    ParkingZone zone = this._parkingZone;
                    this._parkingZone = value;
                    this.FixupParkingZone(zone);
                    // Navigation changes notify without altering the tracker state.
                    this.OnNavigationPropertyChanged("ParkingZone");
                }
            }
        }

        // The tracker is created lazily on first access and wired to HandleObjectStateChanging.
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (this._changeTracker == null)
                {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
                return this._changeTracker;
            }
            // The old tracker is unhooked before the replacement is hooked, so only the current
            // tracker can trigger clearing.
            set
            {
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging -= new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
                this._changeTracker = value;
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
            }
        }

        protected bool IsDeserializing { get; private set; }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept, so inserts and deletes stay as they are. Any other state
            // becomes Modified.
            if ((this.ChangeTracker.State != ObjectState.Added) && (this.ChangeTracker.State != ObjectState.Deleted))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // On a move to Deleted, ParkingZone is nulled through its setter, removing this row from
        // the zone's collection.
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }

        // Same signature as an ObjectStateChanging handler. It marks this row deleted only when
        // the new state is Deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted<LogicalZones_Readers>();
            }
        }

        // Set before members are read, so key setters skip the navigation check and the fixup
        // returns early.
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }

        // Tracking is enabled only after every member is read, so restored keys never hit the key
        // guards.
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        // Between StopTracking and StartTracking, drops ParkingZone and keeps LogicalZoneUID,
        // taking the zone's UID when a zone is present. ReaderUID is left untouched.
        public virtual void Unit()
        {
            this.StopTracking();
            Guid zoneUID = (this.ParkingZone != null) ? this.ParkingZone.UID : this.LogicalZoneUID;
            this.ParkingZone = null;
            this.LogicalZoneUID = zoneUID;
            this.StartTracking();
        }

        // Copies the keys and the flag only. The clone has no ParkingZone and so sits in no zone's
        // collection. AcceptChanges runs after copying.
        public virtual object Clone()
        {
            LogicalZones_Readers readers = new LogicalZones_Readers();
            readers.LogicalZoneUID = this.LogicalZoneUID;
            readers.ReaderUID = this.ReaderUID;
            readers.IsAccessGrantedWhenFull = this.IsAccessGrantedWhenFull;
            readers.AcceptChanges();
            return readers;
        }

        // Assigning through the setter, rather than the field, makes the fixup run.
        protected virtual void ClearNavigationProperties()
        {
            this.ParkingZone = null;
        }

        private void FixupParkingZone(ParkingZone previousValue)
        {
            // Returns early while reading, so zone collections are not changed mid-read.
            if (this.IsDeserializing)
            {
                return;
            }
            // Detaching from the old zone first keeps this row out of two zones' collections at
            // once.
            if ((previousValue != null) && previousValue.LogicalZones_Readers.Contains(this))
            {
                previousValue.LogicalZones_Readers.Remove(this);
            }
            if (this.ParkingZone != null)
            {
                // The Contains check avoids adding this row twice to the same zone.
                if (!this.ParkingZone.LogicalZones_Readers.Contains(this))
                {
                    this.ParkingZone.LogicalZones_Readers.Add(this);
                }
                // Keeps the key equal to the zone's UID. An equal value makes the key setter a
                // no-op.
                this.LogicalZoneUID = this.ParkingZone.UID;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the recorded original undoes the change. For example, moving from
                // zone A to B records A, and moving back to A finds A and removes the entry.
                if (this.ChangeTracker.OriginalValues.ContainsKey("ParkingZone") && ReferenceEquals(this.ChangeTracker.OriginalValues["ParkingZone"], this.ParkingZone))
                {
                    this.ChangeTracker.OriginalValues.Remove("ParkingZone");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("ParkingZone", previousValue);
                }
                // A tracked row's new zone has StartTracking called on it if its own tracking is
                // off.
                if ((this.ParkingZone != null) && !this.ParkingZone.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.ParkingZone.StartTracking();
                }
            }
        }
    }
}
