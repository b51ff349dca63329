/*
 * Drops repeated access group units from a list. Each dropped unit adds a warning to the caller's
 * ServiceResponse.
 */
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Extention
{
	public static class EntitiesCollectionExtensions
	{
		public static IList<AccessGroupUnit> RemoveDuplications(this IList<AccessGroupUnit> units, ServiceResponse response)
		{
			var list = new List<AccessGroupUnit>();
			foreach (var accessGroupUnit in units)
			{
				// Two units count as duplicates when AccessGroupUID, ReaderUID and RelayUID all
				// match. The first one seen is kept, and each later one only adds a warning with
				// its own UID. The linear search makes this quadratic in the list length.
				if (list.Any(u => u.AccessGroupUID == accessGroupUnit.AccessGroupUID &&
					u.ReaderUID == accessGroupUnit.ReaderUID &&
					u.RelayUID == accessGroupUnit.RelayUID))
				{
					response.Add(new ErrorData()
					{
						ErrorType = Collective.Services.ErrorType.Warning,
						Message = "AccessGroupUnitWasDuplicated",
						SenderType = typeof(AccessGroupUnit).AssemblyQualifiedName,
						SenderUid = accessGroupUnit.UID
					});
					continue;
				}

				list.Add(accessGroupUnit);
			}

			return list;
		}
	}
}
