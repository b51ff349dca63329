using System;
using System.IO;

namespace RALNONO.Aspects.Helpers
{
    /// <summary>The folders where the running program keeps its settings and its data.</summary>
    public class WorkDirectoryHelper
    {
        private static readonly Lazy<WorkDirectoryHelper> _instance = new Lazy<WorkDirectoryHelper>(() => new WorkDirectoryHelper());

        private WorkDirectoryHelper()
        {
            WritePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            ProgDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RALNONO");
        }

        public static WorkDirectoryHelper Instance => _instance.Value;

        /// <summary>The program's own folder, which holds its log settings.</summary>
        public string WritePath { get; private set; }

        /// <summary>The shared data folder (templates, backups).</summary>
        public string ProgDataPath { get; private set; }
    }
}
