/*
 * Builds ThinSite wrappers from Site entities, either as an ObservableCollection or one at a time.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Extention
{
	public static class ObservableCollectionExtensions
	{
		public static ObservableCollection<ThinSite> ToThinStructure(this IEnumerable<Site> self)
		{
			var collection = new ObservableCollection<ThinSite>();
			foreach (var site in self)
			{
				// Every wrapper is created with the second constructor argument set to true, the
				// same as ToThinSite.
				collection.Add(new ThinSite(site, true));
			}
			return collection;
		}

		public static ThinSite ToThinSite(this Site self)
		{
			var site = new ThinSite(self, true);

			return site;
		}
	}
}
