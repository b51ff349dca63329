using System;
using System.ComponentModel;
using RALNONO.Common.Attributes;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities.PseudoEntities
{
    /// <summary>
    /// Represents a simple entity with name and uid, there to make GUD more performant.
    /// </summary>
    [ClassTranslatedName("Cardholder")]
    public class PseudoSimpleEntity : IEntityWithNameAndUID
    {
        /// <summary>
        /// A new random UID is assigned by default, so two default instances never share one.
        /// </summary>
        public PseudoSimpleEntity()
        {
            UID = Guid.NewGuid();
            // Name is get-only and set to empty in both constructors, so it is never null.
            Name = string.Empty;
        }
        
        /// <summary>
        /// Use this overload to represent an existing record by its known UID.
        /// </summary>
        public PseudoSimpleEntity(Guid uid)
        {
            UID = uid;
            Name = string.Empty;
        }

        /// <inheritdoc/>
        public string Name { get; }

        /// <inheritdoc/>
        public Guid GetUID()
        {
            return UID;
        }

        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc/>
        public Guid UID { get; set; }
    }
}
