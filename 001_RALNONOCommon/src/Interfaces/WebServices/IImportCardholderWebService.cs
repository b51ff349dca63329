/*
 * WCF contract whose one operation returns a Guid-keyed bool result for a list of cardholders and
 * a dictionary of Guid pairs.
 */
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Interface IImportCardholderWebService
    /// </summary>
    [ServiceContract]
    public interface IImportCardholderWebService : ILiteBaseWebService
    {
        /// <summary>
        /// Only this operation is exposed, because the members ILiteBaseWebService declares carry
        /// no [OperationContract].
        /// </summary>
        [OperationContract]
        Dictionary<Guid, bool> CheckCardholderIsAdditionalFlag(List<Cardholder> cardholders,
            IDictionary<Guid, Guid> updateDictionary);
    }
}
