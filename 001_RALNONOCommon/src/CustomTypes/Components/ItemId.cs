/*
 * Identifies an item by a name and a Guid, raising a change notification when either is set.
 * Equality and hashing use only the Guid, so two instances with different names but the same Guid
 * are equal.
 */
using System;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.BaseClasses;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.CustomTypes.Components
{
    /// <summary>
    /// Only the two private fields are data members, so serialization reads and writes them
    /// directly rather than through the notifying setters.
    /// </summary>
    [DataContract]
    public class ItemId : NotifierObject, IUniqueEntity, ICloneable
    {
        [DataMember]
        private string _name;

        [DataMember]
        private Guid _uid;

        public ItemId(string name, Guid uid)
        {
            Name = name;
            UID = uid;
        }

        /// <summary>
        /// Builds a new instance on every read. It equals any ItemId whose UID is Guid.Empty,
        /// whatever its name, but it is never the same reference as an earlier read.
        /// </summary>
        public static ItemId None
        {
            get
            {
                return new ItemId("<None>", Guid.Empty);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public Guid UID
        {
            get
            {
                return _uid;
            }
            set
            {
                _uid = value;
                OnPropertyChanged("UID");
            }
        }

        public virtual object Clone()
        {
            return new ItemId(Name, UID);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Returns early when both refer to the same instance, before the type and UID checks.
            if (this == obj)
                return true;
            // The exact runtime types must match, so a subclass instance never equals a plain
            // ItemId with the same UID.
            if (obj.GetType() != GetType())
                return false;

            return Equals((ItemId)obj);
        }

        public Guid GetUID()
        {
            return UID;
        }

        public override string ToString()
        {
            return Name;
        }

        #region Equals

        public bool Equals(ItemId other)
        {
            if (other == null)
                return false;
            if (this == other)
                return true;

            return other._uid.Equals(_uid);
        }

        public override int GetHashCode()
        {
            return _uid.GetHashCode();
        }

        #endregion
    }
}
