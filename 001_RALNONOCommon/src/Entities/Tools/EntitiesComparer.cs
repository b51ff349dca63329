using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities.Tools
{
    /// <summary>
    ///Deep user level check for Entity Object.
    ///Save proper metadata for usage
    /// </summary>
    public static class EntitiesComparer
    {
        /// <summary>
        /// Says whether two objects are the same on user level or not (except of db internals)
        /// </summary>
        /// <typeparam name="T">Entity type</typeparam>
        /// <param name="first">First object to compare</param>
        /// <param name="second">Second object to compare</param>
        /// <param name="deepCheck">Should be true to check child fields</param>
        /// <returns>True if the both objects are the same on user level</returns>
        public static bool IsSameOnUserLevel<T>(T first, T second, bool deepCheck = true) where T : IEntity
        {
            // With deepCheck false only value-type and string properties are compared, and child
            // fields are skipped.
            var changedPropsList = GetUserLevelPropertiesChangesList(first, second, deepCheck);

            // An empty change list means the two entities match on every compared field.
            return !changedPropsList.Any();
        }

        /// <summary>
        /// Simmilar to IsSameOnUserLevel() method but returns a list of changed properties by it's info.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="first">First object to compare.</param>
        /// <param name="second">Second object to compare.</param>
        /// <param name="deepCheck">Should be true to compare complex child properties.</param>
        /// <returns>List of changed parameters.</returns>
        public static List<PropertyInfo> GetUserLevelPropertiesChangesList<T>(T first, T second, bool deepCheck = true) where T : IEntity
        {
            var type = typeof(T);
            // A null first object yields no changes, even when second is not null.
            if (first == null)
            {
                return new List<PropertyInfo>();
            }

            //if we got RALNONO.Common.Collective.Interfaces.IEntity as a generic param we will take type from first object
            if (type == typeof(IEntity) || first.GetType() != typeof(T))
            {
                type = first.GetType();
            }

            // Looking up the cache before building it means reflection runs only once for each
            // type.
            var properties = _typesPropertiesDictionary.ContainsKey(type) ? _typesPropertiesDictionary[type] : CreatePropertiesInfo(type);
            var resultList = new List<PropertyInfo>();

            if (deepCheck)
            {
                // Child properties come from both the entity's own attributes and those on its
                // MetadataType class.
                var subproperties = _typesSubPropertiesDictionary.ContainsKey(type) ? _typesSubPropertiesDictionary[type] : CreateChildsPropertyInfos(type);

                foreach (var childsPropertyInfo in subproperties)
                {
                    var childFieldAttr = childsPropertyInfo.Item2;
                    //If its a collection we obvios have a type of elements defined
                    //so we could resolve it and make a deep check with this outer method by using Reflection.
                    //If it's complex object without type of it's childs defined
                    //then we should use this method with generic parameter IEntity
                    if (childFieldAttr.IsItCollection)
                    {
                        #region complex collection object
                        // Resolves the element type from the stored assembly-qualified name, so
                        // the recursive call is typed correctly.
                        var childElementType = Type.GetType(childFieldAttr.TypeOfChildElements);
                        var firstCollection = childsPropertyInfo.Item1.GetValue(first) as IEnumerable;
                        var secondCollection = childsPropertyInfo.Item1.GetValue(second) as IEnumerable;

                        // A null collection is compared as empty, and null on one side only counts
                        // as a change. Collections must hold only IEntity items, or the cast throws.
                        if ((firstCollection == null) != (secondCollection == null))
                        {
                            resultList.Add(childsPropertyInfo.Item1);
                        }
                        var firstCasted = (firstCollection ?? Enumerable.Empty<IEntity>()).Cast<IEntity>();
                        var secondCasted = (secondCollection ?? Enumerable.Empty<IEntity>()).Cast<IEntity>();

                        //Attention! Not the best way to compare collections.
                        //We don't mind about the elements order to simplify things.
                        //So, if we have equal lenght of collection
                        //we should know if exist second element for each first using UIDs.
                        //Then we check - are the secound collection elements are the same with the first collection.
                        if (secondCasted.Count() != firstCasted.Count())
                        {
                            resultList.Add(childsPropertyInfo.Item1);
                        }
                        else
                        {
                            // Elements are matched by UID, not by position, so reordering alone is
                            // not reported as a change.
                            firstCasted.ForEach(i =>
                            {
                                if (secondCasted.Any(item => i.GetUID() == item.GetUID()))
                                {
                                    // The child type is known only at runtime, so the generic
                                    // method is closed over it by reflection.
                                    var meth = typeof(EntitiesComparer).GetMethod("IsSameOnUserLevel");
                                    var generic = meth.MakeGenericMethod(childElementType);
                                    var secondElement = secondCasted.First(item => item.GetUID() == i.GetUID());
                                    // Children are compared shallowly, with deepCheck false, so
                                    // nesting never goes deeper than one level.
                                    var res = generic.Invoke(null, new object[] { i, secondElement, false });

                                    if (!Convert.ToBoolean(res))
                                    {
                                        resultList.Add(childsPropertyInfo.Item1);
                                    }
                                }
                                else
                                {
                                    // A first-side element with no UID match in the second
                                    // collection counts as a change.
                                    resultList.Add(childsPropertyInfo.Item1);
                                }
                            });
                        }
                        #endregion
                    }
                    else
                    {
                        //complex single child object. so we haven't it's type
                        var firstElm = childsPropertyInfo.Item1.GetValue(first) as IEntity;
                        // When both single children are null, the recursive call returns no
                        // changes because first is null.
                        var secondElm = childsPropertyInfo.Item1.GetValue(second) as IEntity;

                        if ((firstElm == null) != (secondElm == null) || !IsSameOnUserLevel(firstElm, secondElm, false))
                        {
                            resultList.Add(childsPropertyInfo.Item1);
                        }
                    }
                }
            }

            // Scalar changes are added after child changes, so child properties appear first in
            // the result.
            resultList.AddRange(properties.
                Where(propertyInfo => !ArePropertiesTheSame(first, second, propertyInfo)).
                ToList()
            );

            // Distinct removes repeats, since one collection can flag its property once per
            // differing element.
            return resultList.Distinct().ToList();
        }

        /// <summary>
        /// Basic compare of two values
        /// </summary>
        /// <typeparam name="T">Entity type</typeparam>
        /// <param name="first">First object</param>
        /// <param name="second">Second object</param>
        /// <param name="propertyInfo">Proreperty info of the object</param>
        /// <returns>True if the alues are the same</returns>
        private static bool ArePropertiesTheSame<T>(T first, T second, PropertyInfo propertyInfo)
        {
            var firstValue = propertyInfo.GetValue(first, null);
            var secondValue = propertyInfo.GetValue(second, null);

            // Equals is used, not ==, so boxed value types compare by value. Two nulls are treated
            // as equal.
            return firstValue == null ? secondValue == null : firstValue.Equals(secondValue);
        }

        #region TypesReflection

        //To not use reflection every time we analyse already analysed types.
        //So we store it in static dictionaries the info that we need.
        private static Dictionary<Type, List<PropertyInfo>> _typesPropertiesDictionary = new Dictionary<Type, List<PropertyInfo>>();
        /// <summary>
        /// Both caches are plain static Dictionaries written on first use, with no locking around
        /// them.
        /// </summary>
        private static Dictionary<Type, List<Tuple<PropertyInfo, ChildsFieldAttribute>>> _typesSubPropertiesDictionary = new Dictionary<Type, List<Tuple<PropertyInfo, ChildsFieldAttribute>>>();
        private static List<PropertyInfo> CreatePropertiesInfo<T>()
        {
            return CreatePropertiesInfo(typeof(T));
        }

        private static List<PropertyInfo> CreatePropertiesInfo(Type type)
        {
            var properties = type
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => IsPropertyNeededToStore(p))
                .ToList();

            // Machine fields are dropped before caching, so they are never compared for this type.
            RemoveMachineFields(properties, type);

            _typesPropertiesDictionary[type] = properties.ToList();

            return properties;
        }

        private static List<Tuple<PropertyInfo, ChildsFieldAttribute>> CreateChildsPropertyInfos<T>()
        {
            return CreateChildsPropertyInfos(typeof(T));
        }

        private static List<Tuple<PropertyInfo, ChildsFieldAttribute>> CreateChildsPropertyInfos(Type type)
        {
            // The empty list is registered first and then filled in place, so the cache and the
            // return value are the same list.
            _typesSubPropertiesDictionary[type] = new List<Tuple<PropertyInfo, ChildsFieldAttribute>>();

            var properties = new List<Tuple<string, ChildsFieldAttribute>>();
            var metAttr = type.GetCustomAttributes(typeof(MetadataTypeAttribute), true).FirstOrDefault() as MetadataTypeAttribute;

            if (metAttr != null)
            {
                properties.AddRange(metAttr.MetadataClassType.GetProperties().
                    Where(p => p.GetCustomAttributes(typeof(ChildsFieldAttribute)).Any()).
                    Select(p => 
                    new Tuple<string, ChildsFieldAttribute>(
                        p.Name,
                        (ChildsFieldAttribute)p
                            .GetCustomAttributes(typeof(ChildsFieldAttribute), false)
                            .First()
                    )));
            }

            // Only class-typed, non-string properties can be children. Value types and strings are
            // left to the scalar comparison.
            var typeProperties = type
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType.IsClass && p.PropertyType != typeof(string))
                .ToList();
            
            
            typeProperties.ForEach(p =>
            {
                var attr = p.GetCustomAttributes(typeof(ChildsFieldAttribute)).FirstOrDefault();
                
                // An attribute on the entity property itself takes precedence over one on the
                // metadata class.
                if (attr != null)
                {
                    var tuple = new Tuple<PropertyInfo, ChildsFieldAttribute>(p, attr as ChildsFieldAttribute);
                    _typesSubPropertiesDictionary[type].Add(tuple);
                    return;
                }
                
                var metadataInfo = properties.FirstOrDefault(i => i.Item1 == p.Name);
                
                if (metadataInfo != null)
                {
                    _typesSubPropertiesDictionary[type].Add(
                        new Tuple<PropertyInfo, ChildsFieldAttribute>(p, metadataInfo.Item2)
                        );
                }
            });

            return _typesSubPropertiesDictionary[type];
        }

        private static void RemoveMachineFields<T>(List<PropertyInfo> propertiesInfo)
        {
            RemoveMachineFields(propertiesInfo, typeof(T));
        }

        private static void RemoveMachineFields(List<PropertyInfo> propertiesInfo, Type type)
        {
            //Removing of local machine fields like UI information.
            //They should not be saved because the same username could not is represented
            //on the same workstation, or it's position might be different

            //first we to get machinefields from metadata. 
            //Metadata should prevail and the calss fileds could be ignored
            var machineFields = propertiesInfo.Where(p => p.GetCustomAttributes(typeof(MachineFieldAttribute), false).Any()).ToList();
            var metAttr = type.GetCustomAttributes(typeof(MetadataTypeAttribute), true).FirstOrDefault() as MetadataTypeAttribute;

            //then we check metadata type
            if (metAttr != null)
            {
                //and add machine fields from it if presents to be sure
                //it mightn't be cause we had check for custom attributes count before
                machineFields.AddRange(metAttr.MetadataClassType.GetProperties()
                    .Where(p => p.GetCustomAttributes(typeof(MachineFieldAttribute), false).Any()));
            }

            foreach (var field in machineFields)
            {
                // ToList gives a snapshot, so removing from propertiesInfo does not disturb this
                // search.
                var property = propertiesInfo.ToList().FirstOrDefault(p => p.Name == field.Name);
                
                if (property != null)
                {
                    propertiesInfo.Remove(property);
                }
            }
        }

        private static void RemoveNotChildProperties<T>(List<PropertyInfo> propertyInfos)
        {
            var properties = propertyInfos.Where(p => p.GetCustomAttributes(typeof(ChildsFieldAttribute), false).Any()).ToList();
            var metAttr = typeof(T).GetCustomAttributes(typeof(MetadataTypeAttribute), true).FirstOrDefault() as MetadataTypeAttribute;

            if (metAttr != null)
            {
                properties.AddRange(metAttr.MetadataClassType.GetProperties().
                    Where(p => p.GetCustomAttributes(typeof(ChildsFieldAttribute), false).Any()));
            }

            var childFieldsNames = properties.Select(p => p.Name);

            // The loop runs over a copy because the source list is modified during the loop.
            propertyInfos.ToList().ForEach(p =>
            {
                if (!childFieldsNames.Contains(p.Name))
                {
                    propertyInfos.Remove(p);
                }
            });
        }

        private static bool IsPropertyNeededToStore(PropertyInfo p)
        {
            // Only read-write value-type or string properties are compared directly. Child objects
            // are handled separately.
            return p.CanWrite && p.CanRead && (p.PropertyType.IsValueType || p.PropertyType == typeof(string));
        }

        #endregion
    }
}
