/*
 * Static helpers shared by the biometric web services: checking a reader before a command, drawing
 * random bio user IDs and card codes that are not yet stored, and building an init job after
 * marking the reader pending. Both generators follow the same loop. They draw a candidate and look
 * it up in its repository, returning it if unused; otherwise they sleep 50 ms and draw again, and
 * finally give up with an ApplicationException.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Database;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.NetworksAgent.API.DTO.Biometrics;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.Repository;

namespace RALNONO.Common.Data.Services.Services.Biometrics
{
    public static class BioWebServiceHelper
    {
        /// <summary>
        /// One factory shared by all static methods.
        /// </summary>
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        /// <summary>
        /// One shared Random so rapid calls do not reuse the same time-based seed; access is
        /// synchronized through _randomLock.
        /// </summary>
        private static readonly Random _basicRandom = new Random();
        private static readonly object _randomLock = new object();

        /// <summary>
        /// Checks run in order: null reader, then NoData, then a missing Reader link. The first
        /// failure adds a single ErrorData and returns; when all pass, the Reader name is copied
        /// onto the BioDevReader. Callers read IsSuccessfullyCompleted on the result.
        /// </summary>
        public static ServiceResponse PrepareAndCheckReader(BioDevReader reader)
        {
            ServiceResponse output = new ServiceResponse { CaptionFormatString = "InitializeBiometricReader" };
            if (reader == null)
            {
                output.Add(new ErrorData
                {
                    Message = "ABiometricReaderNeedsToSavedBeforeSendingCommandToIt",
                    SenderType = typeof(BioDevReader).AssemblyQualifiedName
                });
                return output;
            }

            var uid = reader.UID;
            if (reader.NoData)
            {
                output.Add(new ErrorData
                {
                    Message = "NotDetectedBiometricReader_CannotBeInitialized",
                    SenderType = typeof(BioDevReader).AssemblyQualifiedName,
                    SenderUid = uid
                });
                return output;
            }


            if (reader.Reader == null)
            {
                output.Add(new ErrorData
                {
                    Message = "DeletedReaderDetected_NoOperation",
                    SenderType = typeof(BioDevReader).AssemblyQualifiedName,
                    SenderUid = uid
                });
                return output;
            }


            reader.Name = reader.Reader.Name;
            return output;
        }


        public static string GetRandomBioSerialNumber()
        {
            var rand = _basicRandom;

            string candidate;
            lock (_randomLock)
                candidate = rand.Next(1, RALNONO.Common.Entities.DTO.BioDevCardholder.MaximumBioUserID).ToString();
            // counter starts at 1 and the loop exits once it reaches 1000, so at most 999
            // candidates are checked, with about 50 seconds of sleeping in the worst case. The
            // last candidate drawn is never checked.
            var counter = 1;
            using (var bioCardholderDal = _repositoryFactory.CreateBioCardholderRepository())
            {
                do
                {
                    // Gives the query lambda its own variable instead of capturing candidate,
                    // which is reassigned below.
                    var localCandidate = candidate;
                    var bioCardholder = bioCardholderDal
                        .Query(p => p.BioUID == localCandidate)
                        .FirstOrDefault();

                    if (bioCardholder == null)
                        return candidate;

                    System.Threading.Thread.Sleep(50);
                    counter++;
                    lock (_randomLock)
                        candidate = rand.Next(1, RALNONO.Common.Entities.DTO.BioDevCardholder.MaximumBioUserID).ToString();
                } while (counter < 1000);

                throw new ApplicationException("Unable to generate a Random number");
            }

        }

        public static string GetRandomCardCode()
        {
            IReaderRepository readerRepo = new ReaderRepository();
            // The card format comes from the first biometric reader; with no such reader, codes
            // use the GUID form.
            var reader = readerRepo.Query(s => s.IsBioReader, Reader.CardFormatName).FirstOrDefault();
            bool isDecimal = reader != null && reader.CardFormat.CardCodePosition == (int)CardholderEnums.CardCodePositionOptions.Decimal;
            // The first six characters of a default-format GUID string are hex digits.
            string candidate = isDecimal ? GetDecimalCardCode() : Guid.NewGuid().ToString().Substring(0, 6);
            var counter = 1;
            using (var cardDal = _repositoryFactory.CreateCardRepository())
            {
                do
                {
                    // Normalized to length 8 before the lookup, so the uniqueness check and the
                    // returned value use the same form.
                    candidate = ControllerHelper.CompleteAndArrangeCardCode(candidate, 8);

                    var localCandidate = candidate;
                    var card = cardDal.Query(p => p.CardCode == localCandidate).FirstOrDefault();

                    if (card == null)
                        return candidate;

                    System.Threading.Thread.Sleep(50);
                    counter++;
                    candidate = isDecimal ? GetDecimalCardCode() : Guid.NewGuid().ToString().Substring(0, 6);
                } while (counter < 1000);

                // Reached after the same 999 checks as in GetRandomBioSerialNumber.
                throw new ApplicationException("Unable to generate a Random number");
            }

        }

        /// <summary>
        /// Each call seeds its own Random. The print code falls in 1..254 and the card code in
        /// 1..65534, zero-padded to 3 and 5 digits, so 7 and 1234 give 00701234.
        /// </summary>
        private static string GetDecimalCardCode()
        {
            Random random = new Random();
            var printCode = random.Next(1, 255);
            var cardCode = random.Next(1, 65535);

            var result = $"{printCode:000}" + $"{cardCode:00000}";
            return result;
        }

        /// <summary>
        /// Marks the reader PendingManage before returning the job. InitializeReader and
        /// ManageFullInitIfNeeded both call this, and DownloadMissingCardholdersIfNeeded treats
        /// that mark as busy.
        /// </summary>
        public static BioInitReaderJob GetInitJobAndMarkDatabase(Guid readerUID)
        {
            BiometricJobHelper.SetReaderPending(readerUID, BioReaderPendingType.PendingManage);
            var job = new BioInitReaderJob
            {
                ReaderUID = readerUID
            };
            return job;
        }

    }
}
