/*
 * Represents one link between a LiftLocalReflex and an Output as a self-tracking entity keyed by
 * the pair of their UIDs, with a NotInUse flag. Scalar setters feed OnPropertyChanged, which moves
 * the tracker to Modified. Navigation setters call fixup methods that keep the principal's
 * LiftLocalReflexes_Outputs collection, the foreign key and the tracker's original values in step.
 * The ChangeTracker is created lazily and watched, so a move to Deleted clears both navigation
 * properties. While IsDeserializing is set, fixups and key-driven navigation clearing are skipped,
 * and OnDeserializedMethod then turns tracking on.
 */
using System;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities
{
    [DataServiceEntity]
    [EntitySet("LiftLocalReflexes_Outputs")]
	[DataServiceKey(new string[]{"LiftLocalReflexUID","OutputUID"})]
    [DataContract(IsReference=true)]
    [KnownType(typeof(LiftLocalReflex))]
    [KnownType(typeof(Output))]
    public class LiftLocalReflexes_Outputs: IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable, IEntity, IUniqueEntity
    {
        // Builds the composite identity from the string forms of both keys, reflex UID first, so
        // swapping the two GUIDs gives a different input string.
        public System.Guid GetUID()
        {
            return RALNONO.Common.Helpers.GuidGenerator.CreateFromString(LiftLocalReflexUID.ToString() + OutputUID.ToString());
        }

        #region Primitive Properties
    
        [DataMember]
        public System.Guid LiftLocalReflexUID
        {
            get { return _liftLocalReflexUID; }
            set
            {
                if (_liftLocalReflexUID != value)
                {
                    // A key may change only while tracking is off or the entity is still Added;
                    // with tracking enabled and state Modified, any new value throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'LiftLocalReflexUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // A loaded LiftLocalReflex whose UID no longer matches the new key is dropped,
                    // so navigation and key cannot disagree; this step is skipped while
                    // deserializing so member order cannot detach a reference being restored.
                    if (!IsDeserializing)
                    {
                        if (this.LiftLocalReflex != null && this.LiftLocalReflex.UID != value)
                        {
                            this.LiftLocalReflex = null;
                        }
                    }
                    _liftLocalReflexUID = value;
                    OnPropertyChanged("LiftLocalReflexUID");
                }
            }
        }
        private Guid _liftLocalReflexUID;
    
        [DataMember]
        public System.Guid OutputUID
        {
            get { return _outputUID; }
            set
            {
                if (_outputUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'OutputUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Same rule as for LiftLocalReflexUID: an attached Output with a different UID
                    // is detached unless deserializing.
                    if (!IsDeserializing)
                    {
                        if (this.Output != null && this.Output.UID != value)
                        {
                            this.Output = null;
                        }
                    }
                    _outputUID = value;
                    OnPropertyChanged("OutputUID");
                }
            }
        }
        private Guid _outputUID;
    
        // Plain flag with no fixup; a change still marks the entity Modified through
        // OnPropertyChanged.
        [DataMember]
        public bool NotInUse
        {
            get { return _notInUse; }
            set
            {
                if (_notInUse != value)
                {
                    _notInUse = value;
                    OnPropertyChanged("NotInUse");
                }
            }
        }
        private bool _notInUse;

        #endregion

        #region Navigation Properties
        // Equal to the string passed to OnNavigationPropertyChanged and used as the
        // original-values key in FixupLiftLocalReflex.
        public static readonly string LiftLocalReflexName = "LiftLocalReflex";
        [DataMember]
        public LiftLocalReflex LiftLocalReflex
        {
            get { return _liftLocalReflex; }
            set
            {
                if (!ReferenceEquals(_liftLocalReflex, value))
                {
                    // Once tracked and not Added, only a principal whose UID already equals
                    // LiftLocalReflexUID may be attached; null never throws, which lets
                    // ClearNavigationProperties run on delete.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that is the same value as the dependent's foreign key.
                        if (LiftLocalReflexUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The previous reference is kept so the fixup can remove this entity from its
                    // collection and record it as the original value.
                    var previousValue = _liftLocalReflex;
                    _liftLocalReflex = value;
                    FixupLiftLocalReflex(previousValue);
                    OnNavigationPropertyChanged("LiftLocalReflex");
                }
            }
        }
        private LiftLocalReflex _liftLocalReflex;

        public static readonly string OutputName = "Output";
        [DataMember]
        public Output Output
        {
            get { return _output; }
            set
            {
                if (!ReferenceEquals(_output, value))
                {
                    // Same identifying-relationship check as for LiftLocalReflex, compared against
                    // OutputUID.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that is the same value as the dependent's foreign key.
                        if (OutputUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _output;
                    _output = value;
                    FixupOutput(previousValue);
                    OnNavigationPropertyChanged("Output");
                }
            }
        }
        private Output _output;

        #endregion

        #region ChangeTracking
    
        // Any state other than Added or Deleted becomes Modified: an Unchanged entity whose
        // NotInUse flips goes to Modified, while an Added one stays Added.
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Navigation changes notify listeners but leave the state alone; their tracking is done by
        // the fixup methods.
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Implemented explicitly, so handlers can only subscribe through an INotifyPropertyChanged
        // reference.
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
        
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access and hooked to HandleObjectStateChanging, so even an
                // entity built without a tracker reacts to deletion.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked before the swap so it no longer calls into this
                // entity; a null value leaves the field empty until the getter creates a new
                // tracker.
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
           // Only the move to Deleted is handled; other transitions leave the navigation
           // properties in place.
           if (e.NewState == ObjectState.Deleted)
           {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any state change other than to Deleted is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        protected bool IsDeserializing { get; private set; }

        // Set before members are read, so setters and fixups skip their cross-entity work while
        // the graph is still partial.
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after every member has been restored.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region ICloneable

        // Detaches the entity from its navigation objects while keeping their keys; the key
        // setters throw when tracking is on and the state is not Added, so the work sits between
        // StopTracking and StartTracking.
        public virtual void Unit()
        {
            this.StopTracking();
            

            

            // The key is taken from the attached reflex when there is one: a loaded reflex with
            // UID R and a key S leaves LiftLocalReflexUID equal to R, and with no reflex the key
            // stays S; nulling the navigation does not touch the key.
            var loliftLocalReflexUID_old = this.LiftLocalReflex != null ? this.LiftLocalReflex.UID : this.LiftLocalReflexUID;
            this.LiftLocalReflex = null;
            this.LiftLocalReflexUID = loliftLocalReflexUID_old;


            // Same capture-null-restore sequence for Output and OutputUID.
            var outputUID_old = this.Output != null ? this.Output.UID : this.OutputUID;
            this.Output = null;
            this.OutputUID = outputUID_old;


            this.StartTracking();
        }

        // Copies only the two keys and NotInUse into a new instance; navigation references are not
        // copied, and AcceptChanges is called on the copy before it is returned.
        public virtual object Clone()
        {
            LiftLocalReflexes_Outputs newObj = new LiftLocalReflexes_Outputs();
            newObj.LiftLocalReflexUID = this.LiftLocalReflexUID;
            newObj.OutputUID = this.OutputUID;
            newObj.NotInUse = this.NotInUse;
            newObj.AcceptChanges();
            return newObj;
        }
        
        protected virtual void ClearNavigationProperties()
        {
            // Setting each reference to null goes through its setter, so the fixups take this
            // entity out of both principals' collections.
            this.LiftLocalReflex = null;
            this.Output = null;
        }

        #endregion

        #region Association Fixup
        
        // Keeps both sides of the LiftLocalReflex link consistent after the setter has stored the
        // new value: leave the old principal's collection, join the new one (the Contains check
        // prevents a second entry), copy its UID into the key, then adjust original values.
        private void FixupLiftLocalReflex(LiftLocalReflex previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.LiftLocalReflexes_Outputs.Contains(this))
            {
                previousValue.LiftLocalReflexes_Outputs.Remove(this);
            }

            if (LiftLocalReflex != null)
            {
                if (!LiftLocalReflex.LiftLocalReflexes_Outputs.Contains(this))
                {
                    LiftLocalReflex.LiftLocalReflexes_Outputs.Add(this);
                }
                if (LiftLocalReflexUID != LiftLocalReflex.UID)
                {
                    LiftLocalReflexUID = LiftLocalReflex.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the current reference the change was undone and
                // the entry is dropped; e.g. A to B records A, then B back to A finds A and
                // removes it, so no change remains.
                if (ChangeTracker.OriginalValues.ContainsKey("LiftLocalReflex")
                    && (ChangeTracker.OriginalValues["LiftLocalReflex"] == LiftLocalReflex))
                {
                    ChangeTracker.OriginalValues.Remove("LiftLocalReflex");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LiftLocalReflex", previousValue);
                }
                // A newly attached principal that is not tracking is started, so both ends are
                // followed together.
                if (LiftLocalReflex != null && !LiftLocalReflex.ChangeTracker.ChangeTrackingEnabled)
                {
                    LiftLocalReflex.StartTracking();
                }
            }
        }
    
        // Same steps as FixupLiftLocalReflex, applied to Output, its LiftLocalReflexes_Outputs
        // collection and OutputUID.
        private void FixupOutput(Output previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.LiftLocalReflexes_Outputs.Contains(this))
            {
                previousValue.LiftLocalReflexes_Outputs.Remove(this);
            }

            if (Output != null)
            {
                if (!Output.LiftLocalReflexes_Outputs.Contains(this))
                {
                    Output.LiftLocalReflexes_Outputs.Add(this);
                }
                if (OutputUID != Output.UID)
                {
                    OutputUID = Output.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Output")
                    && (ChangeTracker.OriginalValues["Output"] == Output))
                {
                    ChangeTracker.OriginalValues.Remove("Output");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Output", previousValue);
                }
                if (Output != null && !Output.ChangeTracker.ChangeTrackingEnabled)
                {
                    Output.StartTracking();
                }
            }
        }

        #endregion
    }
}
