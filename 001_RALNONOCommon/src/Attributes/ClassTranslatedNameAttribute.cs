/*
 * Attaches a translation key to a class; only classes can carry it, at most once each.
 */
using System;

namespace RALNONO.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassTranslatedNameAttribute : Attribute
    {
        public ClassTranslatedNameAttribute(string translationKey)
        {
            TranslationKey = translationKey;
        }
        public string TranslationKey { get; set; }
    }
}
