/*
 * Derives one Guid identifier for a profile-screen authorization row from its key fields, the
 * profile UID and screen name.
 */
using System;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Helpers;

namespace RALNONO.Common.Entities
{
    public partial class Profiles_ScreensAuthorization: IEntity, IUniqueEntity
    {
        public Guid GetUID()
        {
            // A null ScreenName concatenates as empty, so the text is then just the profile UID.
            string UIDstr = ProfileUID.ToString() + ScreenName; //ScreenAuthorization missing is expected
            return GuidGenerator.CreateFromString(UIDstr);
        }

        
    }
}
