namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A node of the logical view tree (table LogicalView): the entity it shows (EntityID, a UID
    /// in text form, and EntityType), its name and its parent node (pid).
    /// </summary>
    public class LogicalView
    {
        public int id { get; set; }

        public int? pid { get; set; }

        public string name { get; set; }

        public string EntityID { get; set; }

        public int EntityType { get; set; }
    }
}
