/*
 * Pairs an error message with the name of the property it concerns.
 */
namespace RALNONO.Common.Entities
{
    public class RuleViolation
    {
        public string ErrorMessage { get; private set; }
        public string PropertyName { get; private set; }

        /// <summary>
        /// Both values are set only here and cannot change afterwards.
        /// </summary>
        public RuleViolation(string errorMessage, string propertyName)
        {
            ErrorMessage = errorMessage;
            PropertyName = propertyName;
        }
    }
}
