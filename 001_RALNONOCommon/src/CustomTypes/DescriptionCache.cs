/*
 * Registers, once per type, a description provider that makes TypeDescriptor expose the attributes
 * declared on the class named by that type's MetadataTypeAttribute. The chosen metadata class is
 * recorded in TypesDescription. A type must go through GetDescription before TypeDescriptor
 * queries on it see those attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace RALNONO.Common.CustomTypes
{
    public static class DescriptionCache
    {
        public static Dictionary<Type, Type> TypesDescription { get; set; }

        static DescriptionCache()
        {
            TypesDescription = new Dictionary<Type, Type>();
        }

        public static void GetDescription(Type instanceType)
        {
            // The lookup stops a second provider from being registered and Add from throwing on a
            // duplicate key; types without the attribute are not recorded, so every call for them
            // repeats the reflection.
            if (!TypesDescription.ContainsKey(instanceType))
            {
                // Inherited attributes are not searched, so a subclass needs its own
                // MetadataTypeAttribute.
                var mta = (MetadataTypeAttribute) instanceType
                    .GetCustomAttributes(typeof(MetadataTypeAttribute), false).FirstOrDefault();
 
                if (mta != null)
                {
                    var metadataType = mta.MetadataClassType;
                    TypesDescription.Add(instanceType, metadataType);
                    // register a new type description provider for the instance type
                    var provider = new AssociatedMetadataTypeTypeDescriptionProvider(instanceType, metadataType);
                    TypeDescriptor.AddProviderTransparent(provider, instanceType);
                }
            }
        }

    }
}
