/*
 * Captures the values of selected public properties of an object and writes them back onto the
 * same object or another of that type. The constructor takes a per-type property list from a
 * static cache, building it by reflection on first use. The list holds readable and writable
 * properties, minus those marked NoReplaceable on the type or on its metadata class. Restore then
 * sets each stored value. ValueTypeMemento narrows the list to value-type and string properties
 * and keeps its own cache; Cloner relies on it to copy plain fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Entities;
using log4net;

namespace RALNONO.Common.CustomTypes.Editable
{
    public class Memento <T>
    {
        protected Memento() { }
        /// <summary>
        /// TypesPropertiesDictionary is virtual, so a derived memento's cache is used here even
        /// though this runs in the base constructor. Through CreatePropertiesInfo, the derived
        /// IsPropertyNeededToStore filter applies too.
        /// </summary>
        public Memento(T originator)
        {
            List<PropertyInfo> propertiesInfo;
            if (TypesPropertiesDictionary.ContainsKey(typeof(T)))
            {
                propertiesInfo = TypesPropertiesDictionary[typeof(T)];
            }
            else
            {
                propertiesInfo = CreatePropertiesInfo();
            }

            foreach (var prop in propertiesInfo)
            {
                _storedProperties[prop] = prop.GetValue(originator, null);
            }
        }

        protected virtual Dictionary<Type, List<PropertyInfo>> TypesPropertiesDictionary
        {
            get => _typesPropertiesDictionary;
            set => _typesPropertiesDictionary = value;
        }

        protected List<PropertyInfo> CreatePropertiesInfo()
        {
            List<PropertyInfo> propertiesInfo = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => IsPropertyNeededToStore(p)).ToList();

            //remove properies with NoReplace attribute
            RemoveNoReplacementProperties(propertiesInfo);

            // A copy of the list is cached, so later changes to the returned list do not alter the
            // cached one.
            TypesPropertiesDictionary[typeof(T)] = propertiesInfo.ToList();

            return propertiesInfo;
        }

        protected virtual bool IsPropertyNeededToStore(PropertyInfo p) => p.CanRead && p.CanWrite;

        /// <summary>
        /// Properties are matched by name. For example, an Id marked NoReplaceable on the metadata
        /// class drops the entity's own Id property from the stored set.
        /// </summary>
        private static void RemoveNoReplacementProperties(List<PropertyInfo> propertiesInfo)
        {
            var noReplaceProperties = propertiesInfo.Where(p => p.GetCustomAttributes(typeof(NoReplaceableAttribute), false).Any()).ToList();
            //add metadata properties
            var metaDataType = (MetadataTypeAttribute)typeof(T).GetCustomAttributes(typeof(MetadataTypeAttribute), true).FirstOrDefault();
            if (metaDataType != null)
            {
                noReplaceProperties.AddRange(metaDataType.MetadataClassType.GetProperties().Where(p => p.GetCustomAttributes(typeof(NoReplaceableAttribute), false).Any()));
            }

            //remove properties with NoReplace attribute
            foreach (var noReplaceProp in noReplaceProperties)
            {
                var propToRemove = propertiesInfo.ToList().FirstOrDefault(p => p.Name == noReplaceProp.Name);
                if (propToRemove != null)
                {
                    propertiesInfo.Remove(propToRemove);
                }
            }
        }

        /// <summary>
        /// A setter that throws is logged at info level and skipped. That property keeps its value
        /// on the target, while the remaining properties are still set.
        /// </summary>
        public void Restore(T originator)
        {
            foreach (var storedKey in _storedProperties)
            {
                try
                {
                    storedKey.Key.SetValue(originator, storedKey.Value, null);
                }
                catch (Exception)
                {
                    _logger.InfoFormat("Could not restore property {0}", storedKey.Key.Name);
                }
            }
        }

        private static ILog _logger = LogManager.GetLogger(typeof(Memento<T>));
        private static Dictionary<Type, List<PropertyInfo>> _typesPropertiesDictionary = new Dictionary<Type, List<PropertyInfo>>();

        private Dictionary<PropertyInfo, object> _storedProperties = new Dictionary<PropertyInfo, object>();
    }

    public class ValueTypeMemento<TEntity> : Memento<TEntity>
    {
        public ValueTypeMemento(TEntity originator) : base(originator) { }
        private ValueTypeMemento() { }

        protected override Dictionary<Type, List<PropertyInfo>> TypesPropertiesDictionary
        {
            get => _valueTypesPropertiesDictionary;
            set => _valueTypesPropertiesDictionary = value;
        }

        /// <summary>
        /// Builds the property list for TDrawed ahead of use, so a later
        /// ValueTypeMemento&lt;TDrawed&gt; finds it already cached. The instance created here
        /// stores no values.
        /// </summary>
        public static void DrawProperties<TDrawed>()
        {
            var v = new ValueTypeMemento<TDrawed>();
            if (!_valueTypesPropertiesDictionary.ContainsKey(typeof(TDrawed)))
            {
                var propertiesInfo = v.CreatePropertiesInfo();
                _valueTypesPropertiesDictionary[typeof(TDrawed)] = propertiesInfo;
            }
        }

        private static Dictionary<Type, List<PropertyInfo>> _valueTypesPropertiesDictionary = new Dictionary<Type, List<PropertyInfo>>();

        protected override bool IsPropertyNeededToStore(PropertyInfo p) => base.IsPropertyNeededToStore(p) && (p.PropertyType.IsValueType || p.PropertyType == typeof(string));        
    }
}
