/*
 * Joins one local reflex to one output through a two-Guid composite key, carries an activation
 * flag, and keeps the keys, the navigation references and the change tracker in step. Setting a
 * key Guid drops a navigation reference whose UID no longer matches it. Setting a navigation
 * reference runs a fixup that moves this row between the old and new principals'
 * LocalReflexes_Outputs collections, copies the principal's UID into the key and records the
 * original reference. Value setters mark the tracker Modified unless it is Added or Deleted, then
 * raise PropertyChanged. While data-contract deserialization runs, IsDeserializing suppresses
 * fixups, and tracking is switched on once reading ends.
 */
namespace RALNONO.Common.Entities
{
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.Entities.MetaData;
    using RALNONO.Common.Helpers;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Identity is the LocalReflexUID and OutputUID pair. Both key setters refuse changes while
    /// tracked outside the Added state, and GetUID folds the pair into one Guid.
    /// </summary>
    [DataServiceKey(new string[] { "LocalReflexUID", "OutputUID" }), DataContract(IsReference=true), IgnoreProperties("ChangeTracker"), MetadataType(typeof(LocalReflexes_OutputsMetadata)), EntitySet("LocalReflexes_Outputs"), KnownType(typeof(LocalReflex)), KnownType(typeof(Output))]
    public class LocalReflexes_Outputs : IEntity, IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        // Not a DataMember, so data-contract serialization does not carry it. SetOutputName fills
        // it, and it starts as an empty string rather than null.
        [XmlIgnore]
        private string _outputName = string.Empty;
        // Plain value with no change notification or tracking. Nothing in this class assigns it
        // except its own property.
        [XmlIgnore]
        private short _outputNumber;
        private Guid _localReflexUID;
        private Guid _outputUID;
        private bool _isActivated;
        private LocalReflex _localReflex_1;
        private Output _output_1;
        private ObjectChangeTracker _changeTracker;
        // These match the literal names passed to OnNavigationPropertyChanged and used as
        // OriginalValues keys in the fixups.
        public static readonly string LocalReflex_1Name = "LocalReflex_1";
        public static readonly string Output_1Name = "Output_1";

        // The event is exposed only through the explicit INotifyPropertyChanged implementation, so
        // subscribers must go through the interface.
        private event PropertyChangedEventHandler _propertyChanged;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => this._propertyChanged += value;
            remove => this._propertyChanged -= value;
        }

        // Concatenates the two Guids in their default 36-character form into a 72-character
        // string, reflex first. Swapping the pair gives a different input string and so a
        // different result.
        public Guid GetUID() =>
            GuidGenerator.CreateFromString(this.LocalReflexUID.ToString() + this.OutputUID.ToString());

        // Must be called explicitly; nothing in this class invokes it. A missing Output_1 yields
        // "Unrecognized". The OutputName setter raises no notification and leaves the tracker
        // state alone.
        public void SetOutputName()
        {
            if (this.Output_1 != null)
            {
                this.OutputName = this.Output_1.Name;
            }
            else
            {
                this.OutputName = "Unrecognized";
            }
        }

        [DataMember]
        public System.Guid LocalReflexUID
        {
            get => 
                this._localReflexUID;
            set
            {
                if (this._localReflexUID != value)
                {
                    // The key guard runs before anything else changes, so a rejected assignment
                    // leaves both the key and the navigation reference untouched.
                    if (this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'LocalReflexUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Skipped while reading, so a LocalReflex_1 already restored from the stream
                    // is not discarded before its matching key arrives.
                    if (!this.IsDeserializing)
                    {
                        // A reflex whose UID disagrees with the new key is dropped. The null
                        // assignment runs the fixup, which removes this row from that reflex's
                        // collection.
                        if ((this.LocalReflex_1 != null) && (this.LocalReflex_1.UID != value))
                        {
                            this.LocalReflex_1 = null;
                        }
                    }
                    this._localReflexUID = value;
                    this.OnPropertyChanged("LocalReflexUID");
                }
            }
        }

        [DataMember]
        public System.Guid OutputUID
        {
            get => 
                this._outputUID;
            set
            {
                if (this._outputUID != value)
                {
                    // Same key guard as LocalReflexUID, applied to the output side.
                    if (this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'OutputUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!this.IsDeserializing)
                    {
                        // Drops an Output_1 that disagrees with the new key, detaching this row
                        // from that output's collection through the fixup.
                        if ((this.Output_1 != null) && (this.Output_1.UID != value))
                        {
                            this.Output_1 = null;
                        }
                    }
                    this._outputUID = value;
                    this.OnPropertyChanged("OutputUID");
                }
            }
        }

        [DataMember]
        public bool IsActivated
        {
            get => 
                this._isActivated;
            set
            {
                // This is the only non-key value. Changing it marks an Unchanged row as Modified
                // through OnPropertyChanged.
                if (this._isActivated != value)
                {
                    this._isActivated = value;
                    this.OnPropertyChanged("IsActivated");
                }
            }
        }

        [DataMember]
        public LocalReflex LocalReflex_1
        {
            get => 
                this._localReflex_1;
            set
            {
                if (!ReferenceEquals(this._localReflex_1, value))
                {
                    // For a tracked row outside the Added state, a new non-null principal must
                    // already carry the same UID as the key. Assigning null always passes this
                    // guard, which ClearNavigationProperties relies on.
                    if (this.ChangeTracker.ChangeTrackingEnabled && ((this.ChangeTracker.State != ObjectState.Added) && (value != null)))
                    {
                        if (this.LocalReflexUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The previous reference is kept so the fixup can remove this row from the old
                    // reflex's collection.
                    LocalReflex local = this._localReflex_1;
                    this._localReflex_1 = value;
                    this.FixupLocalReflex_1(local);
                    // Navigation changes only notify; they do not set the tracker to Modified.
                    this.OnNavigationPropertyChanged("LocalReflex_1");
                }
            }
        }

        [DataMember]
        public Output Output_1
        {
            get => 
                this._output_1;
            set
            {
                if (!ReferenceEquals(this._output_1, value))
                {
                    // Same identifying-relationship guard, comparing OutputUID with the new
                    // output's UID.
                    if (this.ChangeTracker.ChangeTrackingEnabled && ((this.ChangeTracker.State != ObjectState.Added) && (value != null)))
                    {
                        if (this.OutputUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old output is handed to the fixup for detaching and for recording as the
                    // original value.
                    Output output = this._output_1;
                    this._output_1 = value;
                    this.FixupOutput_1(output);
                    this.OnNavigationPropertyChanged("Output_1");
                }
            }
        }

        [XmlIgnore]
        public string OutputName
        {
            get => 
                this._outputName;
            set => 
                this._outputName = value;
        }

        [XmlIgnore]
        public short OutputNumber
        {
            get => 
                this._outputNumber;
            set => 
                this._outputNumber = value;
        }

        // The tracker is created lazily on first access and wired to HandleObjectStateChanging.
        // Any setter that consults ChangeTracker therefore creates it.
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
            // The old tracker is unhooked before the new one is hooked, so state changes on a
            // discarded tracker no longer clear this row's references.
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

        // Added and Deleted are left as they are, so a new row stays an insert and a deleted one
        // stays a delete. Any other state becomes Modified.
        protected virtual void OnPropertyChanged(string propertyName)
        {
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

        // On a move to Deleted, both navigation references are nulled through their setters, so
        // the fixups pull this row out of both principals' collections.
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }

        // Same signature as an ObjectStateChanging handler. It marks this row deleted only when
        // the reported new state is Deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted<LocalReflexes_Outputs>();
            }
        }

        // Raised before any member is read, so the key setters and fixups see IsDeserializing as
        // true throughout reading.
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }

        // Tracking is switched on only after every member has been read, so key values restored
        // during reading never hit the key guards.
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        // Between StopTracking and StartTracking, detaches both navigation references and keeps
        // each key. The key takes the principal's UID when one is present, otherwise its current
        // value. For example, with LocalReflex_1.UID = A, LocalReflexUID ends as A and
        // LocalReflex_1 as null, and the null assignment removes this row from that reflex's
        // collection.
        public virtual void Unit()
        {
            this.StopTracking();
            Guid reflexUID = (this.LocalReflex_1 != null) ? this.LocalReflex_1.UID : this.LocalReflexUID;
            this.LocalReflex_1 = null;
            this.LocalReflexUID = reflexUID;
            Guid outputUID = (this.Output_1 != null) ? this.Output_1.UID : this.OutputUID;
            this.Output_1 = null;
            this.OutputUID = outputUID;
            this.StartTracking();
        }

        // Copies the keys and IsActivated only. The clone has no navigation references, so it sits
        // in no principal's collection. AcceptChanges is called after all copying.
        public virtual object Clone()
        {
            LocalReflexes_Outputs outputs = new LocalReflexes_Outputs();
            outputs.LocalReflexUID = this.LocalReflexUID;
            outputs.OutputUID = this.OutputUID;
            outputs.IsActivated = this.IsActivated;
            outputs.AcceptChanges();
            return outputs;
        }

        // Assigning through the setters, rather than the fields, runs the fixups.
        protected virtual void ClearNavigationProperties()
        {
            this.LocalReflex_1 = null;
            this.Output_1 = null;
        }

        // Returns early while reading, so principals' collections are not changed mid-read.
        private void FixupLocalReflex_1(LocalReflex previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            // Removing from the old principal first keeps a row from appearing in two reflexes'
            // collections at once.
            if ((previousValue != null) && previousValue.LocalReflexes_Outputs.Contains(this))
            {
                previousValue.LocalReflexes_Outputs.Remove(this);
            }
            if (this.LocalReflex_1 != null)
            {
                // The Contains check prevents a duplicate entry when the reflex's collection
                // already holds this row.
                if (!this.LocalReflex_1.LocalReflexes_Outputs.Contains(this))
                {
                    this.LocalReflex_1.LocalReflexes_Outputs.Add(this);
                }
                // Copies the principal's UID into the key. An equal value makes the key setter a
                // no-op.
                this.LocalReflexUID = this.LocalReflex_1.UID;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the reference recorded as original undoes the change. For example,
                // moving from A to B records A, and moving back to A finds A and drops the entry.
                if (this.ChangeTracker.OriginalValues.ContainsKey("LocalReflex_1") && ReferenceEquals(this.ChangeTracker.OriginalValues["LocalReflex_1"], this.LocalReflex_1))
                {
                    this.ChangeTracker.OriginalValues.Remove("LocalReflex_1");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("LocalReflex_1", previousValue);
                }
                // A tracked row's new principal has StartTracking called on it if its own tracking
                // is off.
                if ((this.LocalReflex_1 != null) && !this.LocalReflex_1.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.LocalReflex_1.StartTracking();
                }
            }
        }

        // Mirrors FixupLocalReflex_1 for the output side, using the "Output_1" key in
        // OriginalValues.
        private void FixupOutput_1(Output previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if ((previousValue != null) && previousValue.LocalReflexes_Outputs.Contains(this))
            {
                previousValue.LocalReflexes_Outputs.Remove(this);
            }
            if (this.Output_1 != null)
            {
                if (!this.Output_1.LocalReflexes_Outputs.Contains(this))
                {
                    this.Output_1.LocalReflexes_Outputs.Add(this);
                }
                // Copies the output's UID into OutputUID. An equal value leaves the key setter
                // doing nothing.
                this.OutputUID = this.Output_1.UID;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Output_1") && ReferenceEquals(this.ChangeTracker.OriginalValues["Output_1"], this.Output_1))
                {
                    this.ChangeTracker.OriginalValues.Remove("Output_1");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Output_1", previousValue);
                }
                if ((this.Output_1 != null) && !this.Output_1.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Output_1.StartTracking();
                }
            }
        }
    }
}
