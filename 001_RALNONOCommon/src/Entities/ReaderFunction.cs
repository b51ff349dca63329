// Self-tracking entity ReaderFunction of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Card))]
    public partial class ReaderFunction : IObjectWithChangeTracker, INotifyPropertyChanged, IEntityWithNameAndUID, IEntity, IUniqueEntity
    {
        #region Primitive Properties

        [DataMember]
        public string Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged("Color");
                }
            }
        }
        private string _color;

        [DataMember]
        public int FunctionID
        {
            get { return _functionID; }
            set
            {
                if (_functionID != value)
                {
                    _functionID = value;
                    OnPropertyChanged("FunctionID");
                }
            }
        }
        private int _functionID;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        #endregion

        public Guid GetUID()
        {
            return UID;
        }

        #region Navigation Properties

        [DataMember]
        public bool CardsIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Card> Cards
        {
            get
            {
                if (_cards == null)
                {
                    _cards = new TrackableCollection<Card>();
                    _cards.CollectionChanged += FixupCards;
                }
                return _cards;
            }
            set
            {
                if (!ReferenceEquals(_cards, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cards != null)
                    {
                        _cards.CollectionChanged -= FixupCards;
                    }
                    _cards = value;
                    if (_cards != null)
                    {
                        _cards.CollectionChanged += FixupCards;
                    }
                    OnNavigationPropertyChanged("Cards");
                }
            }
        }
        private TrackableCollection<Card> _cards;

        #endregion

        #region Known functions

        /// <summary>
        /// Each function's row has the function's number as the first part of its UID, as 005's
        /// API_CardReaderFunctionTypes gives them (Wiegand 00000001-..., Magnetic 00000002-...).
        /// </summary>
        public static readonly Dictionary<int, Guid> FunctionGuidDictionary = Enum.GetValues(typeof(ReaderEnums.ReaderFunctionType)).Cast<int>().Distinct()
            .ToDictionary(v => v, v => new Guid(v.ToString("x8") + "-0000-0000-0000-000000000000"));

        /// <summary>The function of each known UID.</summary>
        public static readonly Dictionary<Guid, ReaderEnums.ReaderFunctionType> GuidToReaderFunctionDictionary = FunctionGuidDictionary.ToDictionary(p => p.Value, p => (ReaderEnums.ReaderFunctionType)p.Key);

        public static readonly Guid WiegandUID = FunctionGuidDictionary[(int)ReaderEnums.ReaderFunctionType.Wiegand];
        public static readonly Guid MagneticUID = FunctionGuidDictionary[(int)ReaderEnums.ReaderFunctionType.Magnetic];
        public static readonly Guid BiometricUID = FunctionGuidDictionary[(int)ReaderEnums.ReaderFunctionType.Biometric];
        public static readonly Guid LprUID = FunctionGuidDictionary[(int)ReaderEnums.ReaderFunctionType.LPR];

        #endregion

        #region ChangeTracking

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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs objectStateChangingEventArgs)
        {
            if (objectStateChangingEventArgs.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Cards.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupCards(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Card item in e.NewItems)
                {
                    item.ReaderFunction = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cards", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Card item in e.OldItems)
                {
                    if (ReferenceEquals(item.ReaderFunction, this))
                    {
                        item.ReaderFunction = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cards", item);
                    }
                }
            }
        }

        #endregion
    }
}
