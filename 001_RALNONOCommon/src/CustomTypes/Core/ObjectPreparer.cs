/*
 * Trims the string properties of an object through ObjectTrimmer, logging and swallowing any
 * exception, including the one a null item raises.
 */
using log4net;
using RALNONO.Common.BaseTypes;

namespace RALNONO.Common.CustomTypes.Core
{
    public class ObjectPreparer
    {
        internal static ILog _logger = LogManager.GetLogger(typeof(ObjectPreparer));

        public static void PrepareObject(object item)
        {
            try
            {
                ObjectTrimmer.Trim(item);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Error in Prepare Entity", ex);
            }
        }
    }
}
