/*
 * Adds change tracking, cascade deletion, deserialization hooks, cloning and relationship fixup to
 * the entity that links one AccessGroup to one SecurityGroup. A lazily created ObjectChangeTracker
 * is shared by these members. When that tracker reports a move to Deleted, both navigation
 * references are cleared, and the fixup methods then remove the entity from each group's
 * AccessGroups_SecurityGroups collection. The navigation setters call FixupAccessGroup and
 * FixupSecurityGroup after storing a new reference, which keeps the group's collection, the
 * foreign key and the tracker's original values in step. The deserialization callbacks set
 * IsDeserializing so fixup is skipped while the stream is read, then switch tracking on.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.Runtime.Serialization;


namespace RALNONO.Common.Entities
{
    public partial class AccessGroups_SecurityGroups
    {
        #region ChangeTracking
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first read and subscribed once, so every member that
            // touches ChangeTracker, including the OnDeserialized callback, gets a tracker wired
            // to HandleObjectStateChanging.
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
                // Unsubscribing from the replaced tracker stops it from calling back into this
                // entity after the swap; a null value leaves no tracker until the next read of the
                // getter recreates one.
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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters here: clearing both references runs each fixup,
            // which takes this entity out of the old groups' collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Cascade Delete

        // These methods are hooked into the FixupCollection events in the entity constructor for any navigation property
        // on the other end of a relationship that has cascade delete behavior defined.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // A principal going to Deleted carries this link entity into Deleted as well.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Deserialization Methods


        /// <summary>
        /// Indicates whether the object is currently being deserialized.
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
            // Reading ChangeTracker here also creates a tracker if the stream carried none, so a
            // deserialized entity comes back with tracking switched on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region IUnitable Members

        public virtual void Unit()
        {
            // The key writes below run between StopTracking and StartTracking; the key setters
            // throw only while ChangeTrackingEnabled is true and the state is not Added.
            this.StopTracking();
            // Store the identifiers and null out the navigation references
            var AccessGroupTempUID = (this.AccessGroup != null ? this.AccessGroup.UID : this.AccessGroupUID);
            // Set the reference to null
            this.AccessGroup = null;
            // The referenced group's UID takes priority over the stored key, so if AccessGroup.UID
            // were G2 while AccessGroupUID held G1, the entity ends with key G2 and no reference.
            this.AccessGroupUID = AccessGroupTempUID;
            var SecurityGroupTempUID = (this.SecurityGroup != null ? this.SecurityGroup.UID : this.SecurityGroupUID);
            // Set the reference to null
            this.SecurityGroup = null;
            this.SecurityGroupUID = SecurityGroupTempUID;
            this.StartTracking();
        }

        #endregion
        #region ICloneable Members

        public virtual object Clone()
        {
            // Only the two keys and NotInUse are copied; no navigation reference is copied, so
            // this code puts the clone in neither group's collection.
            var clone = new RALNONO.Common.Entities.AccessGroups_SecurityGroups();
            clone.AccessGroupUID = this.AccessGroupUID;
            clone.SecurityGroupUID = this.SecurityGroupUID;
            clone.NotInUse = this.NotInUse;
            clone.AcceptChanges();
            return clone;
        }

        #endregion
        #region Fixup

        private void FixupAccessGroup(AccessGroup previousValue)
        {
            // While the stream is being read, the collections and keys are left as deserialized
            // instead of being rebuilt from half-loaded references.
            if (IsDeserializing)
            {
                return;
            }

           // The entity is detached from the old principal's collection first, so a link moved
           // from group A to group B is not listed under both.
           if (previousValue != null && previousValue.AccessGroups_SecurityGroups.Contains(this))
            {
                previousValue.AccessGroups_SecurityGroups.Remove(this);
            }
    
            if (this.AccessGroup != null)
            {
                if (!this.AccessGroup.AccessGroups_SecurityGroups.Contains(this))
                {
                    this.AccessGroup.AccessGroups_SecurityGroups.Add(this);
                }
                // This keeps the foreign key equal to the new principal's UID; a null reference
                // leaves the key unchanged.
                if (AccessGroupUID != this.AccessGroup.UID)
                {
                    AccessGroupUID = this.AccessGroup.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This undoes a round trip: after A→B the original A is recorded, and a later B→A
                // finds the stored A equal to the current value and drops the entry, so no
                // reference change is pending; otherwise previousValue is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("AccessGroup")
                    && (ChangeTracker.OriginalValues["AccessGroup"] == this.AccessGroup))
                {
                    ChangeTracker.OriginalValues.Remove("AccessGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AccessGroup", previousValue);
                }
                // A principal attached to a tracked link is brought into tracking too.
                if (this.AccessGroup != null && !this.AccessGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.AccessGroup.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// These are the same steps as FixupAccessGroup, applied to the SecurityGroup side and the
        /// "SecurityGroup" original-value key.
        /// </summary>
        private void FixupSecurityGroup(SecurityGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

           if (previousValue != null && previousValue.AccessGroups_SecurityGroups.Contains(this))
            {
                previousValue.AccessGroups_SecurityGroups.Remove(this);
            }
    
            if (this.SecurityGroup != null)
            {
                if (!this.SecurityGroup.AccessGroups_SecurityGroups.Contains(this))
                {
                    this.SecurityGroup.AccessGroups_SecurityGroups.Add(this);
                }
                if (SecurityGroupUID != this.SecurityGroup.UID)
                {
                    SecurityGroupUID = this.SecurityGroup.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup")
                    && (ChangeTracker.OriginalValues["SecurityGroup"] == this.SecurityGroup))
                {
                    ChangeTracker.OriginalValues.Remove("SecurityGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecurityGroup", previousValue);
                }
                if (this.SecurityGroup != null && !this.SecurityGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.SecurityGroup.StartTracking();
                }
            }
        }

        #endregion
    }
}
