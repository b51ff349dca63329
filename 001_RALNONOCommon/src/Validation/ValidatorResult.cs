namespace RALNONO.Common.Validation
{
    /// <summary>
    /// Shows the result of a validation, exposes 3 properties.
    /// * IsValid - Says if the validation was successfully
    /// * ErrorMessage - A message that describes the error reason
    /// * ErrorParams - The parameters required to translate the ErrorMessage
    /// </summary>
    public class ValidatorResult
    {
        /// <summary>
        /// ErrorParams starts as an empty array, never null, so callers can enumerate it without a
        /// check.
        /// </summary>
        public ValidatorResult()
        {
            IsValid = true;
            ErrorParams = new string[0];
        }

        public ValidatorResult(bool isValid)
        {
            IsValid = isValid;
            ErrorParams = new string[0];
        }

        public string ErrorMessage { get; set; }
        public string[] ErrorParams { get; set; }
        public bool IsValid { get; set; }

        /// <summary>
        /// Builds a new instance on every get, so changing one result never affects another.
        /// </summary>
        public static ValidatorResult SuccefullResult
        {
            get
            {
                return new ValidatorResult(true);
            }
        }
    }
}
