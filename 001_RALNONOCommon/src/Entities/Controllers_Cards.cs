/*
 * Models one row pairing a Controller with a Card at a memory location, as a self-tracking entity
 * serialized by data contract. Both foreign keys form the entity key, so each is fixed once the
 * entity is tracked and not Added. Both navigations are identifying and may only be set to a
 * principal whose UID matches the key. Setting a navigation runs a fixup that updates the
 * principals' Controllers_Cards collections, copies the UID into the key and records the previous
 * reference in OriginalValues. Deserialization suspends the fixups and ends by enabling tracking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Reactive;
using System.Data.Services.Common;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// The key is ControllerUID plus CardUID; MemoryLocation can change freely. IsReference
    /// preserves shared references when the graph is serialized.
    /// </summary>
    [EntitySetAttribute("Controllers_Cards")]
    [DataServiceKeyAttribute(new[]
                                    {
                                        "ControllerUID",
                                        "CardUID"
                                    })]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Card))]
    [DataContractAttribute(IsReference = true)]
    public class Controllers_Cards : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
        public global::System.Guid ControllerUID
        {
            get
            {
                return _controllerUID;
            }
            set
            {
                // Returns without effect when the value is unchanged, so no Modified state and no
                // event.
                if (_controllerUID != value)
                {
                    // Tracked entities outside the Added state cannot move to another key; the
                    // setter throws instead.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Drops a Controller whose UID disagrees with the new key, so the
                        // reference and the key never point at different rows. This is not done
                        // during deserialization.
                        if (this.Controller != null && this.Controller.UID != value)
                        {
                            this.Controller = null;
                        }
                    }
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private global::System.Guid _controllerUID;
    
        [DataMemberAttribute()]
        public global::System.Guid CardUID
        {
            get
            {
                return _cardUID;
            }
            set
            {
                if (_cardUID != value)
                {
                    // Same rule as ControllerUID: a tracked entity must be Added for its CardUID
                    // to change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // For example, with a Card of UID C1 attached, setting CardUID to C2 nulls
                        // Card, and its fixup removes this entity from that Card's
                        // Controllers_Cards.
                        if (this.Card != null && this.Card.UID != value)
                        {
                            this.Card = null;
                        }
                    }
                    _cardUID = value;
                    OnPropertyChanged("CardUID");
                }
            }
        }
        private global::System.Guid _cardUID;
    
        [DataMemberAttribute()]
        public global::System.Int32 MemoryLocation
        {
            get
            {
                return _memoryLocation;
            }
            set
            {
                // MemoryLocation is not a key property, so the only effect of a change is the
                // usual Modified marking and notification.
                if (_memoryLocation != value)
                {
                    _memoryLocation = value;
                    OnPropertyChanged("MemoryLocation");
                }
            }
        }
        private global::System.Int32 _memoryLocation;
    
        [DataMemberAttribute()]
        public global::System.Boolean IsDeployed
        {
            get
            {
                return _isDeployed;
            }
            set
            {
                // Same-value assignments are ignored, so the flag only dirties the entity on a
                // real change.
                if (_isDeployed != value)
                {
                    _isDeployed = value;
                    OnPropertyChanged("IsDeployed");
                }
            }
        }
        private global::System.Boolean _isDeployed;

        #endregion

        #region Navigation Properties
    
        [DataMemberAttribute()]
        public Controller Controller
        {
            get
            {
                return _controller;
            }
            set
            {
                if (!ReferenceEquals(_controller, value))
                {
                    // A null value is always allowed. Otherwise, while tracked and not Added, the
                    // Controller's UID must equal ControllerUID, so an entity keyed G1 rejects a
                    // Controller of UID G2.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (ControllerUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
    
                    // Saved before overwriting so that FixupController can detach this entity from
                    // the old Controller.
                    Controller previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    // No Modified marking here; OriginalValues in the fixup carries the reference
                    // change.
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;
    
        [DataMemberAttribute()]
        public Card Card
        {
            get
            {
                return _card;
            }
            set
            {
                if (!ReferenceEquals(_card, value))
                {
                    // The same identifying check applies to Card. With CardUID C1, only a Card of
                    // UID C1 or null may be assigned while tracked and not Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (CardUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
    
                    // Saved before overwriting so that FixupCard can detach this entity from the
                    // old Card.
                    Card previousValue = _card;
                    _card = value;
                    FixupCard(previousValue);
                    OnNavigationPropertyChanged("Card");
                }
            }
        }
        private Card _card;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Moves Unchanged to Modified. Added and Deleted are kept so that the pending insert
            // or delete is not lost.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // The interface event forwards to a private backing event that OnPropertyChanged and
        // OnNavigationPropertyChanged invoke.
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
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation with the state-changing handler attached, so every tracker in use
                // reports deletes back to this entity.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is taken off the old tracker before the new one is stored, so only
                // the current tracker drives ClearNavigationProperties.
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
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When this entity becomes Deleted, both references are cleared, and the fixups pull
            // it out of the Controller and Card collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // A handler for another tracker's ObjectStateChanging event; a reported Deleted state
        // cascades to this entity.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Null passes each setter's identifying check, so both fixups always run here.
            Controller = null;
            Card = null;
        }

        #endregion

        #region Association Fixup
    
        private void FixupController(Controller previousValue)
        {
            // Skips all synchronization while the object is being deserialized.
            if (IsDeserializing)
            {
                return;
            }

            // Removes this entity from the old Controller's Controllers_Cards when it is still
            // there.
            if (previousValue != null && previousValue.Controllers_Cards.Contains(this))
            {
                previousValue.Controllers_Cards.Remove(this);
            }

            if (Controller != null)
            {
                // Adds only if absent, so one entity appears once in the new Controller's list.
                if (!Controller.Controllers_Cards.Contains(this))
                {
                    Controller.Controllers_Cards.Add(this);
                }
                // Keeps ControllerUID equal to the attached Controller; the setter's identifying
                // check already ensured they match when tracked and not Added.
                ControllerUID = Controller.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A return to the stored original erases the record. For example, Controller X to
                // Y records X, and Y back to X removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                     && (ChangeTracker.OriginalValues["Controller"] == Controller))
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // An untracked Controller joined to a tracked entity starts tracking too.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }
    
        private void FixupCard(Card previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removes this entity from the old Card's Controllers_Cards when it is still present.
            if (previousValue != null && previousValue.Controllers_Cards.Contains(this))
            {
                previousValue.Controllers_Cards.Remove(this);
            }

            if (Card != null)
            {
                if (!Card.Controllers_Cards.Contains(this))
                {
                    Card.Controllers_Cards.Add(this);
                }
                // Copies the Card's UID into the key, keeping CardUID and Card consistent.
                CardUID = Card.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Works the same way as for Controller: a revert to the recorded Card deletes the
                // entry instead of recording a new one.
                if (ChangeTracker.OriginalValues.ContainsKey("Card")
                     && (ChangeTracker.OriginalValues["Card"] == Card))
                {
                    ChangeTracker.OriginalValues.Remove("Card");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Card", previousValue);
                }
                // A newly attached, untracked Card begins tracking once this entity is tracked.
                if (Card != null && !Card.ChangeTracker.ChangeTrackingEnabled)
                {
                    Card.StartTracking();
                }
            }
        }

        #endregion

        #region Deserialization Methods
    
        // Set only by the two serialization callbacks below, and read by the setters and fixups.
        protected bool IsDeserializing
        {
            get;
            private set;
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Deserialization always finishes with tracking turned on for this entity.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Detach and Clone
    
        // Cuts both navigation references but keeps their UIDs in the key fields, with tracking
        // stopped while the references are cleared and started again afterwards.
        public virtual void Unit()
        {
            this.StopTracking();

            // Takes the attached Controller's UID when there is one, otherwise the stored key, so
            // the key survives the nulling below.
            Guid controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID;

            // For example, with CardUID C1 and no Card attached, the key stays C1 after the
            // reference is cleared.
            Guid cardUID = Card != null ? Card.UID : CardUID;
            Card = null;
            CardUID = cardUID;

            this.StartTracking();
        }
    
        public virtual object Clone()
        {
            // The clone receives the two keys and two scalars only; it has no references to
            // Controller or Card and no recorded original values.
            var clone = new Controllers_Cards();
            clone.ControllerUID = ControllerUID;
            clone.CardUID = CardUID;
            clone.MemoryLocation = MemoryLocation;
            clone.IsDeployed = IsDeployed;
            // Called once all four values are assigned to the clone.
            clone.AcceptChanges();
            return clone;
        }

        #endregion
        // These equal the navigation property names and the OriginalValues keys used by the
        // fixups.
        public static readonly string ControllerName = "Controller";
        public static readonly string CardName = "Card";
    }
}
