/*
 * Holds a camera entity keyed by a GUID with a name and description, using the same self-tracking
 * pattern as BioTemplate. Its scalar setters skip unchanged values, mark the lazily created
 * ObjectChangeTracker Modified unless it is Added or Deleted, and raise PropertyChanged.
 * Direction, Index, Position and VideoLocation are plain auto-properties without DataMember.
 * DataContract serialization therefore leaves them out, and setting them neither raises
 * PropertyChanged nor changes the tracker state. Camera has no navigation properties, so the
 * Deleted handler and Unit have no references to detach.
 */
using System;
using System.Data.Services.Common;
using System.Windows;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    
         #region Camera

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataServiceKey("UID")]
        [EntitySet("Cameras")]
        [DataContract(IsReference = true)]
        public class Camera: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ICloneable
        {
            /// <summary>
            /// Assigns a fresh random key through the UID setter, which also creates the lazy
            /// ChangeTracker.
            /// </summary>
            public Camera()
            {
                UID = System.Guid.NewGuid();
            }

            public Camera(System.Guid uid)
            {
                UID = uid;
            }

            /// <summary>
            /// Not a data member. Clone does not copy this or the three properties below, so a
            /// clone keeps their default values.
            /// </summary>
            public double Direction { get; set; }

            public int Index { get; set; }

            /// <summary>
            /// System.Windows.Point, hence the WPF using above.
            /// </summary>
            public Point Position { get; set; }

            public Uri VideoLocation { get; set; }

            #region Primitive Properties
    
            [DataMember]
            public System.Guid UID
            {
                get 
                { 
                    return _uID; 
                }
                set
                {
                    if (_uID != value)
                    {
                        // Key changes are allowed only while tracking is off or the entity is
                        // Added; otherwise a different GUID throws.
                        if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                        _uID = value;
                        OnPropertyChanged("UID");
                    }
                }
            }
            private System.Guid _uID;
    
            [DataMember]
            public string Name
            {
                get 
                { 
                    return _name; 
                }
                set
                {
                    // String inequality compares contents, so an equal string raises nothing.
                    if (_name != value)
                    {
                        _name = value;
                        OnPropertyChanged("Name");
                    }
                }
            }
            private string _name;
    
            [DataMember]
            public string Description
            {
                get 
                { 
                    return _description; 
                }
                set
                {
                    if (_description != value)
                    {
                        _description = value;
                        OnPropertyChanged("Description");
                    }
                }
            }
            private string _description;
    

            #endregion


            #region Change Tracking
    
            protected virtual void OnPropertyChanged(String propertyName)
            {
                // Any state other than Added or Deleted becomes Modified on a scalar change.
                if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                {
                    ChangeTracker.State = ObjectState.Modified;
                }
                if (_propertyChanged != null)
                {
                    _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        
            /// <summary>
            /// Raises the event without changing the tracker state.
            /// </summary>
            protected virtual void OnNavigationPropertyChanged(String propertyName)
            {
                if (_propertyChanged != null)
                {
                    _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
    
            /// <summary>
            /// Explicit, so handlers attach only through an INotifyPropertyChanged reference.
            /// </summary>
            event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
            {
                add { _propertyChanged += value; }
                remove { _propertyChanged -= value; }
            }
            private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
            

            [DataMember]
            public ObjectChangeTracker ChangeTracker
            {
                get
                {
                    // Lazily created so the constructor's UID assignment finds a tracker; the
                    // deletion handler is wired here.
                    if (_changeTracker == null)
                    {
                        _changeTracker = new ObjectChangeTracker();
                        _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                    }
                    return _changeTracker;
                }
                set
                {
                    // The old tracker is unhooked so only the current one can trigger
                    // ClearNavigationProperties.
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
                // Runs ClearNavigationProperties on entering Deleted, which is empty in Camera
                // itself.
                if (e.NewState == ObjectState.Deleted)
                {
                    ClearNavigationProperties();
                }
            }

            /// <summary>
            /// Protected, so derived classes can tell whether setters are running during
            /// deserialization.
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
                // Switched on after all members are restored; from then on UID changes throw
                // unless the state is Added.
                ChangeTracker.ChangeTrackingEnabled = true;
            }

            #endregion

            /// <summary>
            /// Break all NavigationProperty relation to this Entity to be used when client calls DetachAll on the Context
            /// </summary>
            public virtual void Unit()
            {
                // With no navigation properties to break, Unit only calls StopTracking and then
                // StartTracking.
                this.StopTracking();
                this.StartTracking();
            }

            #region ICloneable

            /// <summary>
            /// Returns a clone of the Entity
            /// </summary>
            /// <returns>Clone of the Entity</returns>
            public virtual object Clone()
            {
                // The new instance's random key is overwritten on the next line with this entity's
                // key.
                var clone = new Camera();

                clone.UID = this.UID;
                clone.Name = this.Name;
                clone.Description = this.Description;

                clone.AcceptChanges();
                return clone;
            }
            #endregion

            /// <summary>
            /// Empty because Camera holds no references to other entities; derived classes can
            /// override it to clear their own.
            /// </summary>
            protected virtual void ClearNavigationProperties()
            {
            }

        }
        #endregion
}
