using System;
using System.ComponentModel;
using RALNONO.Common.Attributes;
using RALNONO.Common.Collective.Annotations;
using RALNONO.Common.Entities.Tools;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities.PseudoEntities
{
    /// <summary>
    /// Represents a simple entity with name and uid, there to make GUD more performant.
    /// </summary>
    [ClassTranslatedName("BadgePrint")]
    public class PseudoBadgePrint : IEntity
    {
        /// <inheritdoc/>
        public string Name { get; set; }

        /// <inheritdoc/>
        public Guid UID { get; set; }

        /// <inheritdoc/>
        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Declared for the interface but never raised, so bindings will not see changes to Name or
        /// UID.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
