/*
 * Rejects a controller whose address clashes on its network, as decided by a predicate set through
 * the write-only Predicate property. Without a predicate every value passes.
 */
using RALNONO.Common.CustomTypes.Validation.Local;
using System;
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Attributes.Validation
{
    public class UniqueControllerAddressAttribute : ValidationAttribute
    {
        private static Predicate<ControllerAddressValidationData> _predicate;

        public static Predicate<ControllerAddressValidationData> Predicate
        {
            set
            {
                _predicate = value;
            }
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (_predicate == null) return ValidationResult.Success;

            // The validated object must be a Controller, or this cast throws.
            var controller = (Controller)validationContext.ObjectInstance;

            bool result = _predicate.Invoke(new ControllerAddressValidationData(controller.UID, controller.Address, controller.NetworkUID));

            // Unlike UniqueCombinationAttribute, a true result here means a clash, so only false
            // passes.
            if (!result)
            {
                return ValidationResult.Success;
            }

            return new ValidationResult("AnAddressMustBeUniqueToTheNetwork");
        }
    }
}
