/*
 * Runs a scheduled daily job on visitor cardholders, in one of two ways chosen by a VisitorGroup
 * setting: either every visitor card is detached and marked free, or every visitor with Status 0
 * gets Status 1 and loses its validity dates. RefreshTaskData reads the run time and on/off flag
 * from VisitorGroup, and RunTask picks the branch. Each branch loads rows through a repository
 * that is disposed before the rows are edited. It then reports the change to ActionTaskManager and
 * pushes the edited entities through a web service from the MEF service locator.
 */
using System;
using System.Linq;
using RALNONO.Common.Aspects;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using static RALNONO.Common.Collective.OptionClasses.UsedOptionClasses;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Managers;
using RALNONO.Common.Managers.GeneralTasks;

namespace RALNONO.Common.Data.Services.Managers.GeneralTasks
{
    public class InvalidateVisitorGeneralTask : GeneralTask
    {
        // Members

        private IRepositoryFactory _repositoryFactory;

        // Constructor

        public InvalidateVisitorGeneralTask()
        {
            _repositoryFactory = new RepositoryFactory();
            Name = "Invalidate Visitors";
            // Loads the schedule at construction, so TimeToRun and TaskInOn are set before the
            // task is first considered.
            RefreshTaskData();
        }



        // Methods

        [ManageExceptionAspect]
        public override void RefreshTaskData()
        {
            base.RefreshTaskData();

            var dateTime = VisitorGroup.Instance.InvalidateTime.Value;
            // Only the time of day is kept and the date part of InvalidateTime is dropped, so the
            // task repeats daily at that clock time.
            TimeToRun = dateTime.TimeOfDay;
            TaskInOn = VisitorGroup.Instance.HasAutomaticDailyInvalidation.Value;
        }

        public override void RunTask()
        {
            // SetEnumValue is called before EnumValue is read; any value other than the two
            // handled cases throws.
            VisitorGroup.Instance.InvalidateAction.SetEnumValue();
            var enumval = (VisitorInvalidateActionType)VisitorGroup.Instance.InvalidateAction.EnumValue;

            switch (enumval)
            {
                case VisitorInvalidateActionType.Invalidate:
                    MakeInvalidate();
                    break;
                case VisitorInvalidateActionType.SetAsFreeCard:
                    MakeAsFree();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void MakeAsFree()
        {
            System.Collections.Generic.List<Card> cards;
            using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                cards = cardholdersRepository.Query(p => p.CardholderTypeUID == CardholderType.Visitor && p.Cards.Any(), Cardholder.CardsName)
                    .SelectMany(q => q.Cards)
                    .ToList();
            }

            // With no visitor cards, the method stops before any action is sent or web service is
            // called.
            if (!cards.Any()) return;

            cards.ForEach(p =>
            {
                // The repository is already disposed, so these edits on the in-memory cards are
                // passed on only through the action and the UpdateCards call below.
                p.CardholderUID = null;
                p.Status = 0;
            });

            ActionTaskManager.SendNewAction(Guid.NewGuid(), cards, ActionTaskType.CardAsFree, detailedProgressType: SystemTaskProgressType.NonBlockingSystemInProcess);

            var cardWebService = Composition.MefServiceLocator.GetInstance<ICardWebService>();
            cardWebService.UpdateCards(cards, false, false);
        }

        private void MakeInvalidate()
        {
            System.Collections.Generic.List<Cardholder> cardholders;
            using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                cardholders = cardholdersRepository.Query(p =>
                        p.CardholderTypeUID == CardholderType.Visitor && p.Status == 0).ToList();
            }

            // Besides skipping empty runs, this check guards the audit call, which takes the site
            // from the first cardholder through First().
            if (!cardholders.Any()) return;
            cardholders.ForEach(p =>
            {
                p.Status = 1;
                p.FromDateValid = null;
                p.ToDateValid = null;
            });

            ActionTaskManager.SendNewAction(Guid.NewGuid(), cardholders, ActionTaskType.InvalidateVisitors, detailedProgressType: SystemTaskProgressType.NonBlockingSystemInProcess);

            var cardholderWebService = Composition.MefServiceLocator.GetInstance<ICardholderWebService>();
            // The whole collection is audited under the admin user with the first cardholder's
            // owner site, before UpdateCardholders is called.
            AuditHelper.AuditCollectionForUser(cardholders, GetName, AuditOperations.InvalidateVisitors,
                User.AdminUser.ToString(), "admin", cardholders.First().OwnerSiteUID,
                UserHelper.GetSiteName(cardholders.First().OwnerSiteUID), null, null, false);
            cardholderWebService.UpdateCardholders(cardholders, false);
        }

        private string GetName(Cardholder cardholder)
        {
            return cardholder.Name;
        }
    }
}
