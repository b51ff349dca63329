using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Common.CustomTypes
{
    /// <summary>
    /// Translatable data is data that can be sent to be translated.
    /// </summary>
    public class TranslatableData
    {
        /// <summary>
        /// Creates translatable data.
        /// </summary>
        /// <param name="message">Desired translation.</param>
        /// <param name="parameters">Translation parameters.</param>
        public TranslatableData(string message, params string[] parameters)
        {
            Message = message;
            // A null parameter array is stored as an empty array, so consumers of objects built
            // here can enumerate Parameters without a null check.
            Parameters = parameters ?? new string[0];
        }

        public TranslatableData(string message, string[] parameters, bool translateParameters)
            : this(message, parameters)
        {
            ParametersAreTranslatable = translateParameters;
        }

        /// <summary>
        /// The parameterless constructor leaves Parameters null.
        /// </summary>
        public TranslatableData()
        {
        }

        /// <summary>
        /// Message to be translated.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Translation parameters.
        /// </summary>
        public string[] Parameters { get; set; }

        /// <summary>
        /// Are parameters translatable
        /// </summary>
        public bool ParametersAreTranslatable { get; set; }
    }
}
