/*
 * A trigger action that stores the trigger's payload in the journal. Execute opens a
 * JournalRepository for the call and picks the insert method by the payload's runtime type, among
 * seven event log types. When the data or its payload is null, or the payload is of any other
 * type, no case matches and nothing is written. The repository is disposed either way.
 */
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Entities;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Entities;

namespace RALNONO.Common.Dal.Actions
{
    /// <summary>Trigger action that writes the event that the trigger carries into the journal.</summary>
    public class Log2JournalAction : ActionBase
    {
        public override void Execute(TriggerData data)
        {
            // The using block disposes the repository even when an insert throws; the exception
            // still reaches the caller.
            using (var journal = new JournalRepository())
            {
                switch (data?.Data)
                {
                    case GeneralEventsLog generalEvent:
                        journal.InsertGeneralEvent(generalEvent);
                        break;
                    case AlarmEventsLog alarmEvent:
                        journal.InsertAlarmEvent(alarmEvent);
                        break;
                    case AccessEventsLog accessEvent:
                        journal.InsertAccessEvent(accessEvent);
                        break;
                    case TechnicalEventsLog technicalEvent:
                        journal.InsertTechnicalEvent(technicalEvent);
                        break;
                    case CommEventsLog commEvent:
                        journal.InsertCommEvent(commEvent);
                        break;
                    case GalaxyEventsLog galaxyEvent:
                        journal.InsertGalaxyEvent(galaxyEvent);
                        break;
                    case UserManualEventsLog userManualEvent:
                        journal.InsertUserManualEvent(userManualEvent);
                        break;
                }
            }
        }
    }
}
