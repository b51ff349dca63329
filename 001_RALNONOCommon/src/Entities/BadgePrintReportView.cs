/*
 * Holds one row of report data about a card and its holder, including a photo, validity dates and
 * numbered custom fields, as a WCF data contract that tracks its own changes. Each setter ignores
 * an unchanged value. Eight key properties then throw if tracking is on and the state is not
 * Added. Every accepted change goes through OnPropertyChanged, which marks the tracker Modified
 * and raises PropertyChanged. The tracker is created lazily and wired to
 * HandleObjectStateChanging. Deserialization switches tracking on once all members arrive, and
 * Clone copies every data property into a new instance, then calls AcceptChanges.
 */
namespace RALNONO.Common.Entities 
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes DataContractSerializer keep object identity: an instance reached
    /// twice in one graph is written once and then referenced by id, so it comes back as one shared
    /// object. The private fields travel only through their DataMember properties, and
    /// PropertyChanged subscribers are not carried at all.
    /// </summary>
    [DataContract(IsReference=true)]
    public class BadgePrintReportView: IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Backing fields for the DataMember properties below. The shown code reads and writes them
        /// only through those properties, so every stored change passes the equality check and, for
        /// key properties, the tracking guard.
        /// </summary>
        private System.Guid _cardUID;
        private System.String _lastName;
        private System.String _firstName;
        private System.String _cardholderIdNumber;
        /// <summary>
        /// The photo is held by reference and its bytes are never copied, so a caller that edits
        /// the array in place changes this object without any notification or state change.
        /// </summary>
        private System.Byte[] _photo;
        private System.String _officePhone;
        private System.String _company;
        private System.String _department;
        private System.String _cardCode;
        private System.String _mAGName;
        private System.String _type;
        private System.String _privatePhoneOrFax;
        private System.String _carRegistrationNum;
        private System.String _cardholderID;
        /// <summary>
        /// A single byte, so CardholderIDType ranges from 0 to 255; this class does not interpret
        /// the value.
        /// </summary>
        private System.Byte _cardholderIDType;
        /// <summary>
        /// Nullable dates: null means no value. The setters treat two nulls as equal, so assigning
        /// null to a field that is already null raises nothing.
        /// </summary>
        private System.Nullable<System.DateTime> _fromDateValid;
        private System.Nullable<System.DateTime> _toDateValid;
        private System.Boolean _needEscort;
        private System.Boolean _isSupervisor;
        /// <summary>
        /// Nullable custom booleans have three states: null, false and true are all distinct, so
        /// moving from null to false counts as a change.
        /// </summary>
        private System.Nullable<System.Boolean> _cF_BoolField_1;
        private System.Nullable<System.Boolean> _cF_BoolField_2;
        private System.Nullable<System.Boolean> _cF_BoolField_3;
        private System.Nullable<System.Boolean> _cF_BoolField_4;
        private System.Nullable<System.Boolean> _cF_BoolField_5;
        private System.Nullable<System.Int32> _cF_IntField_1;
        private System.Nullable<System.Int32> _cF_IntField_2;
        private System.Nullable<System.Int32> _cF_IntField_3;
        private System.Nullable<System.Int32> _cF_IntField_4;
        private System.Nullable<System.Int32> _cF_IntField_5;
        private System.Nullable<System.DateTime> _cF_DateTimeField_1;
        private System.Nullable<System.DateTime> _cF_DateTimeField_2;
        private System.Nullable<System.DateTime> _cF_DateTimeField_3;
        private System.Nullable<System.DateTime> _cF_DateTimeField_4;
        private System.Nullable<System.DateTime> _cF_DateTimeField_5;
        /// <summary>
        /// String custom fields treat null and empty text as different values, so switching between
        /// the two raises a change.
        /// </summary>
        private System.String _cF_StringField_1;
        private System.String _cF_StringField_2;
        private System.String _cF_StringField_3;
        /// <summary>
        /// CF_StringField_5 is declared before CF_StringField_4, here and in the property list.
        /// This position does not affect behavior.
        /// </summary>
        private System.String _cF_StringField_5;
        private System.String _cF_StringField_4;
        private System.String _cF_StringField_6;
        private System.String _cF_StringField_7;
        private System.String _cF_StringField_8;
        private System.String _cF_StringField_9;
        private System.String _cF_StringField_10;
        private System.String _cF_StringField_11;
        private System.String _cF_StringField_12;
        private System.String _cF_StringField_13;
        private System.String _cF_StringField_14;
        private System.String _cF_StringField_15;
        private System.String _cF_StringField_16;
        private System.String _cF_StringField_17;
        private System.String _cF_StringField_18;
        private System.String _cF_StringField_19;
        private System.String _cF_StringField_20;


        /// <summary>
        /// CardUID is one of eight guarded properties, with LastName, CardCode, MAGName, Type,
        /// CardholderIDType, NeedEscort and IsSupervisor. With tracking enabled and the state
        /// Unchanged, assigning a new Guid throws before anything is stored. Assigning the same
        /// Guid returns silently because the equality test comes first.
        /// </summary>
        [DataMember]
        public System.Guid CardUID
        {
            get { return _cardUID; }
            // Every guarded setter runs in this order: equality test, guard, store, notify.
            // Without the equality test first, reassigning the current key value would throw on a
            // tracked object.
            set
            {
                if (_cardUID != value)
                {
                    // Reading ChangeTracker here creates the tracker if none exists yet, so the
                    // first differing key assignment on a fresh instance also wires up
                    // HandleObjectStateChanging. The Added state is exempt so that an Added object
                    // can still have its key values filled in.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is stored before OnPropertyChanged runs, so PropertyChanged
                    // handlers read the new value.
                    _cardUID = value;
                    OnPropertyChanged("CardUID");
                }
            }
        }

        /// <summary>
        /// LastName is guarded like a key while FirstName is not. With tracking on and a state
        /// other than Added, FirstName can change but LastName throws.
        /// </summary>
        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                // String != compares contents ordinally, not references, so assigning an equal
                // string built elsewhere is ignored. Null versus empty counts as a change.
                if (_lastName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'LastName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// Unguarded: changes are allowed in any tracking state and move an Unchanged or Modified
        /// object to Modified.
        /// </summary>
        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// Not guarded. It is a separate value from CardholderID below, and the two are never kept
        /// in step by this class.
        /// </summary>
        [DataMember]
        public string CardholderIdNumber
        {
            get { return _cardholderIdNumber; }
            set
            {
                if (_cardholderIdNumber != value)
                {
                    _cardholderIdNumber = value;
                    OnPropertyChanged("CardholderIdNumber");
                }
            }
        }

        [DataMember]
        public byte[] Photo
        {
            get { return _photo; }
            set
            {
                // For byte[], != compares references only. Assigning a different array with
                // identical bytes counts as a change and can mark the object Modified. Editing the
                // current array in place and reassigning the same reference is ignored.
                if (_photo != value)
                {
                    _photo = value;
                    OnPropertyChanged("Photo");
                }
            }
        }

        [DataMember]
        public string OfficePhone
        {
            get { return _officePhone; }
            set
            {
                if (_officePhone != value)
                {
                    _officePhone = value;
                    OnPropertyChanged("OfficePhone");
                }
            }
        }

        [DataMember]
        public string Company
        {
            get { return _company; }
            set
            {
                if (_company != value)
                {
                    _company = value;
                    OnPropertyChanged("Company");
                }
            }
        }

        [DataMember]
        public string Department
        {
            get { return _department; }
            set
            {
                if (_department != value)
                {
                    _department = value;
                    OnPropertyChanged("Department");
                }
            }
        }

        /// <summary>
        /// CardCode is guarded. Once tracking is on, a new card code is accepted only on an Added
        /// object; otherwise the setter throws InvalidOperationException.
        /// </summary>
        [DataMember]
        public string CardCode
        {
            get { return _cardCode; }
            set
            {
                if (_cardCode != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardCode' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardCode = value;
                    OnPropertyChanged("CardCode");
                }
            }
        }

        /// <summary>
        /// MAGName is guarded the same way. The equality check runs first, so reassigning the
        /// current name never throws.
        /// </summary>
        [DataMember]
        public string MAGName
        {
            get { return _mAGName; }
            set
            {
                if (_mAGName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MAGName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _mAGName = value;
                    OnPropertyChanged("MAGName");
                }
            }
        }

        /// <summary>
        /// Type is guarded too. A caller changing it on a tracked object must do so while the
        /// object is Added or while ChangeTrackingEnabled is false, because either condition lets
        /// the guard pass.
        /// </summary>
        [DataMember]
        public string Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Type' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Unguarded contact text; null and empty are different values to the setter.
        /// </summary>
        [DataMember]
        public string PrivatePhoneOrFax
        {
            get { return _privatePhoneOrFax; }
            set
            {
                if (_privatePhoneOrFax != value)
                {
                    _privatePhoneOrFax = value;
                    OnPropertyChanged("PrivatePhoneOrFax");
                }
            }
        }

        [DataMember]
        public string CarRegistrationNum
        {
            get { return _carRegistrationNum; }
            set
            {
                if (_carRegistrationNum != value)
                {
                    _carRegistrationNum = value;
                    OnPropertyChanged("CarRegistrationNum");
                }
            }
        }

        /// <summary>
        /// Not guarded, unlike CardholderIDType, so a tracked object can change this value freely.
        /// </summary>
        [DataMember]
        public string CardholderID
        {
            get { return _cardholderID; }
            set
            {
                if (_cardholderID != value)
                {
                    _cardholderID = value;
                    OnPropertyChanged("CardholderID");
                }
            }
        }

        [DataMember]
        public byte CardholderIDType
        {
            get { return _cardholderIDType; }
            set
            {
                // Byte comparison is by value, and the guard covers the whole range: even changing
                // 0 to 1 throws on a tracked Unchanged object.
                if (_cardholderIDType != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardholderIDType' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardholderIDType = value;
                    OnPropertyChanged("CardholderIDType");
                }
            }
        }

        /// <summary>
        /// Stored independently of ToDateValid; neither setter compares the two dates.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> FromDateValid
        {
            get { return _fromDateValid; }
            set
            {
                // Nullable DateTime equality compares ticks and ignores Kind. Replacing a Local
                // value with a Utc value that has the same ticks is therefore treated as no
                // change.
                if (_fromDateValid != value)
                {
                    _fromDateValid = value;
                    OnPropertyChanged("FromDateValid");
                }
            }
        }

        /// <summary>
        /// As with FromDateValid, null and a value are unequal, so clearing a set date raises a
        /// change.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ToDateValid
        {
            get { return _toDateValid; }
            set
            {
                if (_toDateValid != value)
                {
                    _toDateValid = value;
                    OnPropertyChanged("ToDateValid");
                }
            }
        }

        /// <summary>
        /// NeedEscort is guarded. Flipping this plain flag on a tracked Unchanged or Modified
        /// object throws.
        /// </summary>
        [DataMember]
        public System.Boolean NeedEscort
        {
            get { return _needEscort; }
            set
            {
                if (_needEscort != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NeedEscort' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _needEscort = value;
                    OnPropertyChanged("NeedEscort");
                }
            }
        }

        /// <summary>
        /// IsSupervisor is guarded exactly like NeedEscort.
        /// </summary>
        [DataMember]
        public System.Boolean IsSupervisor
        {
            get { return _isSupervisor; }
            set
            {
                if (_isSupervisor != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IsSupervisor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isSupervisor = value;
                    OnPropertyChanged("IsSupervisor");
                }
            }
        }

        /// <summary>
        /// Custom fields carry no guard. Each accepted change marks the tracker Modified unless the
        /// object is Added or Deleted.
        /// </summary>
        [DataMember]
        public Nullable<System.Boolean> CF_BoolField_1
        {
            get { return _cF_BoolField_1; }
            set
            {
                if (_cF_BoolField_1 != value)
                {
                    _cF_BoolField_1 = value;
                    OnPropertyChanged("CF_BoolField_1");
                }
            }
        }

        [DataMember]
        public Nullable<System.Boolean> CF_BoolField_2
        {
            get { return _cF_BoolField_2; }
            set
            {
                if (_cF_BoolField_2 != value)
                {
                    _cF_BoolField_2 = value;
                    OnPropertyChanged("CF_BoolField_2");
                }
            }
        }

        [DataMember]
        public Nullable<System.Boolean> CF_BoolField_3
        {
            get { return _cF_BoolField_3; }
            set
            {
                if (_cF_BoolField_3 != value)
                {
                    _cF_BoolField_3 = value;
                    OnPropertyChanged("CF_BoolField_3");
                }
            }
        }

        [DataMember]
        public Nullable<System.Boolean> CF_BoolField_4
        {
            get { return _cF_BoolField_4; }
            set
            {
                if (_cF_BoolField_4 != value)
                {
                    _cF_BoolField_4 = value;
                    OnPropertyChanged("CF_BoolField_4");
                }
            }
        }

        [DataMember]
        public Nullable<System.Boolean> CF_BoolField_5
        {
            get { return _cF_BoolField_5; }
            set
            {
                if (_cF_BoolField_5 != value)
                {
                    _cF_BoolField_5 = value;
                    OnPropertyChanged("CF_BoolField_5");
                }
            }
        }

        [DataMember]
        public Nullable<System.Int32> CF_IntField_1
        {
            get { return _cF_IntField_1; }
            set
            {
                // Lifted int comparison: null against 0 is unequal, so setting 0 on a null field
                // raises a change, while two nulls compare equal.
                if (_cF_IntField_1 != value)
                {
                    _cF_IntField_1 = value;
                    OnPropertyChanged("CF_IntField_1");
                }
            }
        }

        [DataMember]
        public Nullable<System.Int32> CF_IntField_2
        {
            get { return _cF_IntField_2; }
            set
            {
                if (_cF_IntField_2 != value)
                {
                    _cF_IntField_2 = value;
                    OnPropertyChanged("CF_IntField_2");
                }
            }
        }

        [DataMember]
        public Nullable<System.Int32> CF_IntField_3
        {
            get { return _cF_IntField_3; }
            set
            {
                if (_cF_IntField_3 != value)
                {
                    _cF_IntField_3 = value;
                    OnPropertyChanged("CF_IntField_3");
                }
            }
        }

        [DataMember]
        public Nullable<System.Int32> CF_IntField_4
        {
            get { return _cF_IntField_4; }
            set
            {
                if (_cF_IntField_4 != value)
                {
                    _cF_IntField_4 = value;
                    OnPropertyChanged("CF_IntField_4");
                }
            }
        }

        [DataMember]
        public Nullable<System.Int32> CF_IntField_5
        {
            get { return _cF_IntField_5; }
            set
            {
                if (_cF_IntField_5 != value)
                {
                    _cF_IntField_5 = value;
                    OnPropertyChanged("CF_IntField_5");
                }
            }
        }

        /// <summary>
        /// Uses the same tick-based comparison as FromDateValid, so a difference in Kind alone does
        /// not raise a change.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_1
        {
            get { return _cF_DateTimeField_1; }
            set
            {
                if (_cF_DateTimeField_1 != value)
                {
                    _cF_DateTimeField_1 = value;
                    OnPropertyChanged("CF_DateTimeField_1");
                }
            }
        }

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_2
        {
            get { return _cF_DateTimeField_2; }
            set
            {
                if (_cF_DateTimeField_2 != value)
                {
                    _cF_DateTimeField_2 = value;
                    OnPropertyChanged("CF_DateTimeField_2");
                }
            }
        }

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_3
        {
            get { return _cF_DateTimeField_3; }
            set
            {
                if (_cF_DateTimeField_3 != value)
                {
                    _cF_DateTimeField_3 = value;
                    OnPropertyChanged("CF_DateTimeField_3");
                }
            }
        }

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_4
        {
            get { return _cF_DateTimeField_4; }
            set
            {
                if (_cF_DateTimeField_4 != value)
                {
                    _cF_DateTimeField_4 = value;
                    OnPropertyChanged("CF_DateTimeField_4");
                }
            }
        }

        [DataMember]
        public Nullable<System.DateTime> CF_DateTimeField_5
        {
            get { return _cF_DateTimeField_5; }
            set
            {
                if (_cF_DateTimeField_5 != value)
                {
                    _cF_DateTimeField_5 = value;
                    OnPropertyChanged("CF_DateTimeField_5");
                }
            }
        }

        /// <summary>
        /// All twenty string custom fields follow this pattern: ordinal content comparison, no
        /// guard, and the state change and event through OnPropertyChanged.
        /// </summary>
        [DataMember]
        public string CF_StringField_1
        {
            get { return _cF_StringField_1; }
            set
            {
                if (_cF_StringField_1 != value)
                {
                    _cF_StringField_1 = value;
                    OnPropertyChanged("CF_StringField_1");
                }
            }
        }

        [DataMember]
        public string CF_StringField_2
        {
            get { return _cF_StringField_2; }
            set
            {
                if (_cF_StringField_2 != value)
                {
                    _cF_StringField_2 = value;
                    OnPropertyChanged("CF_StringField_2");
                }
            }
        }

        [DataMember]
        public string CF_StringField_3
        {
            get { return _cF_StringField_3; }
            set
            {
                if (_cF_StringField_3 != value)
                {
                    _cF_StringField_3 = value;
                    OnPropertyChanged("CF_StringField_3");
                }
            }
        }

        /// <summary>
        /// Declared between CF_StringField_3 and CF_StringField_4; the position has no effect on
        /// behavior.
        /// </summary>
        [DataMember]
        public string CF_StringField_5
        {
            get { return _cF_StringField_5; }
            set
            {
                if (_cF_StringField_5 != value)
                {
                    _cF_StringField_5 = value;
                    OnPropertyChanged("CF_StringField_5");
                }
            }
        }

        [DataMember]
        public string CF_StringField_4
        {
            get { return _cF_StringField_4; }
            set
            {
                if (_cF_StringField_4 != value)
                {
                    _cF_StringField_4 = value;
                    OnPropertyChanged("CF_StringField_4");
                }
            }
        }

        [DataMember]
        public string CF_StringField_6
        {
            get { return _cF_StringField_6; }
            set
            {
                if (_cF_StringField_6 != value)
                {
                    _cF_StringField_6 = value;
                    OnPropertyChanged("CF_StringField_6");
                }
            }
        }

        [DataMember]
        public string CF_StringField_7
        {
            get { return _cF_StringField_7; }
            set
            {
                if (_cF_StringField_7 != value)
                {
                    _cF_StringField_7 = value;
                    OnPropertyChanged("CF_StringField_7");
                }
            }
        }

        [DataMember]
        public string CF_StringField_8
        {
            get { return _cF_StringField_8; }
            set
            {
                if (_cF_StringField_8 != value)
                {
                    _cF_StringField_8 = value;
                    OnPropertyChanged("CF_StringField_8");
                }
            }
        }

        [DataMember]
        public string CF_StringField_9
        {
            get { return _cF_StringField_9; }
            set
            {
                if (_cF_StringField_9 != value)
                {
                    _cF_StringField_9 = value;
                    OnPropertyChanged("CF_StringField_9");
                }
            }
        }

        /// <summary>
        /// DataContractSerializer orders members without an Order value by ordinal name, so
        /// CF_StringField_10 through CF_StringField_19 are written between CF_StringField_1 and
        /// CF_StringField_2.
        /// </summary>
        [DataMember]
        public string CF_StringField_10
        {
            get { return _cF_StringField_10; }
            set
            {
                if (_cF_StringField_10 != value)
                {
                    _cF_StringField_10 = value;
                    OnPropertyChanged("CF_StringField_10");
                }
            }
        }

        [DataMember]
        public string CF_StringField_11
        {
            get { return _cF_StringField_11; }
            set
            {
                if (_cF_StringField_11 != value)
                {
                    _cF_StringField_11 = value;
                    OnPropertyChanged("CF_StringField_11");
                }
            }
        }

        [DataMember]
        public string CF_StringField_12
        {
            get { return _cF_StringField_12; }
            set
            {
                if (_cF_StringField_12 != value)
                {
                    _cF_StringField_12 = value;
                    OnPropertyChanged("CF_StringField_12");
                }
            }
        }

        [DataMember]
        public string CF_StringField_13
        {
            get { return _cF_StringField_13; }
            set
            {
                if (_cF_StringField_13 != value)
                {
                    _cF_StringField_13 = value;
                    OnPropertyChanged("CF_StringField_13");
                }
            }
        }

        [DataMember]
        public string CF_StringField_14
        {
            get { return _cF_StringField_14; }
            set
            {
                if (_cF_StringField_14 != value)
                {
                    _cF_StringField_14 = value;
                    OnPropertyChanged("CF_StringField_14");
                }
            }
        }

        [DataMember]
        public string CF_StringField_15
        {
            get { return _cF_StringField_15; }
            set
            {
                if (_cF_StringField_15 != value)
                {
                    _cF_StringField_15 = value;
                    OnPropertyChanged("CF_StringField_15");
                }
            }
        }

        [DataMember]
        public string CF_StringField_16
        {
            get { return _cF_StringField_16; }
            set
            {
                if (_cF_StringField_16 != value)
                {
                    _cF_StringField_16 = value;
                    OnPropertyChanged("CF_StringField_16");
                }
            }
        }

        [DataMember]
        public string CF_StringField_17
        {
            get { return _cF_StringField_17; }
            set
            {
                if (_cF_StringField_17 != value)
                {
                    _cF_StringField_17 = value;
                    OnPropertyChanged("CF_StringField_17");
                }
            }
        }

        [DataMember]
        public string CF_StringField_18
        {
            get { return _cF_StringField_18; }
            set
            {
                if (_cF_StringField_18 != value)
                {
                    _cF_StringField_18 = value;
                    OnPropertyChanged("CF_StringField_18");
                }
            }
        }

        [DataMember]
        public string CF_StringField_19
        {
            get { return _cF_StringField_19; }
            set
            {
                if (_cF_StringField_19 != value)
                {
                    _cF_StringField_19 = value;
                    OnPropertyChanged("CF_StringField_19");
                }
            }
        }

        [DataMember]
        public string CF_StringField_20
        {
            get { return _cF_StringField_20; }
            set
            {
                if (_cF_StringField_20 != value)
                {
                    _cF_StringField_20 = value;
                    OnPropertyChanged("CF_StringField_20");
                }
            }
        }

        /// <summary>
        /// Empty here and virtual. HandleObjectStateChanging calls it when the tracker moves to
        /// Deleted, so a subclass holding related objects can detach them by overriding it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Called by every data setter after storing a new value. The state update happens before
        /// the event, so handlers already see the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left alone, so editing a new object keeps it Added and editing
            // a deleted one keeps it Deleted; any other state becomes Modified. For example, an
            // Unchanged object given a new FirstName becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }

            // Raised only when there are subscribers; with none, the state change above still
            // happens.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching ChangeTracker.State, so a navigation change
        /// alone does not mark this object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Private backing event. The public event is an explicit INotifyPropertyChanged
        /// implementation, so subscribers must go through the interface, as in
        /// ((INotifyPropertyChanged)view).PropertyChanged += handler.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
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

        #endregion


        /// <summary>
        /// Serialized with the entity so the tracking state travels with it. The getter never
        /// returns null because it creates a tracker on demand, and the setter keeps
        /// HandleObjectStateChanging attached to whichever tracker is current.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Because creation is lazy, even a read allocates the tracker and subscribes the
                // handler, such as a key setter's guard or OnPropertyChanged.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }

                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the old tracker first stops a replaced tracker's state
                // changes from reaching this object. Assigning null leaves no tracker until the
                // next read creates a fresh one.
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

        /// <summary>
        /// Only a move to Deleted matters; every other transition is ignored.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Only those two
        /// methods set it, and subclasses can read it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        /// <summary>
        /// Runs before any member is restored.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Runs after all members, including ChangeTracker, are restored. Forcing
            // ChangeTrackingEnabled to true overrides whatever the incoming tracker carried, so
            // every deserialized instance starts tracked and its key setters are guarded from then
            // on.
            ChangeTracker.ChangeTrackingEnabled = true; 
        }

        /// <summary>
        /// Calls StopTracking and then StartTracking on this instance, in that order.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }

        /// <summary>
        /// Makes a detached copy: every data property of a new instance is set through its setter,
        /// so values pass the same equality and guard logic. Tracker state and PropertyChanged
        /// subscribers are not copied, and the clone gets its own tracker.
        /// </summary>
        public virtual object Clone()
        {
            var cloneVar = new BadgePrintReportView(); 
            cloneVar.CardUID = this.CardUID;
            cloneVar.LastName = this.LastName;
            cloneVar.FirstName = this.FirstName;
            cloneVar.CardholderIdNumber = this.CardholderIdNumber;
            // Photo is shared, not copied. The clone and the source point at the same byte array,
            // so in-place edits to one show in the other.
            cloneVar.Photo = this.Photo;
            cloneVar.OfficePhone = this.OfficePhone;
            cloneVar.Company = this.Company;
            cloneVar.Department = this.Department;
            cloneVar.CardCode = this.CardCode;
            cloneVar.MAGName = this.MAGName;
            cloneVar.Type = this.Type;
            cloneVar.PrivatePhoneOrFax = this.PrivatePhoneOrFax;
            cloneVar.CarRegistrationNum = this.CarRegistrationNum;
            cloneVar.CardholderID = this.CardholderID;
            cloneVar.CardholderIDType = this.CardholderIDType;
            cloneVar.FromDateValid = this.FromDateValid;
            cloneVar.ToDateValid = this.ToDateValid;
            cloneVar.NeedEscort = this.NeedEscort;
            cloneVar.IsSupervisor = this.IsSupervisor;
            cloneVar.CF_BoolField_1 = this.CF_BoolField_1;
            cloneVar.CF_BoolField_2 = this.CF_BoolField_2;
            cloneVar.CF_BoolField_3 = this.CF_BoolField_3;
            cloneVar.CF_BoolField_4 = this.CF_BoolField_4;
            cloneVar.CF_BoolField_5 = this.CF_BoolField_5;
            cloneVar.CF_IntField_1 = this.CF_IntField_1;
            cloneVar.CF_IntField_2 = this.CF_IntField_2;
            cloneVar.CF_IntField_3 = this.CF_IntField_3;
            cloneVar.CF_IntField_4 = this.CF_IntField_4;
            cloneVar.CF_IntField_5 = this.CF_IntField_5;
            cloneVar.CF_DateTimeField_1 = this.CF_DateTimeField_1;
            cloneVar.CF_DateTimeField_2 = this.CF_DateTimeField_2;
            cloneVar.CF_DateTimeField_3 = this.CF_DateTimeField_3;
            cloneVar.CF_DateTimeField_4 = this.CF_DateTimeField_4;
            cloneVar.CF_DateTimeField_5 = this.CF_DateTimeField_5;
            cloneVar.CF_StringField_1 = this.CF_StringField_1;
            cloneVar.CF_StringField_2 = this.CF_StringField_2;
            cloneVar.CF_StringField_3 = this.CF_StringField_3;
            cloneVar.CF_StringField_5 = this.CF_StringField_5;
            cloneVar.CF_StringField_4 = this.CF_StringField_4;
            cloneVar.CF_StringField_6 = this.CF_StringField_6;
            cloneVar.CF_StringField_7 = this.CF_StringField_7;
            cloneVar.CF_StringField_8 = this.CF_StringField_8;
            cloneVar.CF_StringField_9 = this.CF_StringField_9;
            cloneVar.CF_StringField_10 = this.CF_StringField_10;
            cloneVar.CF_StringField_11 = this.CF_StringField_11;
            cloneVar.CF_StringField_12 = this.CF_StringField_12;
            cloneVar.CF_StringField_13 = this.CF_StringField_13;
            cloneVar.CF_StringField_14 = this.CF_StringField_14;
            cloneVar.CF_StringField_15 = this.CF_StringField_15;
            cloneVar.CF_StringField_16 = this.CF_StringField_16;
            cloneVar.CF_StringField_17 = this.CF_StringField_17;
            cloneVar.CF_StringField_18 = this.CF_StringField_18;
            cloneVar.CF_StringField_19 = this.CF_StringField_19;
            cloneVar.CF_StringField_20 = this.CF_StringField_20;
            // AcceptChanges runs last, after every setter above has had its effect on the clone's
            // tracker state.
            cloneVar.AcceptChanges();

            // Returned as object to satisfy ICloneable, so callers cast back to
            // BadgePrintReportView.
            return cloneVar;
        }
    }
}
