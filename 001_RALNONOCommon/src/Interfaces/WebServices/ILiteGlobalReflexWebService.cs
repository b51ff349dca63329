/*
 * WCF contract for GR_Reflex global reflexes: array-based insert, update and delete answered with
 * a ServiceResponse, reads of one reflex by UID or of all reflexes, a test run, and upload of a
 * sound file wrapped in a DelieverFileRequest.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ILiteGlobalReflexWebService
    {
        /// <summary>
        /// Takes only UIDs, while insert and update take full GR_Reflex objects.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteReflexes(Guid[] globalReflexUIDs);

        [OperationContract]
        ServiceResponse InsertReflexes(GR_Reflex[] globalReflexes);

        /// <summary>
        /// Tests the reflex, executes on all the defined sites.
        /// </summary>
        /// <param name="globalReflex"></param>
        [OperationContract]
        void TestReflex(GR_Reflex globalReflex, Guid? testObjectUID = null);

        [OperationContract]
        ServiceResponse UpdateReflexes(GR_Reflex[] globalReflexes);

        [OperationContract]
        void UploadSoundFile(DelieverFileRequest delieverFileRequest);

        /// <summary>
        /// Returns an IList with no filter argument.
        /// </summary>
        [OperationContract]
        IList<GR_Reflex> GetAllReflexes();

        [OperationContract]
        GR_Reflex GetReflex(Guid uid);
    }
}
