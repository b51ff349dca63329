/*
 * Describes a connection-management request for data-contract serialization. It holds a list of
 * entity identifiers, the assembly-qualified type name of the first entity, a table selector and
 * two flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    [DataContract]
    [KnownType(typeof(InitializeTable))]
    public class BackConnectionManageTriggerData
    {
        public BackConnectionManageTriggerData()
        {
            Entities = new List<Guid>();
            Table = InitializeTable.None;
            ClearControllerCardholderTable = false;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor. With a null or empty entity list,
        /// Entities and EntityType therefore stay null, and ClearControllerCardholderTable stays
        /// false.
        /// </summary>
        public BackConnectionManageTriggerData(IList<IEntity> entities, InitializeTable table, bool full = false)
        {
            if (entities != null && entities.Count > 0)
            {
                Entities = entities.Select(p => p.GetUID()).ToList();
                // Only the first entity's runtime type is recorded, so a mixed list is described
                // by the type of element 0.
                EntityType = entities[0].GetType().AssemblyQualifiedName;
            }

            FullInit = full;
            Table = table;
        }

        [DataMember]
        public List<Guid> Entities { get; set; }
        
        [DataMember]
        public string EntityType { get; set; }
        
        [DataMember]
        public InitializeTable Table { get; set; }
        
        [DataMember]
        public bool FullInit { get; set; }

        /// <summary>
        /// if true then clear table before sync
        /// </summary>
        [DataMember]
        public bool ClearControllerCardholderTable { get; set; }
    }
}
