/*
 * Holds a controller's default port counts and input settings as read-only fields; the
 * initializers give 2 readers, 4 outputs and 8 inputs, which the full constructor overwrites.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes
{
   public class DefaultController
    {
        public readonly int Readers = 2;
        public readonly int Outputs = 4;  //default
        public readonly int Inputs = 8;
        public readonly bool AllowSlave;
        public readonly DigitalInputType InputType;
        public readonly int MaxInputs = 8;
        public readonly int MaxOutputs = 4;

        public DefaultController(int readers, int outputs, int inputs, int maxInputs, int maxOutputs, DigitalInputType defaultInputType = DigitalInputType.Default, bool allowSlave = true)
        {
            Readers = readers;
            Outputs = outputs;
            Inputs = inputs;
            MaxInputs = maxInputs;
            MaxOutputs = maxOutputs;
            InputType = defaultInputType;
            AllowSlave = allowSlave;
        }

        /// <summary>
        /// Keeps the initializer counts, but AllowSlave stays false and InputType takes its zero
        /// value, whereas the other constructor defaults allowSlave to true.
        /// </summary>
        public DefaultController()
        {
        }
    }
}
