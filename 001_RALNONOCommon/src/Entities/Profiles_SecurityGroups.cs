/*
 * Derives one Guid identifier for a profile-security-group link from its two key UIDs.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Helpers;
using System;

namespace RALNONO.Common.Entities
{
    public partial class Profiles_SecurityGroups: IEntity, IUniqueEntity
    {
        public Guid GetUID()
        {
            // Each Guid prints in default hyphenated form, 36 characters, giving 72; swapping the
            // order gives different text.
            string UIDstr = ProfileUID.ToString() + SecurityGroupUID.ToString(); 
            return GuidGenerator.CreateFromString(UIDstr);
        }

    }
}
