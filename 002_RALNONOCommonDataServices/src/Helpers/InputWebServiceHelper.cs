using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Data.Services.Helpers
{
    public static class InputWebServiceHelper
    {
        /// <summary>
        /// Check if all input names are correct: Not null or whitespace, and unique
        /// </summary>
        /// <param name="inputs">inputs to be checked</param>
        /// <param name="serviceResponse">the response object</param>
        /// <returns>list of inputs with valid names</returns>
        public static IList<Input> CheckInputName(IEnumerable<Input> inputs, ServiceResponse serviceResponse)
        {
            List<Input> validInputs = new List<Input>();
            List<Input> inputsWithoutNullNames = new List<Input>();
            // One query loads name, UID and owner site of every stored input, so the uniqueness
            // check below compares only against saved data, not against other inputs in the same
            // batch.
            List<Tuple<string, Guid, Guid>> allInputsInfo = _repository.Query(c => true).Select(c => new Tuple<string, Guid, Guid>(c.Name, c.UID, c.OwnerSiteUID)).ToList();
            //Input with emptyName sholdn't be saved
            foreach (Input input in inputs)
            {
                if (string.IsNullOrWhiteSpace(input.Name))
                {
                    // Marking the input unchanged keeps it from being saved along with the valid
                    // ones.
                    input.MarkAsUnchanged();

                    //Only change the text for single Input as Input edit support multiple inputs save
                    if (inputs.Count() == 1)
                    {
                        serviceResponse.CaptionFormatString = "SavingInput";
                    }

                    serviceResponse.ErrorMessages.Add(new ErrorData()
                    {
                        SenderUid = input.UID,
                        Message = "InputNameIsRequired",
                        ErrorParams = new[] { input.Name }
                    });
                }
                else
                {
                    inputsWithoutNullNames.Add(input);
                }
            }

            foreach (Input input in inputsWithoutNullNames)
            {
                // A name clashes only with a different UID on the same owner site, so an input
                // that finds its own stored row passes, and equal names on other sites are
                // allowed.
                if (allInputsInfo.Any(t => (t.Item1 == input.Name) && (t.Item2 != input.UID) && (t.Item3 == input.OwnerSiteUID)))
                {
                    input.MarkAsUnchanged();
                    serviceResponse.ErrorMessages.Add(new ErrorData()
                    {
                        SenderUid = input.UID,
                        Message = "_0_AlreadyExists",
                        ErrorParams = new[] { input.Name }
                    });
                }
                else
                {
                    validInputs.Add(input);
                }
            }

            return validInputs;
        }

        /// <summary>
        /// Check if all inputs for specific controller have different number.
        /// </summary>
        /// <param name="inputs">inputs to be checked</param>
        /// <param name="response">the response object</param>
        /// <param name="controllers">controllers which are known relate to the inputs(Should be cleared first so as not to include old entries)</param>
        /// <returns>list with inputs with separate numbers</returns>
        public static List<Input> CheckInputNumber(IEnumerable<Input> inputs, ServiceResponse response, IList<Controller> controllers)
        {
            // Materialised once so the enumerable is not run again on each pass.
            var inputList = inputs as IList<Input> ?? inputs.ToList();
            // Removals go to this separate copy so the list being looped over is never changed.
            var inputsWithSeparateNumbers = inputList.ToList();
            // The caller's list is an output, filled only with controllers of inputs that pass
            // every check here.
            controllers.Clear();
            var controllerRepo = _repositoryFactory.CreateControllerRepository();

            foreach (Input input in inputList)
            {
                // Zero is refused before any controller lookup, so such inputs cost no query.
                if (input.Number == 0)
                {
                    response.ErrorMessages.Add(new ErrorData()
                    {
                        SenderUid = input.UID,
                        Message = "TheSerialNumberOfInput_0_CannotBe0",
                        ErrorParams = new[] { input.Name }
                    });
                    inputsWithSeparateNumbers.Remove(input);
                    continue;

                }

                // FirstOrDefault gives null when no controller has this UID.
                Controller controller = controllerRepo.Query(c => c.UID == input.ControllerUID).FirstOrDefault();

                //if controller is not not find then inputs from another site are sent!!
                if (controller == null)
                {
                    continue;
                }

                DefaultController defaultControllerData = ControllerPurposeConfigurator.Instance.GetDefaultDataForController(controller);
                int controllerMaxInput = defaultControllerData.MaxInputs;
                // Galaxy controllers skip the limit; for the others, with a limit of 8, number 9
                // is refused and 8 is accepted.
                if (input.Number > controllerMaxInput && !controller.IsGalaxy)
                {
                    response.ErrorMessages.Add(new ErrorData()
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_SerialNumberCannotBeGreaterThan_1_",
                        ErrorParams = new[] { input.Name, controllerMaxInput.ToString() }
                    });
                    inputsWithSeparateNumbers.Remove(input);
                    continue;
                }

                var inputsFromTheSameController = _repository.Query(i => i.ControllerUID == input.ControllerUID);

                //if controller is not not find then inputs from another site are sent!!
                if (controller != null)
                {

                    // Compares against stored inputs on the same controller, leaving out this
                    // input's own row, so saving an unchanged number again is accepted.
                    if (inputsFromTheSameController.Any(i => i.Number == input.Number && i.UID != input.UID))
                    {
                        response.ErrorMessages.Add(new ErrorData()
                        {
                            Message = "Another_Input_Is_Already_Defiend_With_The_Same_Number_Of_0_",
                            ErrorParams = new[] { input.Name },
                            SenderUid = input.UID
                        });
                        inputsWithSeparateNumbers.Remove(input);
                        continue;
                    }

                    // Each controller is added once even when several inputs share it.
                    if (!controllers.Contains(controller))
                    {
                        controllers.Add(controller);
                    }

                }

            }

            return inputsWithSeparateNumbers.ToList();
        }

        /// <summary>
        /// Check every input in the list to find if the specified type of input doesn't support the input state. 
        /// Creates  error with specific message if so and dleets it from the list. 
        /// </summary>
        /// <param name="inputs">all inputs to be cehcked</param>
        /// <param name="controllers">enumerable with existing controlelrs</param>
        /// <param name="response">service response, that must be filled with errors</param>
        /// <returns></returns>
        public static IList<Input> CheckInputStates(IEnumerable<Input> inputs, IEnumerable<Controller> controllers, ServiceResponse response)
        {
            List<Input> validInputs = new List<Input>();
            foreach (Input input in inputs)
            {
                // Normal inputs pass without a controller lookup, so only non-Normal inputs need
                // their controller in the list.
                if (input.InputType == (int)InputTypes.Normal)
                {
                    validInputs.Add(input);
                    continue;
                }

                // FirstOrDefault gives null when the controller is not in the list, as for an
                // input from another site that CheckInputNumber let through; it is kept unchecked.
                Controller inputController = controllers.FirstOrDefault(p => p.UID == input.ControllerUID);
                if (inputController == null)
                {
                    validInputs.Add(input);
                    continue;
                }
                var controllerType = (ControllerType)inputController.Type;

                // Intrusion controllers refuse every non-Normal state; Integrated and Biometric
                // take one only on inputs numbered up to 4, so number 5 is refused and 4 is
                // accepted.
                if (controllerType == ControllerType.Intrusion ||
                    (input.Number > 4 && (controllerType == ControllerType.Integrated || controllerType == ControllerType.Biometric)))
                {
                    response.ErrorMessages.Add(new ErrorData()
                    {
                        SenderUid = input.UID,
                        Message = "_0_CannotBeDefinedAsA4StateForController_1_",
                        ErrorParams = new[] { input.Name, inputController.Name }
                    });
                    // The refused input is left out of the result but not marked unchanged.
                    continue;
                }

                validInputs.Add(input);
            }

            return validInputs;
        }
        
#region Private fields
        /// <summary>
        /// Internal and static, so the repositories can be replaced, and every call shares them.
        /// </summary>
        internal static IInputRepository _repository = new InputRepository();
        internal static IRepositoryFactory _repositoryFactory = new RepositoryFactory();
#endregion
    }
}
