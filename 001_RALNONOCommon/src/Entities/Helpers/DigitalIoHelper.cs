/*
 * Turns a controller's digital status text into per-item status dictionaries keyed by UID. Each
 * method first pads missing or short text with spaces. Inputs read one character each from index 0
 * by their 1-based number, and outputs read from index 16 onward. Box, power supply and battery
 * flags come from fixed positions in the segment after a dash. The methods share no state and each
 * builds a new dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Constants;

namespace RALNONO.Common.Entities.Helpers
{
    public static class DigitalIoHelper
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(DigitalIoHelper));

        /// <summary>
        /// Returns at most one entry, keyed by controllerUID, holding only the flags the two
        /// switches enable. With both switches off, or with no dash in the text, the result is an
        /// empty dictionary rather than null.
        /// </summary>
        public static Dictionary<Guid, Dictionary<Guid, DigitalInputStatus>> GetNewSpecialInputsForController(Guid controllerUID, string digitalInfo, bool supportLowBattery, bool SupportBoxAndPSU)
        {
            Dictionary<Guid, DigitalInputStatus> statuses = new Dictionary<Guid, DigitalInputStatus>();

            if (string.IsNullOrEmpty(digitalInfo))
            {
                digitalInfo = new string(' ', 80);
            }
            else
            {
                if (digitalInfo.Length < 16)
                {
                    digitalInfo += new string(' ', 80);
                }
            }

            // Only the part between the first and second dash is used, trimmed. For "ab-0010110",
            // diag is "0010110", so index 4 '1' gives PowerReceived, index 5 '1' gives UnTampered
            // and index 6 '0' gives BatteryNormal.
            string diag = (digitalInfo.Contains('-') ? digitalInfo.Split('-')[1].Trim() : null);
            
            if (diag != null)
            {
                if (SupportBoxAndPSU)
                {
                    statuses.Add(RALNONO.Common.Collective.Constants.Guids.IOControllerBoxUID, diag[5] == '1' ? DigitalInputStatus.UnTampered : DigitalInputStatus.Tampered);
                    statuses.Add(RALNONO.Common.Collective.Constants.Guids.IOControllerPowerSupplyUID, diag[4] == '1' ? DigitalInputStatus.PowerReceived : DigitalInputStatus.PowerFailure);
                }

                if (supportLowBattery)
                {
                    // Unlike the box and power flags, a '1' here marks the abnormal state.
                    statuses.Add(RALNONO.Common.Collective.Constants.Guids.IOControllerBatteryUID, diag[6] == '1' ? DigitalInputStatus.BatteryLow : DigitalInputStatus.BatteryNormal);
                }
            }

            if (statuses.Any())
            {
                return new Dictionary<Guid, Dictionary<Guid, DigitalInputStatus>>() { { controllerUID, statuses } };
            }
            else return new Dictionary<Guid, Dictionary<Guid, DigitalInputStatus>>();
        }


        /// <summary>
        /// Only inputs whose ControllerUID matches are decoded, and their UIDs must be distinct
        /// because Add throws on a repeated key.
        /// </summary>
        public static Dictionary<Guid, DigitalInputStatus> GetInputsForController(Guid controllerUID, IEnumerable<Input> inputs, string digitalInfo)
        {
            Dictionary<Guid, DigitalInputStatus> statuses = new Dictionary<Guid, DigitalInputStatus>();

            if (string.IsNullOrEmpty(digitalInfo))
            {
                digitalInfo = new string(' ', 80);
            }
            else
            {
                // Text shorter than 16 characters gets 80 spaces appended. A space decodes to -16,
                // which matches no case and leaves the input Disabled.
                if (digitalInfo.Length < 16)
                {
                    digitalInfo += new string(' ', 80);
                }
            }

            List<Input> controllerInputs = inputs.Where(i => i.ControllerUID == controllerUID).ToList();

            foreach (var cont in controllerInputs)
            {
                int inputNbr = cont.Number;
                DigitalInputStatus status = DigitalInputStatus.Disabled;
                // Number is 1-based, so input 3 reads index 2.
                string val = digitalInfo.Substring((inputNbr - 1), 1);
                // Subtracting the '0' character code maps '0'..'3' to 0..3, and any other
                // character falls through both switches.
                int digit = (int)val[0] - 0x30;

                // For InputType 1, the open and shorted codes fold into plain levels: 3 becomes 1
                // (High) and 2 becomes 0 (Low).
                if (cont.InputType == 1)
                {
                    switch (digit)
                    {
                        case 3:
                            digit = 1;
                            break;
                        case 2:
                            digit = 0;
                            break;
                    }
                }

                switch (digit)
                {
                    case 0:
                        status = DigitalInputStatus.Low;
                        break;
                    case 1:
                        status = DigitalInputStatus.High;
                        break;
                    case 2:
                        status = DigitalInputStatus.Open;
                        break;
                    case 3:
                        status = DigitalInputStatus.Shorted;
                        break;
                }

                statuses.Add(cont.UID, status);
            }

            return statuses;
        }

        public static Dictionary<Guid, DigitalOutputStatus> GetOutputsForController(Guid controllerUID, IEnumerable<Output> outputs, string digitalInfo)
        {
            Dictionary<Guid, DigitalOutputStatus> statuses = new Dictionary<Guid, DigitalOutputStatus>();

            if (string.IsNullOrEmpty(digitalInfo))
            {
                digitalInfo = new string(' ', 80);
            }
            else
            {
                // Outputs are read from index 16 onward, so the padding threshold is 96 rather
                // than 16.
                if (digitalInfo.Length < 16 + 80)
                {
                    digitalInfo += new string(' ', 80);
                }
            }

            List<Output> controllerOutputs = outputs.Where(i => i.ControllerUID == controllerUID).ToList();

            foreach (var cont in controllerOutputs)
            {
                short outputNbr = cont.Number;
                DigitalOutputStatus status = DigitalOutputStatus.Disabled;
                // Output 1 reads index 16, and output 2 reads index 17.
                string val = digitalInfo.Substring((outputNbr - 1) + 16, 1);
                int digit = (int)val[0] - 0x30;

                // Codes are inverted relative to inputs: '0' is High and '1' is Low, and anything
                // else stays Disabled.
                switch (digit)
                {
                    case 0:
                        status = DigitalOutputStatus.High;
                        break;
                    case 1:
                        status = DigitalOutputStatus.Low;
                        break;
                }

                // The stored value is whatever GetDataWithConstant returns for the decoded status.
                status = cont.GetDataWithConstant(status);
                statuses.Add(cont.UID, status);
            }

            return statuses;
        }
    }
}
