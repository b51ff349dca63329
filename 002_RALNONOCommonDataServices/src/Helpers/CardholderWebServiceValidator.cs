/*
 * Checks, before cardholders are deleted, whether any of them is tied to a visit: as a host, as a
 * visitor on an active visit, or as an expected visitor who shares an unfinished visit with
 * someone outside the set. Each check queries repositories made by one shared factory. On a hit,
 * it records the blocked UIDs in the passed ServiceResponse, adds one AccessDenied error built
 * from the first match, and returns false; otherwise it returns true. The host check replaces
 * response.FailedUidList while the other two append to it, so running the host check last discards
 * what the earlier checks recorded.
 */
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.Data.Services.Helpers
{
    public static class CardholderWebServiceValidator
    {
        #region Fields

        /// <summary>
        /// One factory serves every call; each check creates its own repository from it and
        /// disposes it in a using block.
        /// </summary>
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        #endregion Fields

        #region Methods

        public static bool CheckVisitsForHostCardholders(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            var cardholderUIDs = cardholders.Select(p => p.UID).ToList();
            // ToDictionary throws on duplicate UIDs, and it enumerates cardholders a second time
            // after the Select above.
            var cardholdersDictionary = cardholders.ToDictionary(p => p.UID, p => p);

            using (var repo = _repositoryFactory.CreateVisitRepository())
            {
                // HostCardholderUID is nullable, so the null test must come before .Value is read.
                var visits = repo.Query(p => p.HostCardholderUID != null && cardholderUIDs.Contains(p.HostCardholderUID.Value)).ToList();
                if (visits.Any())
                {
                    // The message names only the first visit and its host. For example, three
                    // visits hosted by two of the cardholders give uidList.Count 2, so the plural
                    // message gets "2", the first visit's host and that visit's name.
                    var visit = visits.First();
                    var visitName = visit.Name;
                    var cardholder = cardholdersDictionary[visit.HostCardholderUID.Value];
                    var cardholderName = cardholder.Name;

                    var uidList = visits.Select(p => p.HostCardholderUID.Value).Distinct().ToList();
                    // Assignment replaces any UIDs recorded by an earlier check.
                    response.FailedUidList = uidList;

                    if (uidList.Count > 1)
                    {
                        response.Add(new ErrorData
                        {
                            Message = "CannotDelete_0_CardholdersBecauseTheyAreUsedAsHostsForVisits_e_g__1_HostsTheVisit_2_",
                            ErrorType = ErrorType.AccessDenied,
                            ErrorParams = new[] { uidList.Count.ToString(), cardholderName, visitName },
                            SenderType = AssemblyNameHelper.Cardholder,
                            SenderUid = cardholder.UID
                        });
                    }
                    else
                    {
                        response.Add(new ErrorData
                        {
                            Message = "CannotDeleteTheCardholder_0_BecauseThisIsUsedAsAHostForTheVisit_1_",
                            ErrorType = ErrorType.AccessDenied,
                            ErrorParams = new[] { cardholderName, visit.Name },
                            SenderType = AssemblyNameHelper.Cardholder,
                            SenderUid = cardholder.UID
                        });
                    }
                    return false;
                }
            }
            return true;
        }

        public static bool CheckVisitsVisitorsCardholdersVisitNotStarted(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            var cardholderUIDs = cardholders.Select(p => p.UID).ToList();
            // The dictionary is built before the visitor test, so duplicate UIDs throw even when
            // no visitor is present.
            var cardholdersDictionary = cardholders.ToDictionary(p => p.UID, p => p);
            // Without a visitor in the set, the query is skipped. Once any visitor is present, the
            // query covers every UID, not just the visitors.
            if (!cardholders.Any(p => p.CardholderTypeUID == CardholderType.Visitor))
            {
                return true;
            }
            List<Visits_Visitors> visits;
            using (var repo = _repositoryFactory.CreateVisit_VisitorRepository())
            {
                // A row blocks deletion unless its visitor status is VisitCompleted or
                // NotScheduled.
                visits = repo.Query(
                    p => cardholderUIDs.Contains(p.CardholderUID) && p.VisitorVisitStatus != (int)VisitVisitorVisitStatus.VisitCompleted && p.VisitorVisitStatus != (int)VisitVisitorVisitStatus.NotScheduled,
                    Visits_Visitors.VisitName).ToList();
            }

            if (visits.Any())
            {
                var visit = visits.First();
                var visitName = visit.Visit.Name;
                var cardholder = cardholdersDictionary[visit.CardholderUID];
                var cardholderName = cardholder.Name;

                var uidList = visits.Select(p => p.CardholderUID).Distinct().ToList();
                // AddRange appends to UIDs already in the response.
                response.FailedUidList.AddRange(uidList);

                if (uidList.Count > 1)
                {
                    response.Add(new ErrorData
                    {
                        Message = "ForNow_WeCannotDelete_0_CardholdersBecauseTheyHaveVisits_e_g__1_ParticipatesToTheVisit_2_",
                        ErrorType = ErrorType.AccessDenied,
                        ErrorParams = new[] { uidList.Count.ToString(), cardholderName, visitName },
                        SenderType = AssemblyNameHelper.Cardholder,
                        SenderUid = cardholder.UID
                    });
                }
                else
                {
                    response.Add(new ErrorData
                    {
                        Message = "YouCannotDeleteTheCardholder_0_RightNowBecauseTheCardholderIsParticipatingInTheVisit_1_",
                        ErrorType = ErrorType.AccessDenied,
                        ErrorParams = new[] { cardholderName, visitName },
                        SenderType = AssemblyNameHelper.Cardholder,
                        SenderUid = cardholder.UID
                    });
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Blocks only Expected visitors who share a visit that is not Completed with an active
        /// participant outside the set. Example: candidates A and B; unfinished visit V1 holds A
        /// and outsider C, and unfinished visit V2 holds only B. visitUIDs is {V1, V2}, and the
        /// outsiders are {C}. Only V1 is blocked, so only A fails, and the error names A, V1 and C.
        /// </summary>
        public static bool CheckVisitThatNotCompleted(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            // Cardholders of other types, or with another status, are ignored, so a set without
            // Expected visitors reaches the return at 139.
            var visitors = cardholders.Where(p => p.CardholderTypeUID == CardholderType.Visitor && p.Status == (int)VisitorStatus.Expected).ToList();
            var cardholderUIDs = visitors.Select(p => p.UID).ToList();
            List<Visits_Visitors> visits;
            List<Cardholder> cardholdersFromAnotherCompanies;

            using (var repo = _repositoryFactory.CreateVisit_VisitorRepository())
            {
                visits = repo.Query(
                    p => cardholderUIDs.Contains(p.CardholderUID),
                    Visits_Visitors.VisitName).ToList();

                // Rows whose Visit is null are skipped, as are visits marked Completed.
                var visitUIDs = visits.Where(p => p.Visit != null && p.Visit.VisitStatus != (int)VisitStatus.Completed).Select(p => p.VisitUID).Distinct().ToList();
                if (visitUIDs.NotAny())
                {
                    return true;
                }

                // Candidates are narrowed to those with any link row, including rows on completed
                // visits, so Except below removes all of them.
                cardholderUIDs = visits.Select(p => p.CardholderUID).Distinct().ToList();

                // Offenders are rows on the unfinished visits whose visitor status is neither
                // VisitCompleted nor NotScheduled, whether the cardholder is a candidate or not.
                var offenders = repo.Query(p =>
                        visitUIDs.Contains(p.VisitUID)
                        && p.VisitorVisitStatus != (int)VisitVisitorVisitStatus.VisitCompleted
                        && p.VisitorVisitStatus != (int)VisitVisitorVisitStatus.NotScheduled).ToList();

                var otherCardholderUIDs = offenders.Select(p => p.CardholderUID).Distinct().Except(cardholderUIDs).ToList();
                if (otherCardholderUIDs.NotAny())
                {
                    return true;
                }

                // Keeps only the candidates that attend a visit which an outsider still attends.
                var blockedVisitUIDs = offenders.Where(p => otherCardholderUIDs.Contains(p.CardholderUID)).Select(p => p.VisitUID).Distinct().ToList();
                cardholderUIDs = visits.Where(p => blockedVisitUIDs.Contains(p.VisitUID)).Select(p => p.CardholderUID).Distinct().ToList();

                // The outsiders are loaded along with their Visits_Visitors rows so that a shared
                // visit can be found below.
                using (var crep = _repositoryFactory.CreateCardholdersRepository())
                {
                    cardholdersFromAnotherCompanies = crep
                        .Query(p => otherCardholderUIDs.Contains(p.UID), Cardholder.Visits_VisitorsName)
                        .ToList();
                }
            }
            // The error describes one outsider, the first one loaded.
            var brother = cardholdersFromAnotherCompanies.First();

            var allVisitUIDsFromBrother = brother.Visits_Visitors.Select(p => p.VisitUID).ToList();
            // Takes the first candidate row on any visit that outsider has a row for, then the
            // visitor who owns it.
            var visit = visits.First(p => allVisitUIDsFromBrother.Contains(p.VisitUID));
            var visitor = visitors.First(p => visit.CardholderUID == p.UID);

            var anotherFullName = brother.Name;
            var visitorFullName = visitor.Name;
            var testVisitName = visit.Visit.Name;

            // Only candidates sharing an unfinished visit with someone outside the set are marked
            // failed.
            response.FailedUidList.AddRange(cardholderUIDs);
            // One error is added no matter how many candidates failed.
            response.Add(new ErrorData
            {
                Message = "TheCardholder_0_CannotBeDeletedBecauseTheMeetingOrVisitCalled_1__WhichInvolving_2__IsStillAlive",
                ErrorType = ErrorType.AccessDenied,
                ErrorParams = new[] { visitorFullName, testVisitName, anotherFullName },
                SenderType = AssemblyNameHelper.Cardholder,
                SenderUid = visitor.UID
            });
            return false;
        }

        #endregion Methods
    }
}
