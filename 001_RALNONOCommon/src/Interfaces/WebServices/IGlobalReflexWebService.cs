using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Global reflexes work with GR_Reflex arrays. The Lite contract below has the same operations,
    /// but TestReflex takes other parameters and the getters have other names.
    /// </summary>
    [ServiceContract]
    public interface IGlobalReflexWebService
    {
        /// <summary>
        /// Deletes by UID only, so the caller does not need the full reflex objects.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteReflexes(Guid[] globalReflexUIDs);

        /// <summary>
        /// Takes arrays. A null array and an empty one are different values on the wire.
        /// </summary>
        [OperationContract]
        ServiceResponse InsertReflexes(GR_Reflex[] globalReflexes);

        /// <summary>
        /// Tests the reflex, executes on all the defined sites.
        /// </summary>
        /// <param name="globalReflex"></param>
        /// <param name="userUID">The user UID.</param>
        [OperationContract]
        void TestReflex(GR_Reflex globalReflex, Guid userUID);

        /// <summary>
        /// Unlike holidays, inputs and local reflexes, this has no forceDownload switch.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateReflexes(GR_Reflex[] globalReflexes);

        /// <summary>
        /// The sound file arrives inside the request object, with no separate stream parameter.
        /// </summary>
        [OperationContract]
        void UploadSoundFile(DelieverFileRequest delieverFileRequest);

        /// <summary>
        /// The misspelled name is the operation name on the wire. Renaming it changes the contract
        /// for every client.
        /// </summary>
        [OperationContract]
        GR_Reflex GetGloablReflex(Guid uid);

        /// <summary>
        /// Get all of the Global Reflexes
        /// </summary>
        /// <returns>all of the Global Reflexes</returns>
        [OperationContract]
        List<GR_Reflex> GetGloablReflexes();
    }
}
