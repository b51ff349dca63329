/*
 * Access group storage with relation counting, auditing of groups and their units, and lookups
 * from groups to the cardholders, controllers and Pwp records linked to them.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IAccessGroupRepository : IRepository<AccessGroup> {
        /// <summary>
        /// Returns one integer count for the whole list of group identifiers.
        /// </summary>
        int GetRelationCount(List<Guid> agUiDs);
        void AuditAccessGroupUnits(IEnumerable<AccessGroup> entities );
        void AuditAccessGroups(IEnumerable<AccessGroup> accessGroups);
        IEnumerable<Guid> GetAllCardholderUIDsConnectedToAG(Guid accessGroupUID);
        IEnumerable<Guid> GetAllPwpFromAG(Guid accessGroupUID);
        List<Tuple<Guid, Guid, Guid>> GetControllersForCardholders(IEnumerable<Guid> cardholderUIDs, IEnumerable<Guid> controllerUIDs);
        List<Guid> GetControllerUIDsFromAGs(IEnumerable<Guid> accessGroupUIDs);
        List<Guid> GetCardholderUIDsFromAGs(List<Guid> accessGroupUIDs);
    }
}
