// The limits of each controller type and purpose, read from the ControllerPurposeConfig table once the server starts it.
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Helpers
{
    public class ControllerPurposeConfigurator
    {
        private readonly object _lock = new object();
        private List<ControllerPurposeConfig> _configs = new List<ControllerPurposeConfig>();

        public static ControllerPurposeConfigurator Instance { get; private set; }

        /// <summary>True once Start has run; until then callers use the built-in limits.</summary>
        public static bool Started
        {
            get { return Instance != null; }
        }

        public static void Start()
        {
            if (Instance == null)
            {
                Instance = new ControllerPurposeConfigurator();
            }
        }

        public void FillDataFromRepository(IRepositoryFactory repositoryFactory)
        {
            using (var repository = repositoryFactory.CreateControllerPurposeRepository())
            {
                var configs = repository.Query(p => true).ToList();
                lock (_lock)
                {
                    _configs = configs;
                }
            }
        }

        public int GetMaxInputs(ControllerType type)
        {
            return Find(type)?.MaxInputsAmount ?? 0;
        }

        public int GetMaxOutputs(ControllerType type)
        {
            return Find(type)?.MaxOutputsAmount ?? 0;
        }

        public int GetMaxDoorsOrRealReaders(ControllerType type)
        {
            return Find(type)?.ReadersAmount ?? 0;
        }

        /// <summary>
        /// The defaults of the controller's type and purpose; a type and purpose with no row gives
        /// the built-in defaults.
        /// </summary>
        public DefaultController GetDefaultDataForController(Controller controller)
        {
            var config = Find((ControllerType)controller.Type, controller.Purpose);
            if (config == null)
            {
                return new DefaultController();
            }
            return new DefaultController(config.ReadersAmount, config.OutputsAmount, config.InputsAmount, config.MaxInputsAmount, config.MaxOutputsAmount, allowSlave: config.HasSlave);
        }

        private ControllerPurposeConfig Find(ControllerType type, byte? purpose = null)
        {
            lock (_lock)
            {
                var ofType = _configs.Where(p => p.ControllerType == (byte)type);
                if (purpose.HasValue)
                {
                    return ofType.FirstOrDefault(p => p.Purpose == purpose.Value);
                }
                // Without a purpose, the largest limits of the type.
                return ofType.OrderByDescending(p => p.MaxInputsAmount).FirstOrDefault();
            }
        }
    }
}
