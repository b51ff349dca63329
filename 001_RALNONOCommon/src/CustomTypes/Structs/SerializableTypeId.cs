/*
 * Pairs a type name with a Guid for data-contract serialization, which writes the private fields.
 * The Type constructor stores the assembly-qualified name. RealType resolves it with Type.GetType,
 * which gives null if the type cannot be found, and XmlSerializer skips RealType.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RALNONO.Common.CustomTypes.Structs
{
    [DataContract]
    public class SerializableTypeId
    {
        public SerializableTypeId(string type, Guid uid)
        {
            _type = type;
            _uid = uid;
        }

        public SerializableTypeId(Type type, Guid uid) : this(type.AssemblyQualifiedName, uid)
        {
        }

        [DataMember] private string _type;


        [DataMember] private Guid _uid;


        public string Type => _type;


        public Guid Uid => _uid;

        [XmlIgnore]
        public Type RealType => System.Type.GetType(_type);
    }
}
