/*
 * Rejects a name already present in the name source registered under RepositoryName, fetched for
 * the validated entity's UID. AddRepository registers sources and replaces any entry of the same
 * name; with nothing registered, a non-IEntity object, or a null or empty name, validation passes.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace RALNONO.Common.Attributes.Validation
{
    public class UniqueNameAttribute : ValidationAttribute
    {
        private static Dictionary<string, INamesCheckable> _dictionary = new Dictionary<string, INamesCheckable>();

        public UniqueNameAttribute(string comparerName)
        {
            RepositoryName = comparerName;
        }

        public string RepositoryName { get; set; }

        public bool IsCaseSensitive { get; set; }

        /// <summary>
        /// Static and shared by all instances; lookups use the exact name key.
        /// </summary>
        public static void AddRepository(string name, INamesCheckable repository)
        {
            if (_dictionary.ContainsKey(name))
            {
                _dictionary.Remove(name);
            }
            _dictionary.Add(name, repository);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            string nameToCheck = value as string;

            if (!_dictionary.ContainsKey(RepositoryName))
            {
                return ValidationResult.Success;
            }

            if (!(validationContext.ObjectInstance is IEntity))
            {
                return ValidationResult.Success;
            }

            if (!string.IsNullOrEmpty(nameToCheck))
            {
                // The object must also implement IUniqueEntity, or this cast throws.
                var foundExisting = _dictionary[RepositoryName].GetAllNames(((IUniqueEntity)(validationContext.ObjectInstance as IEntity)).GetUID());

                // Case is ignored by default because IsCaseSensitive starts false; both sides are
                // uppercased, so "door" matches an existing "Door".
                if (!IsCaseSensitive)
                {
                    foundExisting = new List<string>(foundExisting.Select(n => n.ToUpper()));
                    nameToCheck = nameToCheck.ToUpper();
                }

                if (foundExisting.Contains(nameToCheck))
                {
                    return new ValidationResult(ErrorMessage);
                }

                return ValidationResult.Success;
            }

            return ValidationResult.Success;
        }
    }
}
