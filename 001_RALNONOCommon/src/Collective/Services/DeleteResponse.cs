using System;
using System.Linq;

namespace RALNONO.Common.Collective.Services
{
    /// <summary>
    /// The answer of a check before deleting one entity: the errors that block the deletion, and
    /// which entity they are about.
    /// </summary>
    public class DeleteResponse : ServiceResponse
    {
        public DeleteResponse(Type entityType, Guid entityUID)
        {
            EntityType = entityType;
            EntityUID = entityUID;
        }

        public Type EntityType { get; }

        public Guid EntityUID { get; }

        /// <summary>The entity can be deleted when no error (warnings aside) was added.</summary>
        public bool CanBeDeleted => !ErrorOccurred;
    }
}
