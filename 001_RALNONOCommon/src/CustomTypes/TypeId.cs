/*
 * Pairs a Type with a Guid to identify an object. It can also carry an ObjectState, a
 * RefreshElementType or extra data.
 */
using System;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes
{
    public class TypeId
    {
        private Type _type;
        private Guid _uid;

        public TypeId(Type type, Guid uid)
        {
            Type = type;
            Uid = uid;
        }

        public TypeId(Type type, Guid uid, ObjectState state)
            : this(type, uid)
        {
            State = state;
        }

        public TypeId(Type type, Guid uid, RefreshElementType refreshType) : this(type, uid)
        {
            RefreshType = refreshType;
        }

        public RefreshElementType RefreshType { get; set; }

        public ObjectState State { get; set; }

        public object AdditionalData { get; set; }

        public Type Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public Guid Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Default has a null Type and Guid.Empty. IsNotNull checks only Type, so a TypeId with a
        /// real Type and Guid.Empty still counts as not null.
        /// </summary>
        public static TypeId Default()
        {
            return new TypeId(null, Guid.Empty);
        }

        public bool IsNotNull()
        {
            return Type != null;
        }
    }
}
