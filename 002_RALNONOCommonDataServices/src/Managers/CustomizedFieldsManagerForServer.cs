/*
 * Supplies the server-side source of customized field definitions. It reads every row from the
 * customized fields repository, and on an update trigger it replaces the base CustomizedFields
 * with a new observable collection built from a fresh read.
 */
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RxTriggers.SignalR.Common.Entities;

namespace RALNONO.Common.Data.Services.Managers
{
    public class CustomizedFieldsManagerForServer : CustomizedFieldsManager
    {
        private readonly RepositoryFactory _repositoryFactory;

        protected override List<CustomizedField> GetAllCustomizedFields()
        {
            List<CustomizedField> customizedFields;
            using (var customizedFieldsRepository = _repositoryFactory.CreateCustomizedFieldsRepository())
            {
                // The always-true predicate returns every customized field.
                customizedFields = customizedFieldsRepository.Query(p => true).ToList();
            }

            return customizedFields;
        }

        protected override void UpdateCustomizedFields(TriggerData triggerData)
        {
            base.CustomizedFields = new System.Collections.ObjectModel.ObservableCollection<CustomizedField>(GetAllCustomizedFields());
        }
    }
}
