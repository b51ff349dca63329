/*
 * Reports, for each controller, how many card places are still free. It counts that controller's
 * rows in the controller-card repository and subtracts the count from MaxCardNumber, then wraps
 * the result in a ControllerTableAnalysis. While it does this, it sets CardCapacity on controllers
 * that still have zero and whose HardwareVersion is longer than five characters, and writes those
 * controllers back in one UpdateAll call. The controller repository is created in the constructor
 * and disposed only in the finalizer.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;
using System.Linq;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Interfaces.Repositories;
using log4net;

namespace RALNONO.Common.Utils
{
    public class ControllerFullnessAnalyzer
    {
        private static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(ControllerFullnessAnalyzer));
        protected readonly IControllersRepository _repository;
        protected readonly IRepositoryFactory _repositoryFactory;

        public ControllerFullnessAnalyzer(IRepositoryFactory factory)
        {
            _repositoryFactory = factory;
            _repository = _repositoryFactory.CreateControllerRepository();
        }
        /// <summary>
        /// The finalizer runs at garbage collection, so the repository stays open until then.
        /// </summary>
        ~ControllerFullnessAnalyzer() {
            _repository.Dispose();
        }

        /// <summary>
        /// The free count can go negative if more cards are stored than MaxCardNumber allows; for
        /// example, a maximum of 1000 with 950 stored cards gives 50. maxIndex is always 0. A fresh
        /// controller-card repository is opened and disposed on each call.
        /// </summary>
        public void GetControllerHoleStatus(Controller controller, out int maxIndex, out int numberOfEmptyCardPlaces)
        {
             using (var controllerCardsRepository = _repositoryFactory.CreateControllersCardRepository())
            {
                var numberOfCardsOnController = controllerCardsRepository.Query(cc => cc.ControllerUID == controller.UID).Count();

                numberOfEmptyCardPlaces = controller.MaxCardNumber() - numberOfCardsOnController;
                maxIndex = 0;
            }
        }

        public IEnumerable<ControllerTableAnalysis> GetControllerStatusesAndUpdateDatabaseIfNeeded(IEnumerable<Guid> controllerUIDs)
        {
            var controllerTableAnalysis = new List<ControllerTableAnalysis>();

            // A null list means every controller; an empty list matches none, and uids with no
            // matching controller are simply absent from the result.
            var rt = controllerUIDs == null ?  _repository.Query(p => true).ToList()  :  _repository.Query(p => controllerUIDs.Contains(p.UID)).ToList();
          
              _logger.Info($"BEFORE  this.GetControllerHoleStatus for {rt.Count} CONTROLLERS");
            List<Controller> ControllersTrytoUpdate = new List<Controller>();
            
            foreach (var controller in rt)
            {
                int maxIndex, ticketsLeft;
                this.GetControllerHoleStatus(controller, out maxIndex, out ticketsLeft);


                
                // When HardwareVersion is null, the lifted comparison null > 5 is false, so such
                // controllers are skipped.
                if (controller.CardCapacity == 0  &&  controller.HardwareVersion?.Length > 5 ) {
                    controller.CardCapacity = controller.MaxCardNumber(); // just if controller cardCapacity has not been initialized
                    ControllersTrytoUpdate.Add(controller);
                }
                var con = new ControllerTableAnalysis(controller, maxIndex, ticketsLeft);
                controllerTableAnalysis.Add(con);
            }
            // Runs once after the loop and covers only the controllers changed above.
            this._repository.UpdateAll(ControllersTrytoUpdate);

            _logger.Info($"After this.GetControllerHoleStatus for {rt.Count} CONTROLLERS");
            return controllerTableAnalysis;
        }
    }
}
