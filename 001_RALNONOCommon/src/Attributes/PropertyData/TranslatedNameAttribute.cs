/*
 * Attaches a translation key to a property or field; the constructor argument is stored as
 * TranslationKey.
 */
using System;

namespace RALNONO.Common.Attributes.PropertyData
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class TranslatedNameAttribute : Attribute
    {
        public TranslatedNameAttribute(string translation)
        {
            this.TranslationKey = translation;
        }

        public string TranslationKey { get; set; } 
    }
}
