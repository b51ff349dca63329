/*
 * Supplies per-controller-type limits and normalizes card codes. The two limit getters ask
 * ControllerPurposeConfigurator once it has been started, and otherwise fall back on fixed values
 * from Constants chosen by controller type. CompleteAndArrangeCardCode does not depend on either
 * getter.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Helpers
{
    public static class ControllerHelper
    {
        public static int GetMaxNewRealReader(short type)
        {
            int res;

            // Once the configurator has started, its answer is used for every type; the switch
            // below serves only as the fallback.
            if (ControllerPurposeConfigurator.Started)
            {
                res = ControllerPurposeConfigurator.Instance.GetMaxDoorsOrRealReaders((ControllerType)type);
            }
            else
            {
                // This is the value for any type the switch does not list. The type arrives as a
                // short and is cast to ControllerType, so a number with no defined member also
                // ends up here.
                res = Constants.ReadersNum;

                switch ((ControllerType)type)
                {
                    case ControllerType.AdvancedPro:
                        {
                            res = Constants.ReadersNumOpen;
                            break;
                        }
                    case ControllerType.ACR_MACA_P_TPL2:
                    case ControllerType.B400_TPL:
                        {
                            res = Constants.RealReadersNumTPL2;
                            break;
                        }
                    case ControllerType.MEGA2D:
                        {
                            res = Constants.RealReadersNumMEGA2D;
                            break;
                        }
                }
            }
            return res;
        }


        /// <summary>
        /// Left-pads the code with zeros up to requestLen and upper-cases it. Example: "1a2b" with
        /// the default length of 8 gives "00001A2B". Codes already at or above requestLen are
        /// upper-cased but never shortened, and null returns null.
        /// </summary>
        public static string CompleteAndArrangeCardCode(string cardCode, int requestLen = 8)
        {
            if (cardCode == null)
            {
                return null;
            }

            // A value wrapped in angle brackets is returned untouched, casing included.
            if (cardCode.StartsWith("<") && cardCode.EndsWith(">"))
            {
                //this is a special place holder (only read)
                return cardCode;
            }

            var cl = cardCode.Length;
            if (cl >= requestLen)
            {
                return cardCode.ToUpper();
            }

            //complete with leading zeros up to the requested length
            var compStr = string.Empty;

            var cntAdd = requestLen - cl;
           

            for (var i = 0; i < cntAdd; i++)
            {
                compStr += "0";
            }

            compStr += cardCode;

            compStr = compStr.ToUpper();

            return compStr;
        }

        public static int GetMaxInputsForControllerType(ControllerType cType)
        {
            int res;

            if (ControllerPurposeConfigurator.Started)
            {
                res = ControllerPurposeConfigurator.Instance.GetMaxInputs(cType);
            }
            else
            {                
                // This is the value for unlisted types; each listed case returns straight away.
                res = Constants.MaxInputNum;
                switch (cType)
                {
                    case ControllerType.ACR_MACA_P_DS:
                        {
                            return Constants.MaxInputNumDS;
                        }
                    case ControllerType.B400_TPL:
                        {
                            return Constants.MaxInputNumTPLDR;
                        }
                    case ControllerType.AdvancedPro:
                        {
                            return Constants.InputNumOpen;
                        }
                }
            }
            return res;
        }


    }
}
