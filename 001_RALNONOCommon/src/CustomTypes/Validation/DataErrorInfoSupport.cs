/*
 * Implements IDataErrorInfo for any wrapped object by running DataAnnotations validation each time
 * it is asked. Error validates the whole object, and the indexer validates one named property.
 * Both return only the first error message, or an empty string when nothing fails. Nothing is
 * cached, so each read sees the instance's current values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using log4net;

namespace RALNONO.Common.CustomTypes.Validation
{
    public sealed class DataErrorInfoSupport : IDataErrorInfo
    {
        private readonly object _instance;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DataErrorInfoSupport));

        /// <summary>
        /// Rejects null here because every later read calls _instance.GetType().
        /// </summary>
        public DataErrorInfoSupport(object instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }

            _instance = instance;
        }

        [NotMapped]
        public string Error
        {
            get { return this[string.Empty]; }
        }

        public string this[string memberName]
        {
            get
            {
                DescriptionCache.GetDescription(_instance.GetType());

                var results = new System.Collections.Generic.List<ValidationResult>();

                if (string.IsNullOrEmpty(memberName))
                {
                    // Passing true for validateAllProperties checks every validation attribute,
                    // not only Required.
                    Validator.TryValidateObject(_instance, new ValidationContext(_instance, null, null),
                        results, true);
                }
                else
                {
                    var property = TypeDescriptor.GetProperties(_instance)[memberName];
                    // An unknown member name is logged at debug level and treated as valid by
                    // returning an empty string.
                    if (property == null)
                    {
                        _logger.Debug(
                            string.Format("The specified member {0} was not found on the instance {1}", memberName,
                                _instance.GetType()));
                        return string.Empty;
                    }

                    Validator.TryValidateProperty(property.GetValue(_instance),
                        new ValidationContext(_instance, null, null) {MemberName = memberName}, results);
                }

                // Only the first failure is reported. If two rules fail, only the message that
                // comes first in results is returned.
                return results.Any() ? results.First().ErrorMessage : string.Empty;
            }
        }

    }
}
