using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RALNONO.Common.Attributes;
using RALNONO.Common.Collective.Annotations;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities.PseudoEntities
{
    /// <summary>
    ///  Represents a simple entity with name and uid, there to make GUD more performant.
    /// </summary>
    [ClassTranslatedName("Options")]
    public class PseudoOption : IEntity
    {
        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts as a single space rather than null or empty, so Name is non-empty until it is
        /// set.
        /// </summary>
        private string _name = " ";

        ///<inheritdoc/>
        public string Name { get=>_name; set => _name = value; }

        /// <inheritdoc/>
        public Guid UID { get; set; }

        /// <inheritdoc/>
        public Guid GetUID()
        {
            return UID;
        }

        /// <inheritdoc/>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional invoke makes this a no-op when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
