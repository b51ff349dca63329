/*
 * Reads a whole file into a byte array. It returns null when the name is null, and also when
 * reading throws, in which case the exception is logged as an error.
 */
using System;
using System.Drawing;
using System.IO;
using log4net;
using log4net.Appender;

namespace RALNONO.Common.Helpers
{
    public class ImageToByteArrayConverter
    {
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(ImageToByteArrayConverter));

        public static byte[] Convert(string fileName)
        {
            if (fileName == null)
                return null;

            byte[] bResult = null;
            try
            {
                bResult = File.ReadAllBytes(fileName);
            } catch (Exception e)
            {
                _logger.Error("Image " + fileName + " too large", e);
            }

            return bResult;
        }
    }
}
