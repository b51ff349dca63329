using System;
using System.IO;
using log4net;
using RALNONO.Common.Helpers;

namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>
    /// Keeps the grids' saved layouts (LayoutHelper) across restarts: at start each layout is read
    /// from its file in the Layouts folder beside the program, when that file exists.
    /// </summary>
    public static class GridSerializationManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(GridSerializationManager));

        public static string LayoutsFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts");

        public static void Start()
        {
            LayoutHelper.CardholderGridSerialization = Read("CardholderGrid.xml");
            LayoutHelper.CardholderGridAdditionalData = Read("CardholderGridAdditionalData.xml");
            LayoutHelper.EventHistoryGridSerialization = Read("EventHistoryGrid.xml");
            LayoutHelper.EventHistoryGridAdditionalData = Read("EventHistoryGridAdditionalData.xml");
        }

        private static string Read(string fileName)
        {
            var path = Path.Combine(LayoutsFolder, fileName);
            if (!File.Exists(path))
            {
                return null;
            }
            _logger.InfoFormat("Grid layout read from {0}", path);
            return File.ReadAllText(path);
        }
    }
}
