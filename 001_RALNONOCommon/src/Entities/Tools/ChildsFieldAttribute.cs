/*
 * Marks a property as a child entity or a child entity collection for EntitiesComparer.
 */
using System;

namespace RALNONO.Common.Entities.Tools
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ChildsFieldAttribute : Attribute
    {
        public string TypeOfChildElements { get; set; }
        public bool IsItCollection { get; set; }
        public ChildsFieldAttribute(Type typeOfChilds, bool isItCollection)
        {
            // Kept as an assembly-qualified name so the comparer's Type.GetType call can resolve
            // it; a null type throws here.
            TypeOfChildElements = typeOfChilds.AssemblyQualifiedName;
            IsItCollection = isItCollection;
        }
    }
}
