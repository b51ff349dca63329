/*
 * GR_Reflex storage that also returns a site name for an identifier.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IGR_ReflexRepository : IRepository<GR_Reflex>
   {
       string GetSiteName(Guid uid);
   }
}
