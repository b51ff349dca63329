using System;
using System.Collections.Concurrent;
namespace RALNONO.Common.Entities
{
    public class ConcurrentDictionaryAddOrUpdate<T, V> : ConcurrentDictionary<T, V>
    {
        /// <summary>
        /// Hiding the concurrent dictionary method TryAdd to provide a new update if the added key already exists
        /// </summary>
        public ConcurrentDictionaryAddOrUpdate() { }
        public ConcurrentDictionaryAddOrUpdate(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<T, V>> dictionary) : base(dictionary) { }
        /// <summary>
        /// Hides rather than overrides, so a caller holding this as a ConcurrentDictionary
        /// reference gets the base TryAdd, which never replaces.
        /// </summary>
        public new bool TryAdd(T key, V val)
        {
            var added = base.TryAdd(key, val);

            if (!added)
            {
                // If another thread removed the key after the failed add, nothing is written.
                if (Keys.Contains(key))
                    this[key] = val;
                added = true;
            }
            return added;
        }
    }
}
