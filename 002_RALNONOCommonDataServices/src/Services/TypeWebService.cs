/*
 * Exposes delete, insert and update operations on batches of cardholder types, each returning a
 * ServiceResponse. Every operation opens a repository from the factory built in the constructor,
 * writes the batch, then calls SendClientCacheUpdate so clients refresh their cached types. Delete
 * first checks each type against the cardholders repository: types still used by cardholders are
 * reported as blocking errors, while the remaining types are still deleted. Insert and update pass
 * the whole batch through without checks.
 */
using System.Collections.Generic;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using System.Linq;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Web service class, providing cardholder types related methods for client applications
    /// </summary>
    public class TypeWebService: LiteBaseWebService, ITypeWebService
    {
        /// <summary>
        /// Created once per service instance; each method creates its own repository from it and
        /// disposes it through a using block.
        /// </summary>
        private readonly IRepositoryFactory _factory;

        public TypeWebService()
        {
            _factory = new RALNONO.Common.Dal.RepositoryFactory();
        }

        #region Delete
        /// <summary>
        /// Deletes cardholder types from repository
        /// </summary>
        /// <param name="types">Cardholder types to delete</param>
        public ServiceResponse DeleteResponse(IEnumerable<CardholderType> types)
        {
            var serviceResponse = new ServiceResponse();

            // The input is enumerated several times (Count, First, foreach), so a lazy sequence is
            // re-evaluated each time. An empty batch takes the plural caption with "0", and First
            // is never called.
            var typesCount = types.Count();
            serviceResponse.CaptionFormatString = typesCount == 1 ? "DeleteCardholderType_0_": "Delete_0_CardholderTypes";
            serviceResponse.CaptionParameters[0] = typesCount == 1 ? types.First().TypeName : typesCount.ToString();

            var typesToDelete = new List<CardholderType>();
            foreach (var type in types)
            {
                var cardholderType = type;
                // Each check opens its own cardholders repository, so a batch of N types runs N
                // queries.
                var response = CheckTypeToDelete(cardholderType);

                if (response.CanBeDeleted)
                {
                    typesToDelete.Add(type);
                }
                else
                {
                    serviceResponse.ErrorMessages.AddRange(response.ErrorMessages);
                    // A failure does not stop the batch: errors accumulate, and the types that
                    // passed are still deleted below.
                    serviceResponse.ErrorType = ServiceResponseErrorType.ValidationFailure;
                }
            }

            // When every type is blocked, no repository is opened and no cache update is sent.
            if (typesToDelete.Any())
            {
                using (var repository = _factory.CreateCardholderTypeRepository())
                {
                    var arrTypesToDelete = typesToDelete.ToArray();
                    foreach (var type in arrTypesToDelete)
                    {
                        // Types are marked deleted before DeleteAll receives them.
                        type.MarkAsDeleted();
                    }
                    repository.DeleteAll(arrTypesToDelete);
                    // Only the types actually deleted are announced to clients.
                    SendClientCacheUpdate(arrTypesToDelete, RefreshElementType.Deleted);
                }
            }
            return serviceResponse;
        }

        /// <summary>
        /// Looks up the cardholders whose CardholderTypeUID equals the type's UID and adds one
        /// blocking error if any exist. With exactly one cardholder the message names that
        /// cardholder; with three it carries the count "3".
        /// </summary>
        private DeleteResponse CheckTypeToDelete(CardholderType type)
        {
            var response = new DeleteResponse(typeof(CardholderType), type.UID);

            List<Cardholder> cardholders;
            using (var repository = _factory.CreateCardholdersRepository())
            {
                cardholders = repository.Query(c => c.CardholderTypeUID == type.UID).ToList();
                if (cardholders.Any())
                {
                    // A blocked type is marked unchanged, since it will not be deleted.
                    type.MarkAsUnchanged();
                    if (cardholders.Count == 1)
                    {
                        response.ErrorMessages.Add(new ErrorData
                        {
                            Message = "CannotDelete_0_TheCardholders_1_StillBelongsToIt",
                            ErrorParams = new[] { type.TypeName, cardholders[0].Name },
                            SenderUid = type.UID,
                            ErrorType = ErrorType.Blocking,
                        });
                    }
                    else
                    {
                        response.ErrorMessages.Add(new ErrorData
                        {
                            Message = "CannotDelete_0_ItStillHas_1_Cardholders",
                            ErrorParams = new[] { type.TypeName, cardholders.Count.ToString() },
                            SenderUid = type.UID,
                            ErrorType = ErrorType.Blocking,
                        });
                    }
                }
            }
            return response;
        }
        #endregion

        #region Insert
        /// <summary>
        /// Inserts cardholder types to repository
        /// </summary>
        public ServiceResponse InsertTypes(IEnumerable<CardholderType> types)
        {
            var serviceResponse = new ServiceResponse();
            // An array argument is reused as is rather than copied, and the same array goes to the
            // repository and the cache update.
            var arrTypes = types as CardholderType[] ?? types.ToArray();
            using (var repository = _factory.CreateCardholderTypeRepository())
            {
                repository.InsertAll(arrTypes);
            }
            // Sent after the repository is disposed; inserts are announced to clients as Updated.
            SendClientCacheUpdate(arrTypes, RefreshElementType.Updated);
            return serviceResponse;
        }
        #endregion

        #region Update
        /// <summary> 
        /// Updates repository cardholder types
        /// </summary>
        public ServiceResponse UpdateTypes(IEnumerable<CardholderType> types)
        {
            var serviceResponse = new ServiceResponse();
            var arrTypes = types as CardholderType[] ?? types.ToArray();
            using (var repository = _factory.CreateCardholderTypeRepository())
            {
                repository.UpdateAll(arrTypes);
            }
            SendClientCacheUpdate(arrTypes, RefreshElementType.Updated);
            // No errors are ever added here, so callers always get an empty response.
            return serviceResponse;
        }
        #endregion
    }
}
