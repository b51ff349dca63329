/*
 * Makes field-level copies of entity objects. Clone builds a fresh TEntity and copies its
 * readable, writable value-type and string properties through ValueTypeMemento. An optional
 * callback then fills in reference properties. Finally, if the clone has a change tracker, its
 * CloneChangeTracker is called with the source. EntityCloners holds such callbacks for several
 * entity types: each one copies navigation properties and child collections by calling Clone on
 * every related object, so each nested callback copies one more level of the graph.
 */
using System;
using System.Linq;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Entities;
using RALNONO.Common.Extention;

namespace RALNONO.Common.CustomTypes.Editable
 {
    public static class Cloner
    {
        /// <summary>
        /// A null source gives null. The memento does not copy reference-type properties other than
        /// strings, so they keep whatever the parameterless constructor set unless afterCloneAction
        /// sets them. The callback receives (source, clone) in that order.
        /// </summary>
        public static TEntity Clone<TEntity>(this TEntity clonedItem, Action<TEntity, TEntity> afterCloneAction = null) where TEntity:class, new()
        {
            if (clonedItem == null)
                return default(TEntity);

            TEntity entityClone = new TEntity();

            var memento = new ValueTypeMemento<TEntity>(clonedItem);
            memento.Restore(entityClone);

            afterCloneAction?.Invoke(clonedItem, entityClone);
            
            // The callback runs before CloneChangeTracker, so anything it adds to the clone is
            // already in place when CloneChangeTracker is called with the source.
            IObjectWithChangeTracker entityCloneWithChange = entityClone as IObjectWithChangeTracker;

            entityCloneWithChange?.CloneChangeTracker((IObjectWithChangeTracker)clonedItem);

            return entityClone;

        }

        /// <summary>
        /// Returns a new array of the same length with the bytes copied, so later writes to one
        /// array do not show in the other. A null array stays null, and an empty array gives a new
        /// empty array.
        /// </summary>
        public static Byte[] CloneByteArray(this byte[] array)
        {
            if (array == null)
                return null;

            var length = array.Length;

            byte[] result = new byte[length];
            array.CopyTo(result, 0);
            return result;
        }
    }    

    public static class EntityCloners
    {
        public static void CardholderCloner(Cardholder oldCardholder, Cardholder newCardholder)
        {
            // Clone returns null for a null related object, so a missing reference stays null in
            // the copy.
            newCardholder.LastReaderPass = Cloner.Clone(oldCardholder.LastReaderPass);
            newCardholder.CardholderPersonalDetail = Cloner.Clone(oldCardholder.CardholderPersonalDetail);
            newCardholder.CardholderCustomizedField = Cloner.Clone(oldCardholder.CardholderCustomizedField);
            newCardholder.Department = Cloner.Clone(oldCardholder.Department);

            oldCardholder.Cards.ForEach(c => newCardholder.Cards.Add(Cloner.Clone(c)));

            newCardholder.Photo = Cloner.CloneByteArray(oldCardholder.Photo);

            newCardholder.SecurityGroup = Cloner.Clone(oldCardholder.SecurityGroup);
        }

        
        public static void SecurityGroupCloner(SecurityGroup oldSecurityGroup, SecurityGroup newSecurityGroup)
        {
            //copy AccessGroups_SecurityGroups
            oldSecurityGroup.AccessGroups_SecurityGroups.ToList().ForEach(r => newSecurityGroup.AccessGroups_SecurityGroups.Add(Cloner.Clone(r, (or, nr) =>
            {
                nr.AccessGroup = Cloner.Clone(or.AccessGroup, ((oag, nag) =>
                {
                    //copy AccessGroupUnits
                    oag.AccessGroupUnits.ToList().ForEach(u => nag.AccessGroupUnits.Add(Cloner.Clone(u)));
                }));
            })));
        }

        /// <summary>
        /// Inputs are added ordered by network name, then controller name, then number, so the
        /// copy's Inputs_1 is sorted even if the source's was not. StopTracking is called before
        /// each collection is replaced or filled, and StartTracking and MarkAsUnchanged are called
        /// only after everything is added.
        /// </summary>
        public static void AlarmZoneCloner(InputGroup oldAlarmZone, InputGroup newAlarmZone)
        {
            newAlarmZone.StopTracking();

            newAlarmZone.Inputs_1 = new TrackableCollection<Input>();

            //copy Inputs_1
            foreach (var input in oldAlarmZone.Inputs_1.OrderBy(i => i.SelfNetworkName).ThenBy(i => i.SelfControllerName).ThenBy(i => i.Number))
            {
                newAlarmZone.Inputs_1.Add(Cloner.Clone(input));
            }

            newAlarmZone.StopTracking();

            newAlarmZone.AlarmZones_GlobalReflexes = new TrackableCollection<AlarmZones_GlobalReflexes>();
            //copy AlarmZones_GlobalReflexes
            foreach (var gr in oldAlarmZone.AlarmZones_GlobalReflexes)
            {
                newAlarmZone.AlarmZones_GlobalReflexes.Add(Cloner.Clone(gr));
            }

            newAlarmZone.StopTracking();

            //copy Sites
            oldAlarmZone.Sites.ForEach(s => {
                var site = Cloner.Clone(s);
                site.StopTracking();
                newAlarmZone.Sites.Add(site);
            });

            newAlarmZone.StartTracking();
            newAlarmZone.MarkAsUnchanged();
        }

        public static void ProcessCloner(GR_ActionsGroup oldProcess, GR_ActionsGroup newProcess)
        {
            oldProcess.Actions_Groups.ForEach(actionGroup => newProcess.Actions_Groups.Add(Cloner.Clone(actionGroup, (oag, np) => np.GR_Action = Cloner.Clone(oag.GR_Action))));
        }


    }
}
