/*
 * Models one face record on a biometric device as a self-tracking entity. Byte fields and arrays
 * hold image, infrared image and template data, and extra templates are stored as JSON text in
 * TemplateExBackend and exposed as TemplateEx values. A face belongs to at most one
 * BioDevCardholder; the navigation setter and FixupBioDevCardholder keep that reference, the
 * cardholder's BioDevFaces collection and the BioDevCardholder_UID foreign key in step. Scalar
 * setters mark the entity Modified and raise notifications, deserialization suspends fixup until
 * tracking is switched on, and Unit and Clone produce a detached or copied face.
 */
using RALNONO.Common.Collective.Interfaces;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using System.Linq;

namespace RALNONO.Common.Entities
{
    [DataServiceKey("UID")]
    [EntitySet("BioDevFace")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(BioDevCardholder))]
    public partial class BioDevFace : IEntity, IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Own key of the face, unrelated to the cardholder key. Once tracking is enabled it can
        /// change only while the entity is Added.
        /// </summary>
        [DataMember]
        public System.Guid UID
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
        private System.Guid _uID;
    
        [DataMember]
        public byte FaceIndex
        {
            get { return _faceIndex; }
            set
            {
                if (_faceIndex != value)
                {
                    _faceIndex = value;
                    OnPropertyChanged("FaceIndex");
                }
            }
        }
        private byte _faceIndex;

        [DataMember]
        public byte NumOfTemplate
        {
            get { return _numOfTemplate; }
            set
            {
                if (_numOfTemplate != value)
                {
                    _numOfTemplate = value;
                    OnPropertyChanged("NumOfTemplate");
                }
            }
        }
        private byte _numOfTemplate;
    
        /// <summary>
        /// The inequality test compares array references, so assigning a new array with equal
        /// contents counts as a change, while editing bytes in place raises nothing.
        /// </summary>
        [DataMember]
        public byte[] ImageData
        {
            get { return _imageData; }
            set
            {
                if (_imageData != value)
                {
                    _imageData = value;
                    OnPropertyChanged("ImageData");
                }
            }
        }
        private byte[] _imageData;

        [DataMember]
        public byte[] IrImageData
        {
            get { return _irImageData; }
            set
            {
                if (_irImageData != value)
                {
                    _irImageData = value;
                    OnPropertyChanged("IrImageData");
                }
            }
        }
        private byte[] _irImageData;

        [DataMember]
        public byte[] TemplateData
        {
            get { return _templateData; }
            set
            {
                if (_templateData != value)
                {
                    _templateData = value;
                    OnPropertyChanged("TemplateData");
                }
            }
        }
        private byte[] _templateData;
    
        [DataMember]
        public string TemplateExBackend
        {
            get { return _templateExBackend; }
            set
            {
                if (_templateExBackend != value)
                {
                    _templateExBackend = value;
                    OnPropertyChanged("TemplateExBackend");
                }
            }
        }
        private string _templateExBackend;
    
        [DataMember]
        public bool IsEX
        {
            get { return _isEX; }
            set
            {
                if (_isEX != value)
                {
                    _isEX = value;
                    OnPropertyChanged("IsEX");
                }
            }
        }
        private bool _isEX;
    
        [DataMember]
        public byte Flag
        {
            get { return _flag; }
            set
            {
                if (_flag != value)
                {
                    _flag = value;
                    OnPropertyChanged("Flag");
                }
            }
        }
        private byte _flag;
    
        /// <summary>
        /// Foreign key to the owning BioDevCardholder; null means no owner. Each change passes the
        /// old value to RecordOriginalValue even when tracking is off. Outside deserialization, a
        /// key that no longer matches the linked cardholder's UID clears the navigation.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> BioDevCardholder_UID
        {
            get { return _bioDevCardholder_UID; }
            set
            {
                if (_bioDevCardholder_UID != value)
                {
                    ChangeTracker.RecordOriginalValue("BioDevCardholder_UID", _bioDevCardholder_UID);
                    if (!IsDeserializing)
                    {
                        if (BioDevCardholder != null && BioDevCardholder.UID != value)
                        {
                            BioDevCardholder = null;
                        }
                    }
                    _bioDevCardholder_UID = value;
                    OnPropertyChanged("BioDevCardholder_UID");
                }
            }
        }
        private Nullable<System.Guid> _bioDevCardholder_UID;
    
        /// <summary>
        /// A separate, non-nullable key; no code here derives it from the navigation, and only
        /// Clone copies it.
        /// </summary>
        [DataMember]
        public System.Guid CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private System.Guid _cardholderUID;

        /// <summary>
        /// Stored independently of ImageData; nothing here keeps it equal to the array's length.
        /// </summary>
        [DataMember]
        public long ImageLen
        {
            get { return _imageLen; }
            set
            {
                if (_imageLen != value)
                {
                    _imageLen = value;
                    OnPropertyChanged("ImageLen");
                }
            }
        }
        private long _imageLen;

        [DataMember]
        public long IrImageLen
        {
            get { return _irImageLen; }
            set
            {
                if (_irImageLen != value)
                {
                    _irImageLen = value;
                    OnPropertyChanged("IrImageLen");
                }
            }
        }
        private long _irImageLen;

    
        #endregion
        #region Navigation Properties

        /// <summary>
        /// No key check is made here, so any owner may be assigned and FixupBioDevCardholder
        /// rewrites BioDevCardholder_UID to match. Assigning the current object is a no-op, which
        /// ends the round trip with the cardholder's collection fixup.
        /// </summary>
        [DataMember]
        public BioDevCardholder BioDevCardholder
        {
            get { return _bioDevCardholder; }
            set
            {
                if (!ReferenceEquals(_bioDevCardholder, value))
                {
                    var previousValue = _bioDevCardholder;
                    _bioDevCardholder = value;
                    FixupBioDevCardholder(previousValue);
                    OnNavigationPropertyChanged("BioDevCardholder");
                }
            }
        }
        private BioDevCardholder _bioDevCardholder;
        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Any state other than Added or Deleted becomes Modified when a scalar changes.
        /// </summary>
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

        /// <summary>
        /// Navigation changes only notify listeners and leave ChangeTracker.State unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #region INotifyPropertyChanged Members
    
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
    
        /// <summary>
        /// Created lazily; the setter moves the state-change handler so only the current tracker
        /// can detach this face.
        /// </summary>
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
    
        /// <summary>
        /// Entering Deleted removes the face from its cardholder, since ClearNavigationProperties
        /// goes through the navigation setter and its fixup.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        } 

        protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// Only the flag is set here; this class has no non-serialized state to rebuild.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on only after all members are read, so serializer writes are
            // not recorded as edits.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            BioDevCardholder = null;
        }

        #endregion
        public static readonly string BioDevCardholderName = "BioDevCardholder";

        /// <summary>
        /// A new face gets a fresh random key; the overload takes an existing one.
        /// </summary>
        public BioDevFace()
        {
            UID = Guid.NewGuid();
        }

        public BioDevFace(Guid uid)
        {
            UID = uid;
        }

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Not a data member: only TemplateExBackend is serialized. Each get parses the JSON into a
        /// new array, so edits to the returned array are lost unless it is assigned back. Null or
        /// empty text gives an empty array, while assigning null stores the JSON text null, which
        /// reads back as null.
        /// </summary>
        public TemplateEx[] TemplateEx
        {
            get
            {
                if (string.IsNullOrEmpty(TemplateExBackend)) return new TemplateEx[0];
                var templateEx = JsonConvert.DeserializeObject<TemplateEx[]>(TemplateExBackend);
                return templateEx;
            }

            set
            {
                TemplateExBackend = JsonConvert.SerializeObject(value);
            }
        }

        /// <summary>
        /// Detaches the face while keeping its owner key. Clearing the navigation removes the face
        /// from the cardholder's BioDevFaces and nulls the key through fixup, so the key is
        /// captured first and restored afterward. Example: linked to a cardholder with UID G, the
        /// face ends unlinked with BioDevCardholder_UID G.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            var cardHolderUid =
                BioDevCardholder != null ? (Guid?)BioDevCardholder.UID : BioDevCardholder_UID;
            BioDevCardholder = null;
            BioDevCardholder_UID = cardHolderUid;
            this.StartTracking();
        }

        /// <summary>
        /// Copies every scalar field but no navigation, and the byte arrays are shared with the
        /// source rather than duplicated. The new face gets a fresh key before UID overwrites it,
        /// and AcceptChanges is called on the copy.
        /// </summary>
        public virtual object Clone()
        {
            var biodevface = new BioDevFace();
            biodevface.UID = UID;
            biodevface.FaceIndex = FaceIndex;
            biodevface.NumOfTemplate = NumOfTemplate;
            biodevface.ImageData = ImageData;
            biodevface.IrImageData = IrImageData;
            biodevface.TemplateData = TemplateData;
            biodevface.TemplateExBackend = TemplateExBackend;
            biodevface.IsEX = IsEX;
            biodevface.Flag = Flag;
            biodevface.BioDevCardholder_UID = BioDevCardholder_UID;
            biodevface.CardholderUID = CardholderUID;
            biodevface.ImageLen = ImageLen;
            biodevface.IrImageLen = IrImageLen;

            biodevface.AcceptChanges();

            return biodevface;
        }
    }
    
    #region Association Fixup
    public partial class BioDevFace
    {

    
        /// <summary>
        /// Keeps the face in its owner's BioDevFaces and the foreign key equal to the owner's UID.
        /// The Contains checks prevent duplicates and end the loop with FixupBioDevFaces, which
        /// sets the navigation back to the same owner. With skipKeys false, the value every call
        /// here uses, losing the owner also nulls BioDevCardholder_UID.
        /// </summary>
        private void FixupBioDevCardholder(BioDevCardholder previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.BioDevFaces.Contains(this))
            {
                previousValue.BioDevFaces.Remove(this);
            }

            if (BioDevCardholder != null)
            {
                if (!BioDevCardholder.BioDevFaces.Contains(this))
                {
                    BioDevCardholder.BioDevFaces.Add(this);
                }
                this.BioDevCardholder_UID = BioDevCardholder.UID;
            }
            else if (!skipKeys)
            {
                this.BioDevCardholder_UID = default(Nullable<System.Guid>);
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new owner equals the recorded original, the change is undone and the
                // record is dropped; otherwise the previous owner is passed to
                // RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("BioDevCardholder")
                    && ChangeTracker.OriginalValues["BioDevCardholder"] == BioDevCardholder)
                {
                    ChangeTracker.OriginalValues.Remove("BioDevCardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("BioDevCardholder", previousValue);
                }
                // An owner whose tracking is off has StartTracking called on it, so both ends
                // share the same tracking setting.
                if (BioDevCardholder != null && !BioDevCardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    BioDevCardholder.StartTracking();
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Element type for the JSON in TemplateExBackend; Json.NET writes each byte array as a base64
    /// string. Because it is a struct, copies share the same arrays.
    /// </summary>
    public struct TemplateEx
    {
        public byte[] Data { get; set; }
        public byte IsIR { get; set; }
        public byte[] Reserved { get; set; }
    }
}
