using System;
using System.ComponentModel.Composition.Hosting;

namespace RALNONO.Common.Data.Services.Composition
{
    /// <summary>
    /// Resolves the server's web services in process through MEF: every [Export] of this assembly
    /// is found once by Initialize, and GetInstance hands out the exported part of a contract.
    /// </summary>
    public static class MefServiceLocator
    {
        private static readonly object _lock = new object();
        private static CompositionContainer _container;

        public static void Initialize()
        {
            lock (_lock)
            {
                if (_container != null)
                {
                    return;
                }

                var catalog = new AssemblyCatalog(typeof(MefServiceLocator).Assembly);
                _container = new CompositionContainer(catalog, CompositionOptions.IsThreadSafe);
            }
        }

        public static T GetInstance<T>()
        {
            if (_container == null)
            {
                Initialize();
            }

            return _container.GetExportedValue<T>();
        }
    }
}
