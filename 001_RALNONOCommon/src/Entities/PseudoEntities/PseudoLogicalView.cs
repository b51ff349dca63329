using System;
using System.ComponentModel;
using RALNONO.Common.Attributes;
using RALNONO.Common.Collective.Annotations;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities.PseudoEntities
{
    /// <summary>
    /// Represents a simple entity with name and uid, there to make GUD more performant.
    /// </summary>
    [ClassTranslatedName("VideoTreeElement")]
    public class PseudoLogicalView : IEntityWithNameAndUID
    {
        /// <inheritdoc/>
        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Never raised here. Changes to Name or UID do not notify bindings.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        public Guid UID { get; set; }
    }
}
