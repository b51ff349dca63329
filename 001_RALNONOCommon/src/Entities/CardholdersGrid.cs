/*
 * Holds one cardholder row as a serializable, change-tracked entity. Each [DataMember] data
 * property compares the new value with the stored one and, only when they differ, stores it and
 * calls OnPropertyChanged. OnPropertyChanged marks the shared ObjectChangeTracker as Modified,
 * unless it is Added or Deleted, and then raises PropertyChanged. UID, PinCode, OwnerSiteUID and
 * OwnerSiteName also refuse changes once tracking is enabled and the state is anything but Added.
 * The tracker is created on first read, and OnDeserializedMethod switches tracking on for received
 * objects. Clone copies every data property except ChangeTracker onto a new instance through the
 * same setters, then calls AcceptChanges.
 */
using RALNONO.Common.Collective.Interfaces;
using System;
using System.Data.Services.Common;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// With IsReference set, DataContractSerializer keeps object identity: an instance reached
    /// twice in one graph is written once and restored as a single object. DataServiceKey names UID
    /// as the entity key for WCF Data Services, even though other properties below carry the same
    /// key-style guard.
    /// </summary>
    [DataContract(IsReference = true)]
    [DataServiceKey("UID")]
    public class CardholdersGrid : IEntity, IUniqueEntity, System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker, System.ICloneable
    {
        /// <summary>
        /// The Guid is assigned through the UID setter, not the field. Because Guid.Empty differs
        /// from a new Guid, constructing an instance already reads ChangeTracker, which creates the
        /// tracker and hooks its handler, and runs OnPropertyChanged for UID before anyone can
        /// subscribe.
        /// </summary>
        public CardholdersGrid()
        {
            UID = System.Guid.NewGuid();
        }

        /// <summary>
        /// When uid is Guid.Empty, the setter sees no change, because the field already defaults to
        /// Guid.Empty. In that case no tracker is created and no notification runs. Any other value
        /// takes the same path as the parameterless constructor.
        /// </summary>
        public CardholdersGrid(System.Guid uid)
        {
            UID = uid;
        }

        #region Primitive Properties
        /// <summary>
        /// This is not a [DataMember], so it is neither serialized with the entity nor copied by
        /// Clone.
        /// </summary>
        private Visits_Visitors _visitVisitor;
        public Visits_Visitors VisitVisitor
        {
            get
            {
                return _visitVisitor;
            }
            // Unlike the data properties, this setter has no equality check. Assigning the same
            // reference again still calls OnPropertyChanged and so marks the tracker Modified
            // unless it is Added or Deleted.
            set
            {
                _visitVisitor = value;
                OnPropertyChanged("VisitVisitor");
            }
        }
        /// <summary>
        /// Reads the UID property, so it returns the same value and has no storage of its own.
        /// </summary>
        public Guid GetUID()
        {
            return UID;

        }

        /// <summary>
        /// Clears the status and both date-active flags but keeps FromDateValid and ToDateValid.
        /// Each assignment goes through its setter, so only values that actually change notify and
        /// mark Modified. Example: with CardholderStatus 3, IsFromDateActive true and
        /// IsToDateActive false, two notifications fire (CardholderStatus and IsFromDateActive) and
        /// the third assignment is silent.
        /// </summary>
        public void RestoreCardholder()
        {
            CardholderStatus = 0;
            IsFromDateActive = false;
            IsToDateActive = false;
        }


        [DataMember]
        public System.Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                // Guid inequality compares the 128-bit value, so reassigning an equal Guid skips
                // both the key guard and the notification.
                if (_uID != value)
                {
                    // The change is allowed only when tracking is off or the object is in the
                    // Added state. Otherwise the setter throws before the field is written, so the
                    // entity keeps its old UID. Example: a deserialized object (tracking enabled
                    // by OnDeserializedMethod) whose tracker says Modified rejects any new UID.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The value is stored before notifying, so PropertyChanged handlers that read
                    // UID already see the new value.
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;

        /// <summary>
        /// String inequality compares content ordinally. An equal string from another instance is
        /// therefore ignored, while null and the empty string count as different and do notify.
        /// </summary>
        [DataMember]
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                // This compare-then-store-then-notify pattern is repeated by every data property
                // below. Only the four key-style properties add a guard between the compare and
                // the store.
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }
        private string _firstName;

        [DataMember]
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }
        private string _lastName;

        [DataMember]
        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                if (_company != value)
                {
                    _company = value;
                    OnPropertyChanged("Company");
                }
            }
        }
        private string _company;

        [DataMember]
        public string DepartmentName
        {
            get
            {
                return _departmentName;
            }
            set
            {
                if (_departmentName != value)
                {
                    _departmentName = value;
                    OnPropertyChanged("DepartmentName");
                }
            }
        }
        private string _departmentName;

        [DataMember]
        public string TypeName
        {
            get
            {
                return _typeName;
            }
            set
            {
                if (_typeName != value)
                {
                    _typeName = value;
                    OnPropertyChanged("TypeName");
                }
            }
        }
        private string _typeName;

        [DataMember]
        public string CardholderIdNumber
        {
            get
            {
                return _cardholderIdNumber;
            }
            set
            {
                if (_cardholderIdNumber != value)
                {
                    _cardholderIdNumber = value;
                    OnPropertyChanged("CardholderIdNumber");
                }
            }
        }
        private string _cardholderIdNumber;

        [DataMember]
        public string SecGroupName
        {
            get
            {
                return _secGroupName;
            }
            set
            {
                if (_secGroupName != value)
                {
                    _secGroupName = value;
                    OnPropertyChanged("SecGroupName");
                }
            }
        }
        private string _secGroupName;

        /// <summary>
        /// The nullable comparison is lifted. Null to null is no change, and null to a value or a
        /// value to null notifies. Two DateTime values compare by ticks alone, so the same instant
        /// with a different Kind is treated as unchanged and not stored.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> FromDateValid
        {
            get
            {
                return _fromDateValid;
            }
            set
            {
                if (_fromDateValid != value)
                {
                    _fromDateValid = value;
                    OnPropertyChanged("FromDateValid");
                }
            }
        }
        private Nullable<System.DateTime> _fromDateValid;

        /// <summary>
        /// Nothing in this class checks that ToDateValid is later than FromDateValid; any pair of
        /// values, including nulls, is accepted.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ToDateValid
        {
            get
            {
                return _toDateValid;
            }
            set
            {
                if (_toDateValid != value)
                {
                    _toDateValid = value;
                    OnPropertyChanged("ToDateValid");
                }
            }
        }
        private Nullable<System.DateTime> _toDateValid;

        [DataMember]
        public Nullable<System.DateTime> LastPassDate
        {
            get
            {
                return _lastPassDate;
            }
            set
            {
                if (_lastPassDate != value)
                {
                    _lastPassDate = value;
                    OnPropertyChanged("LastPassDate");
                }
            }
        }
        private Nullable<System.DateTime> _lastPassDate;

        [DataMember]
        public string ReaderName
        {
            get
            {
                return _readerName;
            }
            set
            {
                if (_readerName != value)
                {
                    _readerName = value;
                    OnPropertyChanged("ReaderName");
                }
            }
        }
        private string _readerName;

        /// <summary>
        /// Arrays compare by reference. Assigning a different array with identical bytes still
        /// notifies and marks Modified. Changing bytes inside the stored array raises nothing and
        /// leaves the tracker untouched.
        /// </summary>
        [DataMember]
        public byte[] Photo
        {
            get
            {
                return _photo;
            }
            set
            {
                if (_photo != value)
                {
                    _photo = value;
                    OnPropertyChanged("Photo");
                }
            }
        }
        private byte[] _photo;

        /// <summary>
        /// This flag is stored independently of ToDateValid. RestoreCardholder is the only code
        /// here that sets it, clearing it to false.
        /// </summary>
        [DataMember]
        public bool IsToDateActive
        {
            get
            {
                return _isToDateActive;
            }
            set
            {
                if (_isToDateActive != value)
                {
                    _isToDateActive = value;
                    OnPropertyChanged("IsToDateActive");
                }
            }
        }
        private bool _isToDateActive;

        /// <summary>
        /// Like IsToDateActive, this flag is independent of the date value it sits beside and is
        /// cleared by RestoreCardholder.
        /// </summary>
        [DataMember]
        public bool IsFromDateActive
        {
            get
            {
                return _isFromDateActive;
            }
            set
            {
                if (_isFromDateActive != value)
                {
                    _isFromDateActive = value;
                    OnPropertyChanged("IsFromDateActive");
                }
            }
        }
        private bool _isFromDateActive;

        [DataMember]
        public string CardholderBPTemplate
        {
            get
            {
                return _cardholderBPTemplate;
            }
            set
            {
                if (_cardholderBPTemplate != value)
                {
                    _cardholderBPTemplate = value;
                    OnPropertyChanged("CardholderBPTemplate");
                }
            }
        }
        private string _cardholderBPTemplate;

        [DataMember]
        public string CarRegistrationNum
        {
            get
            {
                return _carRegistrationNum;
            }
            set
            {
                if (_carRegistrationNum != value)
                {
                    _carRegistrationNum = value;
                    OnPropertyChanged("CarRegistrationNum");
                }
            }
        }
        private string _carRegistrationNum;

        /// <summary>
        /// A byte, so values run from 0 to 255. RestoreCardholder writes 0.
        /// </summary>
        [DataMember]
        public byte CardholderStatus
        {
            get
            {
                return _cardholderStatus;
            }
            set
            {
                if (_cardholderStatus != value)
                {
                    _cardholderStatus = value;
                    OnPropertyChanged("CardholderStatus");
                }
            }
        }
        private byte _cardholderStatus;

        [DataMember]
        public string IDFreeText
        {
            get
            {
                return _iDFreeText;
            }
            set
            {
                if (_iDFreeText != value)
                {
                    _iDFreeText = value;
                    OnPropertyChanged("IDFreeText");
                }
            }
        }
        private string _iDFreeText;

        [DataMember]
        public string CardCodes
        {
            get
            {
                return _cardCodes;
            }
            set
            {
                if (_cardCodes != value)
                {
                    _cardCodes = value;
                    OnPropertyChanged("CardCodes");
                }
            }
        }
        private string _cardCodes;

        [DataMember]
        public string Mobile
        {
            get
            {
                return _mobile;
            }
            set
            {
                if (_mobile != value)
                {
                    _mobile = value;
                    OnPropertyChanged("Mobile");
                }
            }
        }
        private string _mobile;

        [DataMember]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }
        private string _email;

        /// <summary>
        /// Carries the same key-style guard as UID although it is not the DataServiceKey. Once
        /// tracking is enabled and the state is not Added, any different value, including null,
        /// throws InvalidOperationException. An equal string is accepted silently because the
        /// comparison runs first.
        /// </summary>
        [DataMember]
        public string PinCode
        {
            get
            {
                return _pinCode;
            }
            set
            {
                if (_pinCode != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PinCode' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pinCode = value;
                    OnPropertyChanged("PinCode");
                }
            }
        }
        private string _pinCode;

        [DataMember]
        public string AreaName
        {
            get
            {
                return _areaName;
            }
            set
            {
                if (_areaName != value)
                {
                    _areaName = value;
                    OnPropertyChanged("AreaName");
                }
            }
        }
        private string _areaName;

        /// <summary>
        /// Null and Guid.Empty are distinct values of Guid?, so switching between them is a change
        /// that notifies and marks Modified.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> AreaUID
        {
            get
            {
                return _areaUID;
            }
            set
            {
                if (_areaUID != value)
                {
                    _areaUID = value;
                    OnPropertyChanged("AreaUID");
                }
            }
        }
        private Nullable<System.Guid> _areaUID;

        /// <summary>
        /// A three-state value. Null to false, or false to null, is a change. The five bool, five
        /// int, five DateTime and twenty string CF_ properties all follow the plain
        /// compare-store-notify pattern with no key guard.
        /// </summary>
        [DataMember]
        public Nullable<bool> CF_BoolField_1
        {
            get
            {
                return _cF_BoolField_1;
            }
            set
            {
                if (_cF_BoolField_1 != value)
                {
                    _cF_BoolField_1 = value;
                    OnPropertyChanged("CF_BoolField_1");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_1;

        [DataMember]
        public Nullable<bool> CF_BoolField_2
        {
            get
            {
                return _cF_BoolField_2;
            }
            set
            {
                if (_cF_BoolField_2 != value)
                {
                    _cF_BoolField_2 = value;
                    OnPropertyChanged("CF_BoolField_2");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_2;

        [DataMember]
        public Nullable<bool> CF_BoolField_3
        {
            get
            {
                return _cF_BoolField_3;
            }
            set
            {
                if (_cF_BoolField_3 != value)
                {
                    _cF_BoolField_3 = value;
                    OnPropertyChanged("CF_BoolField_3");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_3;

        [DataMember]
        public Nullable<bool> CF_BoolField_4
        {
            get
            {
                return _cF_BoolField_4;
            }
            set
            {
                if (_cF_BoolField_4 != value)
                {
                    _cF_BoolField_4 = value;
                    OnPropertyChanged("CF_BoolField_4");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_4;

        [DataMember]
        public Nullable<bool> CF_BoolField_5
        {
            get
            {
                return _cF_BoolField_5;
            }
            set
            {
                if (_cF_BoolField_5 != value)
                {
                    _cF_BoolField_5 = value;
                    OnPropertyChanged("CF_BoolField_5");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_5;

        /// <summary>
        /// Null and 0 are distinct here, so clearing a stored 0 to null notifies.
        /// </summary>
        [DataMember]
        public Nullable<int> CF_IntField_1
        {
            get
            {
                return _cF_IntField_1;
            }
            set
            {
                if (_cF_IntField_1 != value)
                {
                    _cF_IntField_1 = value;
                    OnPropertyChanged("CF_IntField_1");
                }
            }
        }
        private Nullable<int> _cF_IntField_1;

        [DataMember]
        public Nullable<int> CF_IntField_2
        {
            get
            {
                return _cF_IntField_2;
            }
            set
            {
                if (_cF_IntField_2 != value)
                {
                    _cF_IntField_2 = value;
                    OnPropertyChanged("CF_IntField_2");
                }
            }
        }
        private Nullable<int> _cF_IntField_2;

        [DataMember]
        public Nullable<int> CF_IntField_3
        {
            get
            {
                return _cF_IntField_3;
            }
            set
            {
                if (_cF_IntField_3 != value)
                {
                    _cF_IntField_3 = value;
                    OnPropertyChanged("CF_IntField_3");
                }
            }
        }
        private Nullable<int> _cF_IntField_3;

        [DataMember]
        public Nullable<int> CF_IntField_4
        {
            get
            {
                return _cF_IntField_4;
            }
            set
            {
                if (_cF_IntField_4 != value)
                {
                    _cF_IntField_4 = value;
                    OnPropertyChanged("CF_IntField_4");
                }
            }
        }
        private Nullable<int> _cF_IntField_4;

        [DataMember]
        public Nullable<int> CF_IntField_5
        {
            get
            {
                return _cF_IntField_5;
            }
            set
            {
                if (_cF_IntField_5 != value)
                {
                    _cF_IntField_5 = value;
                    OnPropertyChanged("CF_IntField_5");
                }
            }
        }
        private Nullable<int> _cF_IntField_5;

        /// <summary>
        /// Follows the same lifted DateTime comparison as FromDateValid, so a Kind-only difference
        /// is ignored.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_1
        {
            get
            {
                return _cF_DateTimeField_1;
            }
            set
            {
                if (_cF_DateTimeField_1 != value)
                {
                    _cF_DateTimeField_1 = value;
                    OnPropertyChanged("CF_DateTimeField_1");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_1;

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_2
        {
            get
            {
                return _cF_DateTimeField_2;
            }
            set
            {
                if (_cF_DateTimeField_2 != value)
                {
                    _cF_DateTimeField_2 = value;
                    OnPropertyChanged("CF_DateTimeField_2");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_2;

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_3
        {
            get
            {
                return _cF_DateTimeField_3;
            }
            set
            {
                if (_cF_DateTimeField_3 != value)
                {
                    _cF_DateTimeField_3 = value;
                    OnPropertyChanged("CF_DateTimeField_3");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_3;

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_4
        {
            get
            {
                return _cF_DateTimeField_4;
            }
            set
            {
                if (_cF_DateTimeField_4 != value)
                {
                    _cF_DateTimeField_4 = value;
                    OnPropertyChanged("CF_DateTimeField_4");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_4;

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_5
        {
            get
            {
                return _cF_DateTimeField_5;
            }
            set
            {
                if (_cF_DateTimeField_5 != value)
                {
                    _cF_DateTimeField_5 = value;
                    OnPropertyChanged("CF_DateTimeField_5");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_5;

        /// <summary>
        /// Ordinal string comparison as for FirstName. Null and empty differ, and values are stored
        /// without trimming or length checks.
        /// </summary>
        [DataMember]
        public string CF_StringField_1
        {
            get
            {
                return _cF_StringField_1;
            }
            set
            {
                if (_cF_StringField_1 != value)
                {
                    _cF_StringField_1 = value;
                    OnPropertyChanged("CF_StringField_1");
                }
            }
        }
        private string _cF_StringField_1;

        [DataMember]
        public string CF_StringField_2
        {
            get
            {
                return _cF_StringField_2;
            }
            set
            {
                if (_cF_StringField_2 != value)
                {
                    _cF_StringField_2 = value;
                    OnPropertyChanged("CF_StringField_2");
                }
            }
        }
        private string _cF_StringField_2;

        [DataMember]
        public string CF_StringField_3
        {
            get
            {
                return _cF_StringField_3;
            }
            set
            {
                if (_cF_StringField_3 != value)
                {
                    _cF_StringField_3 = value;
                    OnPropertyChanged("CF_StringField_3");
                }
            }
        }
        private string _cF_StringField_3;

        [DataMember]
        public string CF_StringField_4
        {
            get
            {
                return _cF_StringField_4;
            }
            set
            {
                if (_cF_StringField_4 != value)
                {
                    _cF_StringField_4 = value;
                    OnPropertyChanged("CF_StringField_4");
                }
            }
        }
        private string _cF_StringField_4;

        [DataMember]
        public string CF_StringField_5
        {
            get
            {
                return _cF_StringField_5;
            }
            set
            {
                if (_cF_StringField_5 != value)
                {
                    _cF_StringField_5 = value;
                    OnPropertyChanged("CF_StringField_5");
                }
            }
        }
        private string _cF_StringField_5;

        [DataMember]
        public string CF_StringField_6
        {
            get
            {
                return _cF_StringField_6;
            }
            set
            {
                if (_cF_StringField_6 != value)
                {
                    _cF_StringField_6 = value;
                    OnPropertyChanged("CF_StringField_6");
                }
            }
        }
        private string _cF_StringField_6;

        [DataMember]
        public string CF_StringField_7
        {
            get
            {
                return _cF_StringField_7;
            }
            set
            {
                if (_cF_StringField_7 != value)
                {
                    _cF_StringField_7 = value;
                    OnPropertyChanged("CF_StringField_7");
                }
            }
        }
        private string _cF_StringField_7;

        [DataMember]
        public string CF_StringField_8
        {
            get
            {
                return _cF_StringField_8;
            }
            set
            {
                if (_cF_StringField_8 != value)
                {
                    _cF_StringField_8 = value;
                    OnPropertyChanged("CF_StringField_8");
                }
            }
        }
        private string _cF_StringField_8;

        [DataMember]
        public string CF_StringField_9
        {
            get
            {
                return _cF_StringField_9;
            }
            set
            {
                if (_cF_StringField_9 != value)
                {
                    _cF_StringField_9 = value;
                    OnPropertyChanged("CF_StringField_9");
                }
            }
        }
        private string _cF_StringField_9;

        [DataMember]
        public string CF_StringField_10
        {
            get
            {
                return _cF_StringField_10;
            }
            set
            {
                if (_cF_StringField_10 != value)
                {
                    _cF_StringField_10 = value;
                    OnPropertyChanged("CF_StringField_10");
                }
            }
        }
        private string _cF_StringField_10;

        /// <summary>
        /// A plain string with no guard; it can change in any tracker state.
        /// </summary>
        [DataMember]
        public string SharedStatus
        {
            get
            {
                return _sharedStatus;
            }
            set
            {
                if (_sharedStatus != value)
                {
                    _sharedStatus = value;
                    OnPropertyChanged("SharedStatus");
                }
            }
        }
        private string _sharedStatus;

        /// <summary>
        /// Guarded like UID. Clone writes this through the setter, so the guard runs against the
        /// clone's freshly created tracker, not the source's.
        /// </summary>
        [DataMember]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }
            set
            {
                if (_ownerSiteUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'OwnerSiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }
        private System.Guid _ownerSiteUID;

        /// <summary>
        /// Guarded like UID, and string comparison applies first. Under active tracking in a
        /// non-Added state, even changing null to the empty string throws.
        /// </summary>
        [DataMember]
        public string OwnerSiteName
        {
            get
            {
                return _ownerSiteName;
            }
            set
            {
                if (_ownerSiteName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'OwnerSiteName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _ownerSiteName = value;
                    OnPropertyChanged("OwnerSiteName");
                }
            }
        }
        private string _ownerSiteName;

        /// <summary>
        /// Declared after the owner-site properties. Without an explicit Order,
        /// DataContractSerializer writes members alphabetically, so declaration position does not
        /// set the wire order.
        /// </summary>
        [DataMember]
        public string CF_StringField_11
        {
            get
            {
                return _cF_StringField_11;
            }
            set
            {
                if (_cF_StringField_11 != value)
                {
                    _cF_StringField_11 = value;
                    OnPropertyChanged("CF_StringField_11");
                }
            }
        }
        private string _cF_StringField_11;

        [DataMember]
        public string CF_StringField_12
        {
            get
            {
                return _cF_StringField_12;
            }
            set
            {
                if (_cF_StringField_12 != value)
                {
                    _cF_StringField_12 = value;
                    OnPropertyChanged("CF_StringField_12");
                }
            }
        }
        private string _cF_StringField_12;

        [DataMember]
        public string CF_StringField_13
        {
            get
            {
                return _cF_StringField_13;
            }
            set
            {
                if (_cF_StringField_13 != value)
                {
                    _cF_StringField_13 = value;
                    OnPropertyChanged("CF_StringField_13");
                }
            }
        }
        private string _cF_StringField_13;

        [DataMember]
        public string CF_StringField_14
        {
            get
            {
                return _cF_StringField_14;
            }
            set
            {
                if (_cF_StringField_14 != value)
                {
                    _cF_StringField_14 = value;
                    OnPropertyChanged("CF_StringField_14");
                }
            }
        }
        private string _cF_StringField_14;

        [DataMember]
        public string CF_StringField_15
        {
            get
            {
                return _cF_StringField_15;
            }
            set
            {
                if (_cF_StringField_15 != value)
                {
                    _cF_StringField_15 = value;
                    OnPropertyChanged("CF_StringField_15");
                }
            }
        }
        private string _cF_StringField_15;

        [DataMember]
        public string CF_StringField_16
        {
            get
            {
                return _cF_StringField_16;
            }
            set
            {
                if (_cF_StringField_16 != value)
                {
                    _cF_StringField_16 = value;
                    OnPropertyChanged("CF_StringField_16");
                }
            }
        }
        private string _cF_StringField_16;

        [DataMember]
        public string CF_StringField_17
        {
            get
            {
                return _cF_StringField_17;
            }
            set
            {
                if (_cF_StringField_17 != value)
                {
                    _cF_StringField_17 = value;
                    OnPropertyChanged("CF_StringField_17");
                }
            }
        }
        private string _cF_StringField_17;

        [DataMember]
        public string CF_StringField_18
        {
            get
            {
                return _cF_StringField_18;
            }
            set
            {
                if (_cF_StringField_18 != value)
                {
                    _cF_StringField_18 = value;
                    OnPropertyChanged("CF_StringField_18");
                }
            }
        }
        private string _cF_StringField_18;

        [DataMember]
        public string CF_StringField_19
        {
            get
            {
                return _cF_StringField_19;
            }
            set
            {
                if (_cF_StringField_19 != value)
                {
                    _cF_StringField_19 = value;
                    OnPropertyChanged("CF_StringField_19");
                }
            }
        }
        private string _cF_StringField_19;

        /// <summary>
        /// This is the last property Clone copies before it calls AcceptChanges.
        /// </summary>
        [DataMember]
        public string CF_StringField_20
        {
            get
            {
                return _cF_StringField_20;
            }
            set
            {
                if (_cF_StringField_20 != value)
                {
                    _cF_StringField_20 = value;
                    OnPropertyChanged("CF_StringField_20");
                }
            }
        }
        private string _cF_StringField_20;

        #endregion

        #region PropertyChanged Notification

        /// <summary>
        /// Every data property setter ends here after storing its value. Reading ChangeTracker
        /// creates the tracker if none exists yet. The tracker state is updated before the event is
        /// raised, so handlers already see Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left as they are, so a property edit never turns a new or
            // removed object into Modified. Example: editing FirstName on an Added object keeps it
            // Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event field is null when there are no subscribers, which is always the case
            // during the constructors and inside Clone's copying.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching the tracker state, so a notification through
        /// this path never marks the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ChangeTracking

        #region IObjectWithChangeTracker Members

        /// <summary>
        /// Stays null until ChangeTracker is first read or assigned. DataContractSerializer does
        /// not run constructors, so after deserialization this holds whatever tracker was
        /// serialized, or null.
        /// </summary>
        ObjectChangeTracker _changeTracker;
        /// <summary>
        /// As a [DataMember], the tracker is serialized with the entity, so its state and tracking
        /// flag travel with the object.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means every entity ends up with a tracker on first use. The
                // state-change handler is hooked at creation so Deleted transitions are always
                // seen.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The handler is removed from the old tracker before the swap, so a replaced tracker
            // no longer calls into this entity. Assigning null is allowed; the next read then
            // creates a fresh tracker.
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
        /// <summary>
        /// Runs for each state change the tracker announces, but only a move to Deleted causes work
        /// here.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // ClearNavigationProperties is empty in this class, so the call only has an effect
                // in a subclass that overrides it.
                ClearNavigationProperties();
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Implemented explicitly, so callers must subscribe through an INotifyPropertyChanged
        /// reference. Both accessors forward to the private event below.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        /// <summary>
        /// The private backing event. It is null when there are no handlers, which
        /// OnPropertyChanged and OnNavigationPropertyChanged check before invoking.
        /// </summary>
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IsDeserializing

        /// <summary>
        /// Invoked at the start of the deserialization of an object.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read back. Within this class nothing besides these two
            // callbacks reads or writes it.
            IsDeserializing = true;
        }

        /// <summary>
        /// Invoked at the end of the deserialization of an object.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared first. Enabling tracking then reads ChangeTracker, creating a
            // tracker if none was serialized. From this point, key-style properties reject changes
            // unless the state is Added.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The IsDeserializing property returns the deserialization status of the object. If the object has the OnDeserializedAttribute applied to a method, returns true
        /// until after this method is invoked. The IsDeserializing property is often checked in property change notifications to avoid sending notifications when an object is being materialized.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        #endregion

        #region Change Tracker Helpers
        /// <summary>
        /// Calls StopTracking and then StartTracking on this instance, in that order.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new CardholdersGrid with every data property copied. VisitVisitor and the
        /// tracker are not copied, and Photo shares the same array reference as the source.
        /// </summary>
        public virtual object Clone()
        {
            // The parameterless constructor generates a Guid that the next line discards. Because
            // the new instance has no subscribers, the following assignments only affect the
            // clone's tracker state.
            CardholdersGrid cardholdersGrid = new CardholdersGrid();

            cardholdersGrid.UID = UID;
            cardholdersGrid.FirstName = FirstName;
            cardholdersGrid.LastName = LastName;
            cardholdersGrid.Company = Company;
            cardholdersGrid.DepartmentName = DepartmentName;
            cardholdersGrid.TypeName = TypeName;
            cardholdersGrid.CardholderIdNumber = CardholderIdNumber;
            cardholdersGrid.SecGroupName = SecGroupName;
            cardholdersGrid.FromDateValid = FromDateValid;
            cardholdersGrid.ToDateValid = ToDateValid;
            cardholdersGrid.LastPassDate = LastPassDate;
            cardholdersGrid.ReaderName = ReaderName;
            // Only the array reference is copied, so changing bytes in one object's Photo is
            // visible through the other.
            cardholdersGrid.Photo = Photo;
            cardholdersGrid.IsToDateActive = IsToDateActive;
            cardholdersGrid.IsFromDateActive = IsFromDateActive;
            cardholdersGrid.CardholderBPTemplate = CardholderBPTemplate;
            cardholdersGrid.CarRegistrationNum = CarRegistrationNum;
            cardholdersGrid.CardholderStatus = CardholderStatus;
            cardholdersGrid.IDFreeText = IDFreeText;
            cardholdersGrid.CardCodes = CardCodes;
            cardholdersGrid.Mobile = Mobile;
            cardholdersGrid.Email = Email;
            // PinCode, UID, OwnerSiteUID and OwnerSiteName pass the key guard of the clone's
            // tracker as they are copied.
            cardholdersGrid.PinCode = PinCode;
            cardholdersGrid.AreaName = AreaName;
            cardholdersGrid.AreaUID = AreaUID;
            cardholdersGrid.CF_BoolField_1 = CF_BoolField_1;
            cardholdersGrid.CF_BoolField_2 = CF_BoolField_2;
            cardholdersGrid.CF_BoolField_3 = CF_BoolField_3;
            cardholdersGrid.CF_BoolField_4 = CF_BoolField_4;
            cardholdersGrid.CF_BoolField_5 = CF_BoolField_5;
            cardholdersGrid.CF_IntField_1 = CF_IntField_1;
            cardholdersGrid.CF_IntField_2 = CF_IntField_2;
            cardholdersGrid.CF_IntField_3 = CF_IntField_3;
            cardholdersGrid.CF_IntField_4 = CF_IntField_4;
            cardholdersGrid.CF_IntField_5 = CF_IntField_5;
            cardholdersGrid.CF_DateTimeField_1 = CF_DateTimeField_1;
            cardholdersGrid.CF_DateTimeField_2 = CF_DateTimeField_2;
            cardholdersGrid.CF_DateTimeField_3 = CF_DateTimeField_3;
            cardholdersGrid.CF_DateTimeField_4 = CF_DateTimeField_4;
            cardholdersGrid.CF_DateTimeField_5 = CF_DateTimeField_5;
            cardholdersGrid.CF_StringField_1 = CF_StringField_1;
            cardholdersGrid.CF_StringField_2 = CF_StringField_2;
            cardholdersGrid.CF_StringField_3 = CF_StringField_3;
            cardholdersGrid.CF_StringField_4 = CF_StringField_4;
            cardholdersGrid.CF_StringField_5 = CF_StringField_5;
            cardholdersGrid.CF_StringField_6 = CF_StringField_6;
            cardholdersGrid.CF_StringField_7 = CF_StringField_7;
            cardholdersGrid.CF_StringField_8 = CF_StringField_8;
            cardholdersGrid.CF_StringField_9 = CF_StringField_9;
            cardholdersGrid.CF_StringField_10 = CF_StringField_10;
            cardholdersGrid.SharedStatus = SharedStatus;
            cardholdersGrid.OwnerSiteUID = OwnerSiteUID;
            cardholdersGrid.OwnerSiteName = OwnerSiteName;
            cardholdersGrid.CF_StringField_11 = CF_StringField_11;
            cardholdersGrid.CF_StringField_12 = CF_StringField_12;
            cardholdersGrid.CF_StringField_13 = CF_StringField_13;
            cardholdersGrid.CF_StringField_14 = CF_StringField_14;
            cardholdersGrid.CF_StringField_15 = CF_StringField_15;
            cardholdersGrid.CF_StringField_16 = CF_StringField_16;
            cardholdersGrid.CF_StringField_17 = CF_StringField_17;
            cardholdersGrid.CF_StringField_18 = CF_StringField_18;
            cardholdersGrid.CF_StringField_19 = CF_StringField_19;
            cardholdersGrid.CF_StringField_20 = CF_StringField_20;
            // Called only after every property has been copied, so all per-property Modified marks
            // from the copying are made before it runs.
            cardholdersGrid.AcceptChanges();
            return cardholdersGrid;
        }


        /// <summary>
        /// Empty in this class. HandleObjectStateChanging calls it when the tracker moves to
        /// Deleted, and subclasses can override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion
    }
}
