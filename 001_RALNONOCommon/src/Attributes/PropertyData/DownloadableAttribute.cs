/*
 * Marker with no data, allowed once per property and inherited by overriding properties.
 */
using System;

namespace RALNONO.Common.Attributes.PropertyData
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DownloadableAttribute : Attribute
    {
        public DownloadableAttribute()
        {
        }
    }
}
