/*
 * Holds the capacity settings for one ControllerType and Purpose pair, serialized as a WCF data
 * contract and exposed as a data-service entity keyed on both bytes. Each property setter does
 * nothing when the value is unchanged; otherwise it stores the value and calls OnPropertyChanged,
 * which moves the lazily created ChangeTracker to Modified and raises PropertyChanged. The two key
 * setters first refuse a change while tracking is on, unless the object is in the Added state.
 * Deserialization switches tracking on at its end, and a tracker moving to Deleted calls
 * ClearNavigationProperties.
 */
using System;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so one instance
    /// reachable twice in a graph is written once and restored as a shared reference.
    /// </summary>
    [DataServiceEntityAttribute()]
    [EntitySetAttribute("ControllerPurposeConfigs")]
    [DataServiceKeyAttribute("ControllerType", "Purpose")]
    [DataContractAttribute(IsReference= true)]
    public class ControllerPurposeConfig : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
        public byte ControllerType
        {
            get
            {
                return _controllerType;
            }
            set
            {
                // Assigning the current value returns here without touching the tracker, so it
                // neither throws nor marks the object Modified.
                if (_controllerType != value)
                {
                    // Reading ChangeTracker creates a tracker if none exists. The key may change
                    // only while tracking is off or the object is still Added; after
                    // deserialization tracking is on, so a received Unchanged object rejects a new
                    // ControllerType.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerType' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _controllerType = value;
                    OnPropertyChanged("ControllerType");
                }
            }
        }
        private byte _controllerType;
    
        [DataMemberAttribute()]
        public byte Purpose
        {
            get
            {
                return _purpose;
            }
            set
            {
                if (_purpose != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Purpose' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _purpose = value;
                    OnPropertyChanged("Purpose");
                }
            }
        }
        private byte _purpose;
    
        [DataMemberAttribute()]
        public byte ReadersAmount
        {
            get
            {
                return _readersAmount;
            }
            set
            {
                if (_readersAmount != value)
                {
                    // Non-key properties have no tracking check and can change in any state; the
                    // change is recorded only through OnPropertyChanged.
                    _readersAmount = value;
                    OnPropertyChanged("ReadersAmount");
                }
            }
        }
        private byte _readersAmount;
    
        [DataMemberAttribute()]
        public int InputsAmount
        {
            get
            {
                return _inputsAmount;
            }
            set
            {
                if (_inputsAmount != value)
                {
                    _inputsAmount = value;
                    OnPropertyChanged("InputsAmount");
                }
            }
        }
        private int _inputsAmount;
    
        [DataMemberAttribute()]
        public int OutputsAmount
        {
            get
            {
                return _outputsAmount;
            }
            set
            {
                if (_outputsAmount != value)
                {
                    _outputsAmount = value;
                    OnPropertyChanged("OutputsAmount");
                }
            }
        }
        private int _outputsAmount;
    
        [DataMemberAttribute()]
        public int MaxInputsAmount
        {
            get
            {
                return _maxInputsAmount;
            }
            set
            {
                if (_maxInputsAmount != value)
                {
                    _maxInputsAmount = value;
                    OnPropertyChanged("MaxInputsAmount");
                }
            }
        }
        private int _maxInputsAmount;
    
        [DataMemberAttribute()]
        public int MaxOutputsAmount
        {
            get
            {
                return _maxOutputsAmount;
            }
            set
            {
                if (_maxOutputsAmount != value)
                {
                    _maxOutputsAmount = value;
                    OnPropertyChanged("MaxOutputsAmount");
                }
            }
        }
        private int _maxOutputsAmount;
    
        [DataMemberAttribute()]
        public bool HasSlave
        {
            get
            {
                return _hasSlave;
            }
            set
            {
                if (_hasSlave != value)
                {
                    _hasSlave = value;
                    OnPropertyChanged("HasSlave");
                }
            }
        }
        private bool _hasSlave;

        #endregion

        #region INotifyPropertyChanged Members
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are: a tracked Unchanged object whose
            // ReadersAmount goes from 2 to 4 becomes Modified, while an Added one stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Unlike OnPropertyChanged it leaves the tracker state alone, so a navigation property
            // change only notifies listeners.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers reach it only through an INotifyPropertyChanged
        /// reference; the handlers are stored in the private _propertyChanged event.
        /// </summary>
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

        #endregion


        #region ChangeTracking
    
        #region ChangeTracker
    
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first read and wired to HandleObjectStateChanging, so
                // every getter and setter above can use ChangeTracker without a null check.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the subscription: the old tracker is detached first so
                // it can no longer clear this object's navigation properties, and after a null
                // assignment the next read builds a fresh one.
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

        #endregion
        #region ChangeTrackingMethods

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted reacts; other state changes pass through untouched.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // IsDeserializing is true only between these two callbacks; it is protected, so
            // derived classes can read it.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after every member has been restored, so edits made
            // afterwards are recorded and key changes are refused unless the object is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }


        #endregion
        #endregion
    
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }

        public virtual object Clone()
        {
            // The copy is filled through its public setters, so each assignment runs the copy's
            // own change notification and key check; the source's ChangeTracker and
            // PropertyChanged subscribers are not carried over.
            var copy = new ControllerPurposeConfig
            {
                ControllerType = ControllerType,
                Purpose = Purpose,
                ReadersAmount = ReadersAmount,
                InputsAmount = InputsAmount,
                OutputsAmount = OutputsAmount,
                MaxInputsAmount = MaxInputsAmount,
                MaxOutputsAmount = MaxOutputsAmount,
                HasSlave = HasSlave
            };
            // AcceptChanges runs after every property is set, so whatever state those setter calls
            // left on the copy's tracker is accepted before the copy is returned.
            copy.AcceptChanges();
            return copy;
        }


        /// <summary>
        /// Empty here; it is virtual, and HandleObjectStateChanging calls it when the tracker moves
        /// to Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
        }
    }
}
