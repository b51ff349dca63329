/*
 * Defines the data contracts that carry users, profiles, screen and template authorizations,
 * alarm-zone reflex links, reflexes, action groups and actions through DataContractSerializer.
 * Each type is a set of properties over private fields, and every setter stores its value without
 * checks, so the classes hold no logic of their own. Records point at each other in both
 * directions, for example User.Profile and Profile.Users, or GR_Reflex.GR_ActionsGroup and
 * GR_ActionsGroup.GR_Reflex. Each contract sets IsReference so the serializer can write those
 * cycles and rebuild shared instances. Link records keep both the related objects and their UIDs,
 * and callers must keep the two in step.
 */
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors. The contract Name and
    /// Namespace are the wire identity of a User, so changing either stops the serializer from
    /// matching User elements in either direction. IsReference=true writes each instance once with
    /// an id and writes later occurrences as references. That is what lets a User reach itself
    /// again through Profile.Users without the serializer rejecting the cycle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class User
    {
        /// <summary>
        /// The DataMember attributes sit on the properties, not on these fields, so the element
        /// names on the wire are the property names; renaming a field is harmless, but renaming a
        /// property changes the contract.
        /// </summary>
        private System.Guid ApiKeyField;

        /// <summary>
        /// Held alongside CardholderUID, and neither setter updates the other. A caller that
        /// assigns a new CardholderPersonalDetail must also set CardholderUID, or the two can
        /// describe different cardholders.
        /// </summary>
        private CardholderPersonalDetail CardholderPersonalDetailField;

        private System.Guid CardholderUIDField;

        /// <summary>
        /// Serialized like any other member and carried on every contract in this namespace;
        /// nothing in these classes reads or updates it when a property changes.
        /// </summary>
        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// A plain string; no culture lookup or validation happens here, so any value, including
        /// null, round-trips as given.
        /// </summary>
        private string CultureNameField;

        private string EmailField;

        private bool EnableApiField;

        /// <summary>
        /// Null until assigned. Nothing here ties the array to InputGroupsIsLoaded, so an empty
        /// array and a null array are both possible whatever the flag says.
        /// </summary>
        private InputGroup[] InputGroupsField;

        /// <summary>
        /// A separate boolean member serialized independently of InputGroups. Setting InputGroups
        /// does not set this flag, and setting the flag does not load or clear the array.
        /// </summary>
        private bool InputGroupsIsLoadedField;

        /// <summary>
        /// Nullable, so a user with no stored position serializes as nil rather than as 0. As a
        /// short it only holds -32768 to 32767; a caller converting a larger int must range-check
        /// before assigning.
        /// </summary>
        private System.Nullable<short> LastMapLeftField;

        private System.Nullable<short> LastMapTopField;

        /// <summary>
        /// A nullable Guid with no matching object member, so only the identifier of the last map
        /// travels with the user.
        /// </summary>
        private System.Nullable<System.Guid> LastMapUIDField;

        /// <summary>
        /// Nullable decimal, so "no zoom stored" (null) stays distinct from a stored zoom of 0.
        /// </summary>
        private System.Nullable<decimal> LastMapZoomField;

        /// <summary>
        /// A byte, so values are limited to 0 to 255; a wider value must be range-checked before it
        /// is cast into this member.
        /// </summary>
        private byte LastRecentlyUsedCategoryField;

        /// <summary>
        /// Carried as an ordinary string data member and serialized with the rest of the User
        /// whenever the object is sent.
        /// </summary>
        private string PasswordField;

        /// <summary>
        /// Holds the Profile object, whose Users array can point back at this User. IsReference on
        /// both contracts keeps that loop finite when serialized.
        /// </summary>
        private Profile ProfileField;

        /// <summary>
        /// Set independently of Profile. Assigning a Profile object does not copy its UID here, so
        /// callers must assign both.
        /// </summary>
        private System.Guid ProfileUIDField;

        private System.Guid UIDField;

        private string UserNameField;

        /// <summary>
        /// Null until assigned; like InputGroups, it has its own IsLoaded flag that is not kept in
        /// step automatically.
        /// </summary>
        private Visit[] VisitsField;

        private bool VisitsIsLoadedField;

        /// <summary>
        /// No Name or Order is given, so the element is named ApiKey, and DataContractSerializer
        /// emits members alphabetically. The properties here already follow that order, so
        /// reordering them in source does not change the wire order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ApiKey
        {
            get
            {
                return this.ApiKeyField;
            }
            set
            {
                this.ApiKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderPersonalDetail CardholderPersonalDetail
        {
            get
            {
                return this.CardholderPersonalDetailField;
            }
            set
            {
                this.CardholderPersonalDetailField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.CardholderUIDField;
            }
            set
            {
                this.CardholderUIDField = value;
            }
        }

        /// <summary>
        /// The same member name and type appear on every contract here, but each instance holds its
        /// own reference, which may be null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CultureName
        {
            get
            {
                return this.CultureNameField;
            }
            set
            {
                this.CultureNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this.EmailField;
            }
            set
            {
                this.EmailField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableApi
        {
            get
            {
                return this.EnableApiField;
            }
            set
            {
                this.EnableApiField = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changes to its elements through this
        /// getter are seen by every holder of the same User.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup[] InputGroups
        {
            get
            {
                return this.InputGroupsField;
            }
            set
            {
                this.InputGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded
        {
            get
            {
                return this.InputGroupsIsLoadedField;
            }
            set
            {
                this.InputGroupsIsLoadedField = value;
            }
        }

        /// <summary>
        /// Reading Value on a null LastMapLeft throws InvalidOperationException, so check HasValue
        /// first or use GetValueOrDefault.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapLeft
        {
            get
            {
                return this.LastMapLeftField;
            }
            set
            {
                this.LastMapLeftField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapTop
        {
            get
            {
                return this.LastMapTopField;
            }
            set
            {
                this.LastMapTopField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastMapUID
        {
            get
            {
                return this.LastMapUIDField;
            }
            set
            {
                this.LastMapUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LastMapZoom
        {
            get
            {
                return this.LastMapZoomField;
            }
            set
            {
                this.LastMapZoomField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LastRecentlyUsedCategory
        {
            get
            {
                return this.LastRecentlyUsedCategoryField;
            }
            set
            {
                this.LastRecentlyUsedCategoryField = value;
            }
        }

        /// <summary>
        /// Getter and setter pass the string straight through; null and empty values are stored and
        /// serialized as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }

        /// <summary>
        /// Like InputGroups, the array reference is shared with callers, and VisitsIsLoaded must be
        /// set separately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visit[] Visits
        {
            get
            {
                return this.VisitsField;
            }
            set
            {
                this.VisitsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VisitsIsLoaded
        {
            get
            {
                return this.VisitsIsLoadedField;
            }
            set
            {
                this.VisitsIsLoadedField = value;
            }
        }
    }

    /// <summary>
    /// Same serializer behaviour as User. IsReference lets a Profile, its Users, and link records
    /// such as Profiles_InputGroups, which point back at it, share one instance after
    /// deserialization.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profile", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profile
    {
        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// The array is null until assigned and is not kept in step with DepartmentsIsLoaded.
        /// </summary>
        private Department[] DepartmentsField;

        private bool DepartmentsIsLoadedField;

        private string DescriptionField;

        /// <summary>
        /// A plain boolean; nothing here derives it from the other authorization members or from
        /// the security group links.
        /// </summary>
        private bool IsSecurityGroupEditorField;

        /// <summary>
        /// One byte, 0 to 255, passed through unchanged. Any meaning of particular values is
        /// decided by code outside these contracts, so callers must not assume a scale from this
        /// class.
        /// </summary>
        private byte ManagementAuthorizationField;

        private string NameField;

        /// <summary>
        /// Each element is a link record that holds this Profile again through its own Profile
        /// property. A Profile serialized with links therefore relies on IsReference to avoid
        /// writing the profile repeatedly.
        /// </summary>
        private Profiles_InputGroups[] Profiles_InputGroupsField;

        private bool Profiles_InputGroupsIsLoadedField;

        /// <summary>
        /// One record per screen, keyed by its ScreenName string; nothing here prevents two records
        /// with the same name.
        /// </summary>
        private Profiles_ScreensAuthorization[] Profiles_ScreensAuthorizationField;

        private bool Profiles_ScreensAuthorizationIsLoadedField;

        private Profiles_SecurityGroups[] Profiles_SecurityGroupsField;

        private bool Profiles_SecurityGroupsIsLoadedField;

        /// <summary>
        /// Each element pairs this Profile with one Template and carries per-tab byte values. The
        /// same records can also be reached from Template.Profiles_TemplatesAuthorizations.
        /// </summary>
        private Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;

        private bool Profiles_TemplatesAuthorizationsIsLoadedField;

        /// <summary>
        /// SecurityAuthorization and SetupAuthorization below follow the same pattern as
        /// ManagementAuthorization: one byte each, with no checks.
        /// </summary>
        private byte SecurityAuthorizationField;

        private byte SetupAuthorizationField;

        private System.Guid UIDField;

        /// <summary>
        /// The back-reference to User.Profile. Adding a User here does not set that user's Profile
        /// or ProfileUID, and setting a User's Profile does not add it here.
        /// </summary>
        private User[] UsersField;

        /// <summary>
        /// An independent flag, like the other IsLoaded members; a false value can coexist with a
        /// non-null Users array.
        /// </summary>
        private bool UsersIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Department[] Departments
        {
            get
            {
                return this.DepartmentsField;
            }
            set
            {
                this.DepartmentsField = value;
            }
        }

        /// <summary>
        /// The flag and the Departments array are separate data members and are serialized even
        /// when the array is null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded
        {
            get
            {
                return this.DepartmentsIsLoadedField;
            }
            set
            {
                this.DepartmentsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSecurityGroupEditor
        {
            get
            {
                return this.IsSecurityGroupEditorField;
            }
            set
            {
                this.IsSecurityGroupEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManagementAuthorization
        {
            get
            {
                return this.ManagementAuthorizationField;
            }
            set
            {
                this.ManagementAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array, so callers that modify elements change this
        /// Profile's state directly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_InputGroups[] Profiles_InputGroups
        {
            get
            {
                return this.Profiles_InputGroupsField;
            }
            set
            {
                this.Profiles_InputGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_InputGroupsIsLoaded
        {
            get
            {
                return this.Profiles_InputGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_InputGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_ScreensAuthorization[] Profiles_ScreensAuthorization
        {
            get
            {
                return this.Profiles_ScreensAuthorizationField;
            }
            set
            {
                this.Profiles_ScreensAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_ScreensAuthorizationIsLoaded
        {
            get
            {
                return this.Profiles_ScreensAuthorizationIsLoadedField;
            }
            set
            {
                this.Profiles_ScreensAuthorizationIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_SecurityGroups[] Profiles_SecurityGroups
        {
            get
            {
                return this.Profiles_SecurityGroupsField;
            }
            set
            {
                this.Profiles_SecurityGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_SecurityGroupsIsLoaded
        {
            get
            {
                return this.Profiles_SecurityGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_SecurityGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations
        {
            get
            {
                return this.Profiles_TemplatesAuthorizationsField;
            }
            set
            {
                this.Profiles_TemplatesAuthorizationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_TemplatesAuthorizationsIsLoaded
        {
            get
            {
                return this.Profiles_TemplatesAuthorizationsIsLoadedField;
            }
            set
            {
                this.Profiles_TemplatesAuthorizationsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SecurityAuthorization
        {
            get
            {
                return this.SecurityAuthorizationField;
            }
            set
            {
                this.SecurityAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SetupAuthorization
        {
            get
            {
                return this.SetupAuthorizationField;
            }
            set
            {
                this.SetupAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public User[] Users
        {
            get
            {
                return this.UsersField;
            }
            set
            {
                this.UsersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded
        {
            get
            {
                return this.UsersIsLoadedField;
            }
            set
            {
                this.UsersIsLoadedField = value;
            }
        }
    }

    /// <summary>
    /// Links an alarm zone, known here only by AlarmZoneUID, to one GR_Reflex. It keeps the reflex
    /// object, its UID and a copy of its name side by side. IsReference lets the same GR_Reflex
    /// instance appear in several such links and in its own AlarmZones_GlobalReflexes array.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AlarmZones_GlobalReflexes
    {
        /// <summary>
        /// Only the identifier of the alarm zone is held; there is no object member for the zone
        /// itself.
        /// </summary>
        private System.Guid AlarmZoneUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// The reflex object. GR_Reflex.AlarmZones_GlobalReflexes points back at records of this
        /// type, forming a cycle that IsReference handles.
        /// </summary>
        private GR_Reflex GR_ReflexField;

        /// <summary>
        /// A separate string copy. Renaming the GR_Reflex does not update it, so it can differ from
        /// GR_Reflex.Name until a caller resets it.
        /// </summary>
        private string GlobalReflexNameField;

        /// <summary>
        /// Must match GR_Reflex.UID for the record to be consistent; neither setter enforces this.
        /// </summary>
        private System.Guid GlobalReflexUIDField;

        /// <summary>
        /// An InputGroup object with no matching UID member on this contract, so only the object,
        /// or null, travels with the link.
        /// </summary>
        private InputGroup InputGroupField;

        /// <summary>
        /// A plain flag serialized with every record; no member here filters records by it.
        /// </summary>
        private bool NotInUseField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZoneUID
        {
            get
            {
                return this.AlarmZoneUIDField;
            }
            set
            {
                this.AlarmZoneUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Reflex GR_Reflex
        {
            get
            {
                return this.GR_ReflexField;
            }
            set
            {
                this.GR_ReflexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalReflexName
        {
            get
            {
                return this.GlobalReflexNameField;
            }
            set
            {
                this.GlobalReflexNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GlobalReflexUID
        {
            get
            {
                return this.GlobalReflexUIDField;
            }
            set
            {
                this.GlobalReflexUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup InputGroup
        {
            get
            {
                return this.InputGroupField;
            }
            set
            {
                this.InputGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
    }

    /// <summary>
    /// Links one Profile to one InputGroup. Both the objects and their UIDs are kept, and no setter
    /// keeps the two in step.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_InputGroups
    {
        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// Set independently of InputGroupUID below; a caller replacing the group must update both.
        /// </summary>
        private InputGroup InputGroupField;

        private System.Guid InputGroupUIDField;

        /// <summary>
        /// Serialized as false when never set, so a freshly created link is written as in use
        /// unless a caller sets this.
        /// </summary>
        private bool NotInUseField;

        /// <summary>
        /// Points back to the Profile whose Profiles_InputGroups array may hold this record, so the
        /// pair forms a reference cycle.
        /// </summary>
        private Profile ProfileField;

        private System.Guid ProfileUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup InputGroup
        {
            get
            {
                return this.InputGroupField;
            }
            set
            {
                this.InputGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputGroupUID
        {
            get
            {
                return this.InputGroupUIDField;
            }
            set
            {
                this.InputGroupUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }
    }

    /// <summary>
    /// A reflex record. It can belong to one GR_ActionsGroup through ActionsGroupUID and
    /// GR_ActionsGroup, is listed from alarm zones through AlarmZones_GlobalReflexes, and carries a
    /// type name and a data string as opaque text. IsReference lets the group and alarm-zone links
    /// share one instance.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Reflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_Reflex
    {
        /// <summary>
        /// Nullable, so a reflex with no actions group serializes nil here. GR_ActionsGroup may
        /// still hold an object, because the two members are independent.
        /// </summary>
        private System.Nullable<System.Guid> ActionsGroupUIDField;

        /// <summary>
        /// Records of this type point back at this reflex through their GR_Reflex property, so the
        /// array and those records form a cycle.
        /// </summary>
        private AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;

        private bool AlarmZones_GlobalReflexesIsLoadedField;

        /// <summary>
        /// Held only as a string; nothing in this class resolves or validates the name.
        /// </summary>
        private string AssemblyQualifiedNameField;

        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// The owning group object. The group's own GR_Reflex array can include this instance,
        /// which is why both contracts set IsReference.
        /// </summary>
        private GR_ActionsGroup GR_ActionsGroupField;

        /// <summary>
        /// A non-nullable bool, so it serializes as false when never set.
        /// </summary>
        private bool IsActiveField;

        /// <summary>
        /// Nullable bool with three states: true, false and null. A null value serializes as nil
        /// and reads back as null, not false.
        /// </summary>
        private System.Nullable<bool> IsExecutedByControllerField;

        /// <summary>
        /// Independent of IsExecutedByController; both can be true, false or null at once, and no
        /// code here requires them to differ.
        /// </summary>
        private System.Nullable<bool> IsExecutedByPCSoftwareField;

        private string NameField;

        /// <summary>
        /// The element name on the wire is exactly this property name, and it is spelled
        /// differently from GR_Action.SerializedData. Renaming either property changes its element
        /// name and breaks matching with the service contract.
        /// </summary>
        private string SerilizedDataField;

        private System.Guid UIDField;

        /// <summary>
        /// Nullable Guid with no object member; null serializes as nil, not as an empty Guid.
        /// </summary>
        private System.Nullable<System.Guid> WeeklyProgramUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ActionsGroupUID
        {
            get
            {
                return this.ActionsGroupUIDField;
            }
            set
            {
                this.ActionsGroupUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes
        {
            get
            {
                return this.AlarmZones_GlobalReflexesField;
            }
            set
            {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded
        {
            get
            {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set
            {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName
        {
            get
            {
                return this.AssemblyQualifiedNameField;
            }
            set
            {
                this.AssemblyQualifiedNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup
        {
            get
            {
                return this.GR_ActionsGroupField;
            }
            set
            {
                this.GR_ActionsGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByController
        {
            get
            {
                return this.IsExecutedByControllerField;
            }
            set
            {
                this.IsExecutedByControllerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByPCSoftware
        {
            get
            {
                return this.IsExecutedByPCSoftwareField;
            }
            set
            {
                this.IsExecutedByPCSoftwareField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        /// <summary>
        /// The string passes through unchanged; nothing here parses it or checks it against
        /// AssemblyQualifiedName.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerilizedData
        {
            get
            {
                return this.SerilizedDataField;
            }
            set
            {
                this.SerilizedDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> WeeklyProgramUID
        {
            get
            {
                return this.WeeklyProgramUIDField;
            }
            set
            {
                this.WeeklyProgramUIDField = value;
            }
        }
    }

    /// <summary>
    /// Groups actions for reflexes. Actions are reached through the Actions_Groups link records,
    /// and reflexes through the GR_Reflex array, each with its own IsLoaded flag. Both arrays hold
    /// objects that refer back to this group, so IsReference is needed to serialize the graph.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_ActionsGroup
    {
        /// <summary>
        /// Link records pairing this group with GR_Action instances. Each record also holds this
        /// group in its GR_ActionsGroup property.
        /// </summary>
        private Actions_Groups[] Actions_GroupsField;

        private bool Actions_GroupsIsLoadedField;

        private ObjectChangeTracker ChangeTrackerField;

        private string DescriptionField;

        /// <summary>
        /// Despite the singular property name, this holds an array of reflexes; the wire element is
        /// named GR_Reflex because it follows the property name.
        /// </summary>
        private GR_Reflex[] GR_ReflexField;

        /// <summary>
        /// A separate flag; it is not derived from whether GR_Reflex is null or empty.
        /// </summary>
        private bool GR_ReflexIsLoadedField;

        private string NameField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups
        {
            get
            {
                return this.Actions_GroupsField;
            }
            set
            {
                this.Actions_GroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded
        {
            get
            {
                return this.Actions_GroupsIsLoadedField;
            }
            set
            {
                this.Actions_GroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Reflex[] GR_Reflex
        {
            get
            {
                return this.GR_ReflexField;
            }
            set
            {
                this.GR_ReflexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded
        {
            get
            {
                return this.GR_ReflexIsLoadedField;
            }
            set
            {
                this.GR_ReflexIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    /// <summary>
    /// Links one GR_Action to one GR_ActionsGroup through ActionUID and GroupUID, and also holds
    /// both objects. Both GR_Action and GR_ActionsGroup list these records, so one link can be
    /// reached from either side.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Actions_Groups
    {
        /// <summary>
        /// Set independently of GR_Action; a caller changing the action must update both.
        /// </summary>
        private System.Guid ActionUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// The action object; its Actions_Groups array may contain this same record.
        /// </summary>
        private GR_Action GR_ActionField;

        private GR_ActionsGroup GR_ActionsGroupField;

        /// <summary>
        /// Must match GR_ActionsGroup.UID for the link to be consistent; the setters do not check
        /// it.
        /// </summary>
        private System.Guid GroupUIDField;

        /// <summary>
        /// A plain bool that defaults to false; no member here excludes records where it is true.
        /// </summary>
        private bool NotInUseField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActionUID
        {
            get
            {
                return this.ActionUIDField;
            }
            set
            {
                this.ActionUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Action GR_Action
        {
            get
            {
                return this.GR_ActionField;
            }
            set
            {
                this.GR_ActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup
        {
            get
            {
                return this.GR_ActionsGroupField;
            }
            set
            {
                this.GR_ActionsGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GroupUID
        {
            get
            {
                return this.GroupUIDField;
            }
            set
            {
                this.GroupUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
    }

    /// <summary>
    /// An action record holding a type name and a data string as opaque text, plus the links that
    /// attach it to groups. IsReference is needed because those link records point back at the
    /// action.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Action", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_Action
    {
        /// <summary>
        /// The same link records can appear in GR_ActionsGroup.Actions_Groups; after
        /// deserialization, IsReference makes both arrays refer to the same instances.
        /// </summary>
        private Actions_Groups[] Actions_GroupsField;

        private bool Actions_GroupsIsLoadedField;

        /// <summary>
        /// Held only as a string; nothing in this class loads or checks the named type.
        /// </summary>
        private string AssemblyQualifiedNameField;

        private ObjectChangeTracker ChangeTrackerField;

        private string NameField;

        /// <summary>
        /// Spelled as shown, this property gives the wire element name SerializedData, which
        /// differs from GR_Reflex.SerilizedData; each contract must keep its own spelling.
        /// </summary>
        private string SerializedDataField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups
        {
            get
            {
                return this.Actions_GroupsField;
            }
            set
            {
                this.Actions_GroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded
        {
            get
            {
                return this.Actions_GroupsIsLoadedField;
            }
            set
            {
                this.Actions_GroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName
        {
            get
            {
                return this.AssemblyQualifiedNameField;
            }
            set
            {
                this.AssemblyQualifiedNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerializedData
        {
            get
            {
                return this.SerializedDataField;
            }
            set
            {
                this.SerializedDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    /// <summary>
    /// Stores one byte of authorization for one screen of one profile. The screen is identified
    /// only by the ScreenName string, and the record has no UID of its own.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_ScreensAuthorization", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_ScreensAuthorization
    {
        private ObjectChangeTracker ChangeTrackerField;

        /// <summary>
        /// The owning Profile object, whose Profiles_ScreensAuthorization array may list this
        /// record; set ProfileUID to match.
        /// </summary>
        private Profile ProfileField;

        private System.Guid ProfileUIDField;

        /// <summary>
        /// A byte from 0 to 255, passed through unchanged; any meaning of particular values is
        /// defined outside these contracts.
        /// </summary>
        private byte ScreenAuthorizationField;

        /// <summary>
        /// Compared or matched nowhere in this class, so its case and spelling are whatever the
        /// caller stored.
        /// </summary>
        private string ScreenNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScreenAuthorization
        {
            get
            {
                return this.ScreenAuthorizationField;
            }
            set
            {
                this.ScreenAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenName
        {
            get
            {
                return this.ScreenNameField;
            }
            set
            {
                this.ScreenNameField = value;
            }
        }
    }

    /// <summary>
    /// Joins a Profile and a Template and stores one byte per tab. Both objects and both UIDs are
    /// held, and none of the setters keeps them consistent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_TemplatesAuthorizations", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_TemplatesAuthorizations
    {
        /// <summary>
        /// This byte and the other per-tab members are independent values of 0 to 255, each
        /// serialized even when 0, and no member here derives one from another.
        /// </summary>
        private byte AttachedDocsTabEditorField;

        private ObjectChangeTracker ChangeTrackerField;

        private byte ExceptionsTabEditorField;

        /// <summary>
        /// Named differently from the other tab members but stored the same way: one unchecked
        /// byte.
        /// </summary>
        private byte GeneralTabAuthorizationField;

        private byte LocationTabEditorField;

        private byte PersonalTabEditorField;

        /// <summary>
        /// The owning Profile; Profile.Profiles_TemplatesAuthorizations may contain this record,
        /// forming a cycle.
        /// </summary>
        private Profile ProfileField;

        private System.Guid ProfileUIDField;

        private byte ScheduleAGTabEditorField;

        /// <summary>
        /// The Template object; Template.Profiles_TemplatesAuthorizations may contain this same
        /// record, so the record can be reached from both sides.
        /// </summary>
        private Template TemplateField;

        /// <summary>
        /// Must match Template.UID for the record to be consistent; assigning Template does not
        /// update it.
        /// </summary>
        private System.Guid TemplateUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AttachedDocsTabEditor
        {
            get
            {
                return this.AttachedDocsTabEditorField;
            }
            set
            {
                this.AttachedDocsTabEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ExceptionsTabEditor
        {
            get
            {
                return this.ExceptionsTabEditorField;
            }
            set
            {
                this.ExceptionsTabEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GeneralTabAuthorization
        {
            get
            {
                return this.GeneralTabAuthorizationField;
            }
            set
            {
                this.GeneralTabAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LocationTabEditor
        {
            get
            {
                return this.LocationTabEditorField;
            }
            set
            {
                this.LocationTabEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalTabEditor
        {
            get
            {
                return this.PersonalTabEditorField;
            }
            set
            {
                this.PersonalTabEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScheduleAGTabEditor
        {
            get
            {
                return this.ScheduleAGTabEditorField;
            }
            set
            {
                this.ScheduleAGTabEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Template Template
        {
            get
            {
                return this.TemplateField;
            }
            set
            {
                this.TemplateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TemplateUID
        {
            get
            {
                return this.TemplateUIDField;
            }
            set
            {
                this.TemplateUIDField = value;
            }
        }
    }

    /// <summary>
    /// A template record whose only relationships are the Profiles_TemplatesAuthorizations links.
    /// Those links point back at it, so IsReference lets a template shared by several profiles be
    /// serialized once.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Template", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Template
    {
        private ObjectChangeTracker ChangeTrackerField;

        private string DescriptionField;

        private string NameField;

        /// <summary>
        /// Null until assigned and not tied to Profiles_TemplatesAuthorizationsIsLoaded.
        /// </summary>
        private Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;

        private bool Profiles_TemplatesAuthorizationsIsLoadedField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations
        {
            get
            {
                return this.Profiles_TemplatesAuthorizationsField;
            }
            set
            {
                this.Profiles_TemplatesAuthorizationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_TemplatesAuthorizationsIsLoaded
        {
            get
            {
                return this.Profiles_TemplatesAuthorizationsIsLoadedField;
            }
            set
            {
                this.Profiles_TemplatesAuthorizationsIsLoadedField = value;
            }
        }

        /// <summary>
        /// No setter or constructor assigns a new identifier, so a Template created in code keeps
        /// the default Guid until a caller sets one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }
}
