/*
 * Base data for a tree node. Id and ParentId link nodes, with ParentId 0 treated as a root by
 * HierarchyConverter. Owner is set only through SetOwner, by the holding collection.
 */
using System;
using System.CodeDom;
using System.Xml.Serialization;

namespace RALNONO.Common.CustomTypes.RecursiveTree
{
    public class TextDataItem 
    {
        public int Id { get; set; }

        public DataRecursiveTreeItemCollection Owner { get; protected set; }

        public int ParentId { get; set; }

        public string Text { get; set; }

        public Guid UID { get; set; }

        public void SetOwner(DataRecursiveTreeItemCollection collection)
        {
            Owner = collection;
        }
    }
}
