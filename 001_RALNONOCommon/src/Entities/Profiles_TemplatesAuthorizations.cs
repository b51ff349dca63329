using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EntitySetAttribute("Profiles_TemplatesAuthorizations")]
    [DataServiceKey("ProfileUID", "TemplateUID")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Profile))]
    [KnownType(typeof(Template))]
    public partial class Profiles_TemplatesAuthorizations : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Guid ProfileUID
        {
            get
            {
                return _profileUID;
            }
            set
            {
                // Skipped when unchanged, so there is no state change and no event.
                if (_profileUID != value)
                {
                    // ProfileUID is part of the key, and changing it is allowed only while
                    // untracked or Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProfileUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Not touched during load, because the Profile may be set before or after this
                    // key.
                    if (!IsDeserializing)
                    {
                        // A mismatched Profile is detached so the key and the link never disagree.
                        if (this.Profile != null && this.Profile.UID != value)
                        {
                            this.Profile = null;
                        }
                    }
                    _profileUID = value;
                    OnPropertyChanged("ProfileUID");
                }
            }
        }
        private global::System.Guid _profileUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Guid TemplateUID
        {
            get
            {
                return _templateUID;
            }
            set
            {
                if (_templateUID != value)
                {
                    // TemplateUID is the second key part, under the same tracked-state rule.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TemplateUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A Template whose UID no longer matches is detached.
                        if (this.Template != null && this.Template.UID != value)
                        {
                            this.Template = null;
                        }
                    }
                    _templateUID = value;
                    OnPropertyChanged("TemplateUID");
                }
            }
        }
        private global::System.Guid _templateUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte GeneralTabAuthorization
        {
            get
            {
                return _generalTabAuthorization;
            }
            set
            {
                // The tab permission bytes are not keys. Each one changes freely and marks the
                // record Modified.
                if (_generalTabAuthorization != value)
                {
                    _generalTabAuthorization = value;
                    OnPropertyChanged("GeneralTabAuthorization");
                }
            }
        }
        private global::System.Byte _generalTabAuthorization;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte PersonalTabEditor
        {
            get
            {
                return _personalTabEditor;
            }
            set
            {
                if (_personalTabEditor != value)
                {
                    _personalTabEditor = value;
                    OnPropertyChanged("PersonalTabEditor");
                }
            }
        }
        private global::System.Byte _personalTabEditor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte LocationTabEditor
        {
            get
            {
                return _locationTabEditor;
            }
            set
            {
                if (_locationTabEditor != value)
                {
                    _locationTabEditor = value;
                    OnPropertyChanged("LocationTabEditor");
                }
            }
        }
        private global::System.Byte _locationTabEditor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte ExceptionsTabEditor
        {
            get
            {
                return _exceptionsTabEditor;
            }
            set
            {
                if (_exceptionsTabEditor != value)
                {
                    _exceptionsTabEditor = value;
                    OnPropertyChanged("ExceptionsTabEditor");
                }
            }
        }
        private global::System.Byte _exceptionsTabEditor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte ScheduleAGTabEditor
        {
            get
            {
                return _scheduleAGTabEditor;
            }
            set
            {
                if (_scheduleAGTabEditor != value)
                {
                    _scheduleAGTabEditor = value;
                    OnPropertyChanged("ScheduleAGTabEditor");
                }
            }
        }
        private global::System.Byte _scheduleAGTabEditor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte AttachedDocsTabEditor
        {
            get
            {
                return _attachedDocsTabEditor;
            }
            set
            {
                if (_attachedDocsTabEditor != value)
                {
                    _attachedDocsTabEditor = value;
                    OnPropertyChanged("AttachedDocsTabEditor");
                }
            }
        }
        private global::System.Byte _attachedDocsTabEditor;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Profile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                // Compares instances, so any new instance runs the fixup even when its UID is
                // equal.
                if (!ReferenceEquals(_profile, value))
                {
                    // A tracked, non-Added record accepts only a Profile matching ProfileUID. Null
                    // is always accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (ProfileUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _profile;
                    _profile = value;
                    FixupProfile(previousValue);
                    OnNavigationPropertyChanged("Profile");
                }
            }
        }
        private Profile _profile;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Template Template
        {
            get
            {
                return _template;
            }
            set
            {
                // Same identity check for Template.
                if (!ReferenceEquals(_template, value))
                {
                    // A tracked, non-Added record accepts only a Template whose UID equals
                    // TemplateUID.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (TemplateUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old Template is kept so the fixup can remove this record from it.
                    var previousValue = _template;
                    _template = value;
                    FixupTemplate(previousValue);
                    OnNavigationPropertyChanged("Template");
                }
            }
        }
        private Template _template;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Called by a sub-type when a property is changing.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are never overwritten by Modified.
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
        /// Called by a sub-type when a navigation property is changing.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The ObjectChangeTracker associated with this object.
        /// </summary>
        [DataMember()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation keeps the delete handler subscribed on every instance.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;            
            }
            set
            {
                // Unsubscribes from the replaced tracker before hooking the new one.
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
            // Deletion clears both links, so this record drops out of the Profile and Template
            // collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Cascade Delete

        /// <summary>
        /// Hooked to a principal's tracker, so a delete there cascades here.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Serialization

        /// <summary>
        /// Gets or sets a value that indicates whether this instance is being deserialized.
        /// </summary>
        /// <value>True if this instance is being deserialized; otherwise, false.</value>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// This method is called before this object is deserialized.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// This method is called after this object is deserialized.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking starts only after load completes, so setting keys during load is not
            // treated as an edit.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion

    #region Model Unit Method
    
    /// <summary>
    /// This method should be called by domain logic after an instance of Profiles_TemplatesAuthorizations 
    /// has been deserialized and validated.
    /// </summary>
    public virtual void Unit()
    {
        // Fix primary key and foreign key values that are null due to a bug in deserialization.
        this.StopTracking();
        // The key is taken from the attached Profile when present, otherwise the scalar is kept.
        global::System.Guid tmpProfiles_TemplatesAuthorizations_ProfileUID = Profile == null ? ProfileUID : Profile.UID;
        Profile = null;
        ProfileUID = tmpProfiles_TemplatesAuthorizations_ProfileUID;
        // The template key is restored in the same way after the profile key.
        global::System.Guid tmpProfiles_TemplatesAuthorizations_TemplateUID = Template == null ? TemplateUID : Template.UID;
        Template = null;
        TemplateUID = tmpProfiles_TemplatesAuthorizations_TemplateUID;
        this.StartTracking();
    }

    #endregion

        #region Clone

        /// <summary>
        /// Returns a new Profiles_TemplatesAuthorizations object that is a memberwise copy of this object.
        /// </summary>
        /// <returns>
        /// A new Profiles_TemplatesAuthorizations object that is a memberwise copy of this object.
        ///
        /// The new object is not associated to an Object Context and has a
        /// complete set of properties.
        /// 
        /// Navigation properties are not maintained; the related objects
        /// (if present) are not copied.
        /// </returns>
        public virtual object Clone()
        {
            // All eight scalar values are copied. Links are not, so the copy belongs to no
            // collection.
            var clone = new Profiles_TemplatesAuthorizations();
            clone.ProfileUID = this.ProfileUID;
            clone.TemplateUID = this.TemplateUID;
            clone.GeneralTabAuthorization = this.GeneralTabAuthorization;
            clone.PersonalTabEditor = this.PersonalTabEditor;
            clone.LocationTabEditor = this.LocationTabEditor;
            clone.ExceptionsTabEditor = this.ExceptionsTabEditor;
            clone.ScheduleAGTabEditor = this.ScheduleAGTabEditor;
            clone.AttachedDocsTabEditor = this.AttachedDocsTabEditor;
            
            // AcceptChanges leaves the copy clean instead of Modified from the assignments.
            clone.AcceptChanges();
            return clone;
        }
        #endregion
        /// <summary>
        /// Clears navigation properties when the object is deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Setters are used so both fixups unlink this record from its related collections.
            Profile = null;
            Template = null;
        }
    
        #region Fixup Methods
    
        private void FixupProfile(Profile previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Unlinks from the previous Profile only when it still contains this record.
            if (previousValue != null && previousValue.Profiles_TemplatesAuthorizations.Contains(this))
            {
                previousValue.Profiles_TemplatesAuthorizations.Remove(this);
            }
    
            if (Profile != null)
            {
                if (!Profile.Profiles_TemplatesAuthorizations.Contains(this))
                {
                    Profile.Profiles_TemplatesAuthorizations.Add(this);
                }
                // The key follows the attached Profile through the setter, which raises the
                // change.
                if (ProfileUID != Profile.UID)
                {
                    ProfileUID = Profile.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the original Profile removes the recorded change.
                if (ChangeTracker.OriginalValues.ContainsKey("Profile")
                    && (ChangeTracker.OriginalValues["Profile"] == Profile))
                {
                    ChangeTracker.OriginalValues.Remove("Profile");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Profile", previousValue);
                }
                // Tracking is extended to the linked Profile.
                if (Profile != null && !Profile.ChangeTracker.ChangeTrackingEnabled)
                {
                    Profile.StartTracking();
                }
            }
        }
    
        private void FixupTemplate(Template previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Unlinks from the previous Template only when it still contains this record.
            if (previousValue != null && previousValue.Profiles_TemplatesAuthorizations.Contains(this))
            {
                previousValue.Profiles_TemplatesAuthorizations.Remove(this);
            }
    
            if (Template != null)
            {
                if (!Template.Profiles_TemplatesAuthorizations.Contains(this))
                {
                    Template.Profiles_TemplatesAuthorizations.Add(this);
                }
                // TemplateUID follows the attached Template.
                if (TemplateUID != Template.UID)
                {
                    TemplateUID = Template.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the original Template cancels the recorded change.
                if (ChangeTracker.OriginalValues.ContainsKey("Template")
                    && (ChangeTracker.OriginalValues["Template"] == Template))
                {
                    ChangeTracker.OriginalValues.Remove("Template");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Template", previousValue);
                }
                // Tracking is extended to the linked Template.
                if (Template != null && !Template.ChangeTracker.ChangeTrackingEnabled)
                {
                    Template.StartTracking();
                }
            }
        }
    
        #endregion
    
        /// <summary>
        /// The name of the Profile navigation property.
        /// </summary>
        public static readonly string ProfileName = "Profile";
    
        /// <summary>
        /// The name of the Template navigation property.
        /// </summary>
        public static readonly string TemplateName = "Template";
    }
}
