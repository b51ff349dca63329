using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>
    /// A serialized piece of server data (such as the option box) kept in the database under a
    /// fixed UID.
    /// </summary>
    public class GenericInformation
    {
        public Guid UID { get; set; }

        public string SerializedData { get; set; }
    }
}
