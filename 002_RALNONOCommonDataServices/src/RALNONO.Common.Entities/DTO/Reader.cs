/*
 * Maps a reader row together with its controller, its two security levels, and the areas it leads
 * into and out of as navigation properties, plus three values kept outside the table.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Controller = RALNONO.Common.Entities.Controller;
using SecurityLevel = RALNONO.Common.Entities.SecurityLevel;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's Reader table, as the code-first context reads and writes it.</summary>
    public class Reader
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public Guid ControllerUID { get; set; }

        public virtual Controller Controller { get; set; }

        public Guid? SecurityLevelUID { get; set; }

        public virtual SecurityLevel SecurityLevel { get; set; }

        public Guid? SecurityLevel1UID { get; set; }

        public virtual SecurityLevel SecurityLevel1 { get; set; }

        /// <summary>
        /// The key and navigation names differ (ToAreaUID beside InArea, FromAreaUID beside
        /// OutArea), so Entity Framework's naming convention does not pair them unaided.
        /// </summary>
        public Guid? ToAreaUID { get; set; }

        public virtual Area InArea { get; set; }

        public Guid? FromAreaUID { get; set; }

        public virtual Area OutArea { get; set; }

        public byte ActualLevel { get; set; }

        public byte PreviousLevel { get; set; }

        /// <summary>
        /// These three are not columns: Entity Framework leaves them at their defaults when loading
        /// and ignores them when saving.
        /// </summary>
        [NotMapped]
        public bool IsOutOfSiteArea { get; set; }

        [NotMapped]
        public string ControllerName { get; set; }

        [NotMapped]
        public string NetworkName { get; set; }
    }
}
