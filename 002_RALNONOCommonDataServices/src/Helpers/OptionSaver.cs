using System.IO;
using System.Runtime.Serialization;
using log4net;
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Collective.OptionClasses;

namespace RALNONO.Common.Data.Services.Helpers
{
    /// <summary>
    /// The option box file that installations kept before the options moved into the database:
    /// read once when the database holds no options, then deleted.
    /// </summary>
    public class OptionSaver
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(OptionSaver));

        /// <summary>The option file, in the program's data folder.</summary>
        public static string OptionFile => Path.Combine(WorkDirectoryHelper.Instance.ProgDataPath ?? string.Empty, "SystemOptions.xml");

        /// <summary>The option box of the file; an empty box when there is no file or it cannot be read.</summary>
        public OptionBox LoadOptions()
        {
            if (!File.Exists(OptionFile))
            {
                return new OptionBox();
            }

            try
            {
                using (var stream = File.OpenRead(OptionFile))
                {
                    return (OptionBox)new DataContractSerializer(typeof(OptionBox)).ReadObject(stream);
                }
            }
            catch (SerializationException ex)
            {
                _logger.Warn("The option file cannot be read", ex);
                return new OptionBox();
            }
        }

        public void DeleteDefaultOptionFiles()
        {
            if (File.Exists(OptionFile))
            {
                File.Delete(OptionFile);
            }
        }
    }
}
