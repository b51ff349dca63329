/*
 * Defines the link entity that pairs one AccessGroup with one SecurityGroup, keyed by the two
 * group UIDs and carrying a NotInUse flag. The key setters refuse changes while tracking is on and
 * the state is not Added, and they drop a navigation reference whose UID no longer matches the
 * key. The navigation setters check a new principal against the key, store it, run the fixup
 * methods from the ChangeTracking part and raise PropertyChanged. Scalar changes also move the
 * tracker to Modified, while reference changes are recorded through the fixup's original values.
 */
using RALNONO.Common.Collective.Interfaces;
using System;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    // The EntitySetAttribute is used to mark the EntitySet pluralized values required by the WCF Data Service over the Entity Framework Model
    [EntitySet("AccessGroups_SecurityGroups")]
    [DataServiceKey(new string[]
    {
        "AccessGroupUID", 
        "SecurityGroupUID"
    })]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RALNONO.Common.Entities.AccessGroup))]
    [KnownType(typeof(RALNONO.Common.Entities.SecurityGroup))]
    public partial class AccessGroups_SecurityGroups : IEntity, IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        // The identity is built by joining the string forms of both keys, AccessGroupUID first,
        // and passing the text to GuidGenerator.CreateFromString; swapping the two keys gives a
        // different input string.
        public Guid GetUID()
        {
             return RALNONO.Common.Helpers.GuidGenerator.CreateFromString(AccessGroupUID.ToString() + SecurityGroupUID.ToString());
        }
        #region Primitive Properties
    
        [DataMember()]
        public Guid AccessGroupUID
        {
            get { return _accessGroupUID; }
            set
            {
                // Assigning the same value again does nothing and raises no notification, so it
                // does not mark the entity Modified.
                if (_accessGroupUID != value)
                {
                    // The key can change only when tracking is off or the entity is Added; for
                    // instance, a tracked Unchanged link throws here before any field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "AccessGroupUID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A reference whose UID disagrees with the new key is dropped, which runs
                        // FixupAccessGroup and removes this link from that group's collection;
                        // during deserialization the reference is left as read.
                        if (this.AccessGroup != null && this.AccessGroup.UID != value)
                        {
                            this.AccessGroup = null;
                        }
                    }
                    _accessGroupUID = value;
                    OnPropertyChanged("AccessGroupUID");
                }
            }
        }
        private Guid _accessGroupUID;
    
        [DataMember()]
        public Guid SecurityGroupUID
        {
            get { return _securityGroupUID; }
            set
            {
                if (_securityGroupUID != value)
                {
                    // The same key rule applies as for AccessGroupUID, on the SecurityGroup side.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "SecurityGroupUID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (this.SecurityGroup != null && this.SecurityGroup.UID != value)
                        {
                            this.SecurityGroup = null;
                        }
                    }
                    _securityGroupUID = value;
                    OnPropertyChanged("SecurityGroupUID");
                }
            }
        }
        private Guid _securityGroupUID;
    
        [DataMember()]
        public bool NotInUse
        {
            get { return _notInUse; }
            set
            {
                // NotInUse is not part of the key, so it can change in any state; a change marks
                // the entity Modified through OnPropertyChanged.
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
    
        [DataMember()]
        public AccessGroup AccessGroup
        {
            get { return _accessGroup; }
            set
            {
                // The comparison is by reference, so assigning an equal but distinct AccessGroup
                // object still runs fixup.
                if (!ReferenceEquals(_accessGroup, value))
                {
                    // Clearing the reference is allowed in every state; only a non-null value
                    // whose UID differs from AccessGroupUID is rejected on a tracked, non-Added
                    // link.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (AccessGroupUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The field is updated before fixup, so FixupAccessGroup sees the new
                    // reference in this.AccessGroup and the old one in previousValue.
                    var previousValue = _accessGroup;
                    _accessGroup = value;
                    FixupAccessGroup(previousValue);
                    OnNavigationPropertyChanged("AccessGroup");
                }
            }
        }
        private AccessGroup _accessGroup;
    
        [DataMember()]
        public SecurityGroup SecurityGroup
        {
            get { return _securityGroup; }
            set
            {
                if (!ReferenceEquals(_securityGroup, value))
                {
                    // The same identifying-relationship check and fixup order apply as for
                    // AccessGroup, matched against SecurityGroupUID.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (SecurityGroupUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _securityGroup;
                    _securityGroup = value;
                    FixupSecurityGroup(previousValue);
                    OnNavigationPropertyChanged("SecurityGroup");
                }
            }
        }
        private SecurityGroup _securityGroup;

        #endregion

        #region INotifyPropertyChanged Implementation
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted take precedence over Modified: a new link stays an insert and a
            // deleted one stays a delete, while Unchanged or Modified becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // The tracker state is not touched here; reference changes are recorded in OriginalValues
        // by the fixup methods instead.
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // The event is implemented explicitly, so handlers attach through the
        // INotifyPropertyChanged interface and are stored in the private _propertyChanged event.
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region ChangeTracking

        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment goes through its setter, so both fixups run and this link
            // leaves both groups' collections.
            this.AccessGroup = null;
            this.SecurityGroup = null;
        }

        #endregion

        #region Additional Info

        // These hold the same text as the navigation property names, which also serve as the
        // OriginalValues keys used by the fixup methods.
        public static readonly string AccessGroupName = "AccessGroup";

        public static readonly string SecurityGroupName = "SecurityGroup";

        #endregion
    }
}
