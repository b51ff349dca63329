/*
 * Pairs two Types with two Guids to identify a pair of objects. It can also carry an ObjectState
 * and extra data.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes
{
    public class TypeMultiID
    {
        public TypeMultiID(Type type1, Type type2, Guid uid1, Guid uid2)
        {
            Type1 = type1;
            Type2 = type2;
            Uid1 = uid1;
            Uid2 = uid2;
        }

        public TypeMultiID(Type type1, Type type2, Guid uid1, Guid uid2, ObjectState state)
            : this(type1, type2, uid1, uid2)
        {
            State = state;
        }

        public object AdditionalData { get; set; }

        public ObjectState State { get; set; }

        public Type Type1 { get; set; }

        public Type Type2 { get; set; }

        public Guid Uid1 { get; set; }

        public Guid Uid2 { get; set; }

        public static TypeMultiID Default()
        {
            return new TypeMultiID(null, null, Guid.Empty, Guid.Empty);
        }

        /// <summary>
        /// Returns true only when both types are set. Default, or a single null Type, makes it
        /// false whatever the Guids hold.
        /// </summary>
        public bool IsNotNull()
        {
            return Type1 != null && Type2 != null;
        }
    }
}
