/*
 * An entity keyed by two identifiers, each with its type, exposed both as properties and through
 * methods.
 */
using System;

namespace RALNONO.Common.Interfaces {
    public interface IDualUidEntity {
        Type Type1 { get; }
        Type Type2 { get; }
        Guid Uid1 { get; }
        Guid Uid2 { get; }
        Guid GetUId2();
        Guid GetUid1();
    }
}
