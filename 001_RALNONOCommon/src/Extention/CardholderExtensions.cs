using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Extention;

namespace RALNONO.Common.Extention
{
	public static class CardholderExtensions
	{
		/// <summary>
		/// Compare Cardholders names by term
		/// </summary>
		/// <param name="compered">"compared cardholder"</param>
		/// <param name="term">"term used for comparison"</param>
		public static int CompareByTerm(this Cardholder self, Cardholder compered, string term)
		{
			// Reference equality short-circuits. The order is last name, then first name, then
			// department.
			if (self == compered) return 0;
			int result;
			if ((result = self.LastName.CompareByTerm(compered.LastName, term)) != 0) return result;
			if ((result = self.FirstName.CompareByTerm(compered.FirstName, term)) != 0) return result;
			return CompareCardholdersDepartments(self, compered, term);
		}

		/// <summary>
		/// Compare Cardholders Department Names by term
		/// </summary>
		/// <param name="compered">"compared cardholder"</param>
		/// <param name="term">"term used for comparison"</param>
		private static int CompareCardholdersDepartments(Cardholder self, Cardholder compered, string term)
		{
			// When only one cardholder has a department, it sorts after the other if its
			// department name starts with the term; otherwise the two count as equal.
			if (self.Department != null)
			{
				if (compered.Department != null)
				{
					int result;
					if ((result = self.Department.Name.ToLower().CompareByTerm(compered.Department.Name.ToLower(), term.ToLower())) != 0) return result;
				}
				else
				{
					if (self.Department.Name.ToLower().StartsWith(term.ToLower())) return 1;
				}
			}
			else if (compered.Department != null)
			{
				if (compered.Department.Name.ToLower().StartsWith(term.ToLower())) return -1;
			}
			return 0;
		}
	}
}
