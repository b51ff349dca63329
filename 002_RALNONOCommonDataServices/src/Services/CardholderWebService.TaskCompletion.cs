/*
 * Works out how a cardholder task ended and finishes or exits it: it reads job results into an end
 * step and warning flags, repairs cardholders holding several cards, and creates one new
 * cardholder per card. Most paths end by releasing the task's screens and system operation through
 * CardWebServiceHelper. Along the way they report progress to ActionTaskManager and push refreshes
 * or cache updates to clients. A last helper builds an equality filter on a dotted property path
 * and runs it against the cardholder repository.
 */
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Helpers.Updaters;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Collections;
using RALNONO.Common.Enums.Security;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Web;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO.Generic;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Services.Biometrics;
using RALNONO.Common.Interfaces.Management;

namespace RALNONO.Common.Data.Services.Services
{
	public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
	{
		#region Private methods

		/// <summary>
		/// Returns endOfAction unchanged when Results is null or empty. systemProgress is passed by
		/// ref, and warning bits are only OR'd into it, never cleared.
		/// </summary>
		private ActionTypeStep ManageEndOfTaskMessage(CompleteTaskTriggerData completeTaskTriggerData, ActionTypeStep endOfAction,
												  ref SystemTaskProgressType systemProgress)
		{
			if (completeTaskTriggerData.Results != null && completeTaskTriggerData.Results.Any())
			{
				List<JobResult> jobResults = completeTaskTriggerData.Results;
				// Any fatal result, or any result with a fatal ancestor, forces Error.
				if (jobResults.Any(r => r.IsFatalError || r.HasFatalAncestor))
				{
					endOfAction = ActionTypeStep.Error;
				}
				// Looks one level down for cardholder results. Any cardholder status carrying the
				// Failed flag also forces Error.
				List<CardholderJobResult> cardholderJobResults = jobResults.SelectMany(q => q.ChildsResults)
					.Where(p => p is CardholderJobResult)
					.Cast<CardholderJobResult>().ToList();
				foreach (CardholderJobResult cardholderJobResult in cardholderJobResults)
				{
					if (cardholderJobResult.FailedCardholderJobStatuses.Values.Any(p => p.HasFlag(CardholderJobStatus.Failed)))
					{
						endOfAction = ActionTypeStep.Error;
					}
				}

				// Looks two levels down for group results that have at least one controller status
				// other than Success.
				List<JobResult> groupResults = jobResults.SelectMany(q => q.ChildsResults)
					.SelectMany(r => r.ChildsResults)
					.Where(s => s.ControllerResultStatus.Any(t => t.Value != MessageResultType.Success))
					.ToList();

				if (groupResults.Any())
				{
					// Ends as Warning when some controller reported a non-success status, unless
					// Error is already set.
					if (endOfAction != ActionTypeStep.Error)
					{
						endOfAction = ActionTypeStep.Warning;
					}

					// Each group here already has a non-success status, so this picks groups that
					// mix Success with failures. For example, a group with statuses {Success, 333}
					// sets both the ignored bit and the same-as-needed bit.
					IEnumerable<JobResult> someResultsIgnored = groupResults.Where(p => p.ControllerResultStatus.Any(q => q.Value == MessageResultType.Success));
					IEnumerable<JobResult> someResultsBypassed = groupResults.Where(p => p.ControllerResultStatus.Any(q => (int)q.Value == 266 || (int)q.Value == 334));
					IEnumerable<JobResult> someResultSameAsNeeded = groupResults.Where(p => p.ControllerResultStatus.Any(q => (int)q.Value == 333));

					if (someResultsIgnored.Any())
					{
						systemProgress = systemProgress | SystemTaskProgressType.WarningSomeControllerContainsIgnoredCardholders;
					}

					if (someResultSameAsNeeded.Any())
					{
						systemProgress = systemProgress | SystemTaskProgressType.WarningSomeControllerMarkedAsSameAsNeeded;
					}

					if (someResultsBypassed.Any())
					{
						systemProgress = systemProgress | SystemTaskProgressType.WarningSomeControllerContainsBypassedCardholders;
					}
				}
			}
			return endOfAction;
		}

		/// <summary>
		/// Keeps each cardholder's first card and detaches the rest. First() throws on an empty
		/// cardholder list, and Cards.First() throws for a cardholder with no cards.
		/// </summary>
		private void ManageMoreThanOneCardInCardholder(List<Cardholder> cardholdersWithMoreThanOneCard,
													   Guid taskUID, List<Cardholder> cardholders,
													   ServiceResponse response)
		{
			_logger.ErrorFormat("Cardholder {0} HAS BEEN DETECTED WITH MORE THAN ONE CARD - REMOVING OTHERS",
				cardholdersWithMoreThanOneCard.First().Name);
			List<Card> cardsForRemove = new List<Card>();
			foreach (var cardholder in cardholdersWithMoreThanOneCard)
			{
				var resultUnion = cardholder.Cards.ToList().Except(new List<Card>() { cardholder.Cards.First() });
				cardsForRemove.AddRange(resultUnion);
			}
			if (!cardsForRemove.Any())
			{
				_logger.Info("No card found. ok.");
			}
			else
			{
				// Status and the cardholder link are changed on the Clone() results, and those
				// clones are what UpdateAll saves.
				var clonedCards = new List<Card>();
				cardsForRemove.ForEach(p => clonedCards.Add(p.Clone()));
				clonedCards.ForEach(p =>
				{
					p.Status = (byte)CardholderStatusType.NotAssigned;
					p.CardholderUID = null;
					p.MarkAsModified();
				});
				CardsRepository.UpdateAll(clonedCards);
				// Reports the detection as an Error action on the task. The error entry below
				// points at the first detached card's UID.
				ActionTaskManager.SendNewAction(taskUID, cardholders, ActionTaskType.CardholderModificationDetected, ActionTypeStep.Error, SystemTaskProgressType.NoProgress);
				response.Add(new ErrorData()
				{
					Message = "SomeScreen_WorkstationHaveModifiedThisCardholder_PleseCloseAndTryAgain",
					SenderType = typeof(Card).AssemblyQualifiedName,
					SenderUid = clonedCards.First().UID
				});
			}
		}

		/// <summary>
		/// Ends a task with a translatable message box marked ErrorOccurred. It then fires the
		/// accumulated response and releases the task's screens and system operation.
		/// </summary>
		private void CompleteTaskAndSendMessageBox(Guid taskUID, string message, string[] parameters,
												   ServiceResponse response, bool sendUpdateToClient = false,
												   bool translateParameters = false)
		{
			ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(message, parameters, translateParameters), SystemTaskProgressType.ErrorOccurred);
			_serviceResponseTrigger.Fire(new TriggerData() { Data = response });
			CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
			if (sendUpdateToClient)
			{
				// When asked, sends a cache update holding a single cardholder that carries only a
				// freshly generated UID.
				SendClientCacheUpdate(new[] { new Cardholder() { UID = Guid.NewGuid() } },
									  RefreshElementType.CanAllocateAndMustRefresh);
			}
		}

		/// <summary>
		/// Finishes a task that needs no controller download.
		/// </summary>
		private void CompleteTaskWithoutDownload(IList<Cardholder> cardholdersToSave, IEnumerable<Cardholder> cardholders,
												 bool fromGroup, Guid taskUID)
		{
			if (cardholdersToSave.Any())
			{
				SendClientCacheUpdate(cardholdersToSave, RefreshElementType.CanAllocateAndMustRefresh);
				// Locks are removed only outside group operations.
				if (!fromGroup)
				{
					RemoveCardholdersFromLock(cardholdersToSave);
				}
			}
			// The refresh goes to every given cardholder, even when nothing was saved.
			SendRefreshEntities(cardholders.Select(p => p.UID).ToList(), typeof(Cardholder), RefreshElementType.CanAllocateAndMustRefresh);
			CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
		}

		/// <summary>
		/// Builds one new cardholder per card. Each new cardholder shares a single fresh UID with
		/// its personal detail, customized field and BioDevCardholder record.
		/// </summary>
		private void CreateCardholderGroupFromCards(Guid taskUID, IList<Card> cards, Guid magUID, Cardholder asCardholder,
													ref ServiceResponse response, Guid ownerSiteUID)
		{
			List<Cardholder> cardholdersList = new List<Cardholder>();
			foreach (Card card in cards)
			{
				string cardCode = card.CardCode;
				Guid cardholderUid = Guid.NewGuid();

				Cardholder newCardholder = new Cardholder(cardholderUid);
				CardholderPersonalDetail cardholderPersonalDetail = new CardholderPersonalDetail()
				{
					UID = cardholderUid
				};

				CardholderCustomizedField cardholderCustomizedField = new CardholderCustomizedField()
				{
					UID = cardholderUid
				};

				BioDevCardholder bioDevCardholder = new BioDevCardholder(cardholderUid)
				{
					BioUID = BioWebServiceHelper.GetRandomBioSerialNumber()
				};
				newCardholder.BioDevCardholder = bioDevCardholder;
				newCardholder.OwnerSiteUID = ownerSiteUID;
				// With a template cardholder, access, validity, program and department settings
				// are copied from it. LastDownloadTime and PinCode are also reset here. Without a
				// template, only the security group is set, from magUID.
				if (asCardholder != null)
				{
					newCardholder.SecurityGroupUID = asCardholder.SecurityGroupUID;
					newCardholder.NeedEscort = asCardholder.NeedEscort;
					newCardholder.NoAntiPassback = asCardholder.NoAntiPassback;
					newCardholder.PersonalWeeklyProgramUID = asCardholder.PersonalWeeklyProgramUID;
					newCardholder.PersonalCrisisLevel = asCardholder.PersonalCrisisLevel;
					newCardholder.ResetAPBLevelWhenDownload = asCardholder.ResetAPBLevelWhenDownload;
					newCardholder.FromDateValid = asCardholder.FromDateValid;
					newCardholder.ToDateValid = asCardholder.ToDateValid;
					newCardholder.ParkingUserGroupUID = asCardholder.ParkingUserGroupUID;
					newCardholder.LiftProgramUID = asCardholder.LiftProgramUID;
					newCardholder.MessageIsWaiting = asCardholder.MessageIsWaiting;
					newCardholder.NoAccessDuringHoliday = asCardholder.NoAccessDuringHoliday;
					newCardholder.KeepCardOnMotorizedReader = asCardholder.KeepCardOnMotorizedReader;
					newCardholder.IsSupervisor = asCardholder.IsSupervisor;
					newCardholder.IsFromDateActive = asCardholder.IsFromDateActive;
					newCardholder.IsToDateActive = asCardholder.IsToDateActive;
					newCardholder.GrantAccessForSupervisor = asCardholder.GrantAccessForSupervisor;
					newCardholder.CardholderTypeUID = asCardholder.CardholderTypeUID;
					newCardholder.LastDownloadTime = Constants.DefaultConnectedTime;
					newCardholder.PinCode = string.Empty;
					newCardholder.DepartmentUID = asCardholder.DepartmentUID;
				}
				else
				{
					newCardholder.SecurityGroupUID = magUID;
				}

				// The card code becomes the ID number only when unique cardholder numbers are
				// required. It is always used as the last name below.
				if (UsedOptionClasses.GeneralDefinitionGroup.Instance.UniqueCardholderNumberRequired.FinalValue)
				    newCardholder.CardholderIdNumber = cardCode;
				newCardholder.CardholderPersonalDetail = cardholderPersonalDetail;
				if (asCardholder != null && asCardholder.CardholderPersonalDetail != null)
				{
					newCardholder.CardholderPersonalDetail.Company = asCardholder.CardholderPersonalDetail.Company;
				}
				CustomizedFieldsManager.Instance.UpdateCustomizedFieldsWithDefaultValues(cardholderCustomizedField);
				newCardholder.CardholderCustomizedField = cardholderCustomizedField;
				newCardholder.LastName = cardCode;
				newCardholder.Status = (byte)CardholderStatusType.NotAssigned;

				// Links the card to its new cardholder and activates it before the cardholder is
				// inserted.
				card.CardholderUID = cardholderUid;
				card.Status = (byte)CardStatus.Activated;
				newCardholder.Cards.Add(card);
				card.MarkAsModified();
				cardholdersList.Add(newCardholder);
			}
			// The count in the message comes from the response as it stands before the insert
			// below.
			TranslatableData message = new TranslatableData("CompleteToCreateActually_0_CardholdersAndCardsInDatabase",
															new[] { response.AffectedEntityNumber.ToString() });

			ActionTaskManager.SendMessageTask(taskUID, message, SystemTaskProgressType.OK);
			// Inserts all new cardholders under the same task and merges that result into the
			// caller's response through the ref parameter.
			response += InsertCardholdersWithTask(cardholdersList, taskUID, true);
		}

		/// <summary>
		/// Leaves a card update operation. Locks are always removed, and screens, the system
		/// operation and the card group lock are always released.
		/// </summary>
		private void ExitCardUpdateOperation(Guid taskUID, IEnumerable<Cardholder> cardholdersToSave,
											 IEnumerable<Cardholder> entities, bool cancel = false, bool acknowledgeSuccess = true)
		{
			// An operation that ends without acknowledging success is handled as cancelled.
			cancel = cancel || !acknowledgeSuccess;
			RemoveCardholdersFromLock(cardholdersToSave);
			if (cancel)
			{
				// Only a cancelled operation asks clients to refresh the affected cardholders.
				SendRefreshEntities(entities.Select(p => p.UID).ToList(), typeof(Cardholder), RefreshElementType.CanAllocateAndMustRefresh);
			}
			CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
			CardWebServiceHelper.UnlockCardGroupOperation();
			// The final action step is Cancelled or End, following the normalized cancel flag.
			var progressStep = cancel ? ActionTypeStep.Cancelled : ActionTypeStep.End;
			ActionTaskManager.SendNewAction(taskUID, entities, ActionTaskType.Card_Updating, progressStep);
		}

		#endregion

		/// <summary>
		/// Builds p =&gt; p.A.B == value from a dotted path. For example,
		/// "CardholderPersonalDetail.Company" with "X" yields p =&gt;
		/// p.CardholderPersonalDetail.Company == "X".
		/// </summary>
		private IEnumerable<Cardholder> GetCardholdersFromQuery(string fieldSelectorName, string fieldSelectorValue, Guid uid)
		{
			var parameter = Expression.Parameter(typeof(Cardholder));
			string[] splitFieldSelectorNames;
			bool directPropery = true;
			if (fieldSelectorName.Contains('.'))
			{
				splitFieldSelectorNames = fieldSelectorName.Split('.');
				directPropery = false;
			}
			else
			{
				splitFieldSelectorNames = new string[1] { fieldSelectorName };
			}
			//result: p.PropertyName
			MemberExpression left = null;
			// Expression.Property throws ArgumentException if a path segment is not a property of
			// the current type.
			left = Expression.Property(parameter, splitFieldSelectorNames[0]);
			//maybe the property we want is multi nested, for example
			//p.Property.SubProperty.SubSubProperty.SearchedProperty
			//if that is the case, the subproperties are added to the main property
			if (!directPropery)
			{
				for (int i = 1; i < splitFieldSelectorNames.Length; i++)
				{
					left = Expression.Property(left, splitFieldSelectorNames[i]);
				}
			}

			var right = Expression.Constant(fieldSelectorValue);

			// The value is a string constant, so the last property on the path must be comparable
			// to string or Expression.Equal throws.
			var comparison = Expression.Equal(left, right); // ==

			Expression<Func<Cardholder, bool>> lambda = Expression.Lambda<Func<Cardholder, bool>>(comparison, parameter);

			// The query loads the personal detail and BioDevCardholder navigation data with each
			// match.
			IEnumerable<Cardholder> cardholders =
				CardholdersRepository.Query(lambda, Cardholder.CardholderPersonalDetailName, Cardholder.BioDevCardholderName);

			return cardholders;
		}
	}
}
