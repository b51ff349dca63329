/*
 * Turns collections of entities into audit records. AuditCollectionForUser looks up the writing
 * user and falls back to that user's site when no owner site is given. It derives additional site
 * UIDs and names from the first entity and fills reader and access-group names for AccessGroupUnit
 * items. For each item it picks an operation, stops at a discarded type, and writes a
 * tilde-separated line through AuditLogger, also passing an AuditEventsLog to AfterAuditAction
 * when that is set. AuditCollection reads the user from ServiceDataReader and swallows all errors.
 * InitRepositoryFactory must run first, because every repository below comes from the static
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RALNONO.Common.Attributes;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers.Readers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Audit;

public static class AuditHelper
{
    #region Fields

    /// <summary>
    /// DiscardLog compares exact runtime types against this list, so a subclass of a listed type is
    /// not matched.
    /// </summary>
    private static readonly Type[] DiscardedTypes =
    {
        typeof(GR_Action),
        typeof(GR_ActionsGroup),
        typeof(Actions_Groups),
        typeof(CardholderPersonalDetail),
        typeof(LiftLocalReflex),
        typeof(LiftNetworkReflex),
        typeof(CardFormat),
        typeof(Controllers_Reflexes),
        typeof(LiftLocalReflexes_Outputs),
        typeof(Profiles_SecurityGroups),
        typeof(BioDevCardholder),
        typeof(BioDevFingerprint),
        typeof(BioDevReader),
        typeof(AlarmState),
        typeof(CardholderType),
        typeof(SecurityLevel),
        typeof(Profiles_InputGroups),
        typeof(CardholderCustomizedField),
        typeof(AccessGroups_SecurityGroups),
        typeof(Profiles_AccessGroups),
        typeof(Users_Passwords),
        typeof(BioDevFace)
    };

    /// <summary>
    /// Set by InitRepositoryFactory and shared process-wide; all three repository lookups in
    /// AuditCollectionForUser go through it.
    /// </summary>
    private static IRepositoryFactory _repositoryFactory;

    #endregion

    #region Public members

    /// <summary>
    /// Optional hook. When set, it receives one AuditEventsLog per logged item, right after the
    /// AuditLogger call for that item.
    /// </summary>
    public static Action<object> AfterAuditAction { get; set; }

    public static void InitRepositoryFactory(IRepositoryFactory factory)
    {
        _repositoryFactory = factory;
    }

    public static void AuditCollection<T>(IEnumerable<T> collection, Func<T, string> getLoggingProperty,
        AuditOperations operation, Guid ownerSiteUID, string ownerSiteName, bool ignoreAdditionalSitesForSubSite = false)
    {
        try
        {
            // PersistedJob collections are never audited.
            if (typeof(T) == typeof(PersistedJob))
            {
                return;
            }

            // When no writer data can be read, nothing is logged.
            if (!ServiceDataReader.ReadData(out string writerData, out string userId))
            {
                return;
            }

            // writerData is passed on as the user name. The empty catch swallows any exception,
            // including a bad GUID or a failed lookup, so a failure never reaches the caller.
            AuditCollectionForUser(collection, getLoggingProperty, operation, userId, writerData, ownerSiteUID,
                                   ownerSiteName, ignoreAdditionalSitesForSubSite: ignoreAdditionalSitesForSubSite);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Returns true for a null or empty collection and when it stops at a discarded type, and false
    /// after logging every item. It throws if userId is not a GUID or if no user has that UID.
    /// </summary>
    public static bool AuditCollectionForUser<T>(this IEnumerable<T> collection, Func<T, string> getLoggingProperty,
        AuditOperations operation, string userId, string userName, Guid ownerSiteUID, string ownerSiteName,
        string additionalSiteUIDs = null, string additionalSitesNames = null, bool ignoreAdditionalSitesForSubSite = false)
    {
        if (collection == null || collection.NotAny())
        {
            return true;
        }

        // First is called repeatedly and the loop enumerates again, so a lazily built sequence is
        // evaluated more than once.
        var writerUId = Guid.Parse(userId);

        User user;

        using (IUserRepository userRepository = _repositoryFactory.CreateUserRepository())
        {
            user = userRepository.Query(p => p.UID == writerUId, User.SiteName, User.SitesName).First();

            // An empty owner UID means the writer's own site is used, name included.
            if (ownerSiteUID == Guid.Empty)
            {
                ownerSiteUID  = user.OwnerSiteUID;
                ownerSiteName = user.Site.Name;
            }
        }

        T firstEntity = collection.First();

        // Additional sites are derived only when the caller passed none, and only from the first
        // entity, so every item shares one set. Except removes the owner and any duplicates; for
        // example, sites A, B, C with owner B gives A and C joined by the separator.
        if (additionalSiteUIDs == null)
        {
            // A sharable asset uses its own Sites. If Sites is null, both lists stay null.
            if (firstEntity is ISharable6Asset sharable6Asset)
            {
                if (sharable6Asset.Sites != null)
                {
                    additionalSiteUIDs = string.Join(Constants.MultiSite.AdditionalSitesSeparator,
                                                     sharable6Asset.Sites.Select(p => p.UID).Except(new[] { ownerSiteUID }));

                    additionalSitesNames = string.Join(Constants.MultiSite.AdditionalSitesSeparator,
                                                       sharable6Asset.Sites.Select(p => p.Name).Except(new[] { ownerSiteName }));
                }
            }
            else if (collection.First() as IAssetEntity != null)
            {
                additionalSiteUIDs = string.Join(Constants.MultiSite.AdditionalSitesSeparator,
                                                 user.Sites.Select(p => p.UID).Except(new[] { ownerSiteUID }));

                additionalSitesNames = string.Join(Constants.MultiSite.AdditionalSitesSeparator,
                                                   user.Sites.Select(p => p.Name).Except(new[] { ownerSiteName }));
            }
            else if (collection.First() is Site)
            {
                // By default a Site is tagged with the root site. With
                // ignoreAdditionalSitesForSubSite set, only the root site itself gets the writer's
                // other sites, and any other site gets none.
                if (!ignoreAdditionalSitesForSubSite)
                {
                    additionalSiteUIDs = Constants.Guids.MultiSiteRootSiteUID.ToString();

                    using (ISiteRepository siteRepository = _repositoryFactory.CreateSiteRepository())
                    {
                        // First throws if the root site is not found.
                        additionalSitesNames = siteRepository.Query(p => p.UID == Constants.Guids.MultiSiteRootSiteUID)
                                                             .Select(q => q.Name).First();
                    }
                }
                else
                {
                    if (ownerSiteUID == Constants.Guids.MultiSiteRootSiteUID)
                    {
                        additionalSiteUIDs = string.Join(Constants.MultiSite.AdditionalSitesSeparator,
                                                         user.Sites.Select(p => p.UID).Except(new[] { ownerSiteUID }));

                        additionalSitesNames = string.Join(Constants.MultiSite.AdditionalSitesSeparator,
                                                           user.Sites.Select(p => p.Name).Except(new[] { ownerSiteName }));
                    }
                }
            }
        }

        // The check is an exact type match on the first item. Cast then needs every item to be an
        // AccessGroupUnit, and ToDictionary throws on duplicate UIDs.
        if (collection.First().GetType() == typeof(AccessGroupUnit))
        {
            Dictionary<Guid, AccessGroupUnit> dictionary = collection.Cast<AccessGroupUnit>().ToDictionary(q => q.UID, r => r);

            // Only the first unit is checked. If its Reader or AccessGroup is missing, names for
            // all units are reloaded in one query by UID; otherwise each unit's loaded references
            // are read directly.
            if (dictionary.First().Value.Reader == null || dictionary.First().Value.AccessGroup == null)
            {
                var uids = dictionary.Select(q => q.Key).ToList();

                using (IAccessGroupUnitRepository repository = _repositoryFactory.CreateAccessGroupUnitRepository())
                {
                    List<AccessGroupUnit> response = repository
                                                    .Query(p => uids.Contains(p.UID), AccessGroupUnit.ReaderName,
                                                           AccessGroupUnit.AccessGroupName).ToList();

                    response.ForEach(p =>
                                     {
                                         dictionary[p.UID].SelfReaderName = p.Reader.Name;
                                         dictionary[p.UID].SelfAccessGroupName = p.AccessGroup.Name;
                                     });
                }
            }
            else
            {
                foreach (AccessGroupUnit value in dictionary.Values)
                {
                    value.SelfReaderName = value.Reader.Name;
                    value.SelfAccessGroupName = value.AccessGroup.Name;
                }
            }
        }

        AuditOperations op = operation;

        foreach (T item in collection)
        {
            // op is reset for each item, so one item's status does not carry over to the next.
            op = operation;

            // Only Save is refined by an item's update status. None, MarkToDelete and Custom keep
            // Save, and a value outside the listed cases throws ArgumentOutOfRangeException.
            if (operation == AuditOperations.Save)
            {
                if (item is IEntityWithUpdateStatus entityWithUpdateStatus)
                {
                    switch ((UpdateStatusType)entityWithUpdateStatus.UpdateStatus)
                    {
                        case UpdateStatusType.None:
                            break;
                        case UpdateStatusType.Creation:
                            op = AuditOperations.Create;
                            break;
                        case UpdateStatusType.Edit:
                        case UpdateStatusType.UID:
                            op = AuditOperations.Save;
                            break;
                        case UpdateStatusType.MarkToDelete:
                            break;
                        case UpdateStatusType.Delete:
                            op = AuditOperations.Delete;
                            break;
                        case UpdateStatusType.Custom:
                            break;
                        case UpdateStatusType.A:
                            op = AuditOperations.Copy;
                            break;
                        case UpdateStatusType.End:
                            op = AuditOperations.End;
                            break;
                        case UpdateStatusType.OP:
                            op = AuditOperations.Error;
                            break;
                        case UpdateStatusType.Group:
                            op = AuditOperations.Group;
                            break;
                        case UpdateStatusType.Div:
                            op = AuditOperations.Div;
                            break;
                        case UpdateStatusType.Synchronized:
                            op = AuditOperations.Unsynchronized;
                            break;
                        case UpdateStatusType.Unsynchronized:
                            op = AuditOperations.Synchronized;
                            break;
                        case UpdateStatusType.Open:
                            op = AuditOperations.Open;
                            break;
                        case UpdateStatusType.Close:
                            op = AuditOperations.Close;
                            break;
                        case UpdateStatusType.Cancel:
                            op = AuditOperations.Cancel;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }

            // The first item whose type is discarded ends the method with true. Items before it
            // were already logged; items after it are not.
            if (DiscardLog(item, (short)op))
            {
                return true;
            }

            string special;
            bool hasSpecialName = false;
            // The logged object name is the first item's non-empty SpecialName; otherwise it is
            // the name of the type argument T.
            if (collection.First() is IHasSpecialName && !string.IsNullOrEmpty(((IHasSpecialName)collection.First()).SpecialName))
            {
                special = ((IHasSpecialName)collection.First()).SpecialName;
                hasSpecialName = true;
            }
            else { special = typeof(T).Name; }

            // A ClassTranslatedNameAttribute on the item's runtime type, inherited ones included,
            // replaces the type name but never a special name. For example, T named Foo with the
            // key X and no special name logs X.
            object attribute = item.GetType().GetCustomAttributes(typeof(ClassTranslatedNameAttribute), true).FirstOrDefault();
            if (attribute != null && !hasSpecialName)
            {
                special = ((ClassTranslatedNameAttribute)attribute).TranslationKey;
            }

            // getLoggingProperty runs here and again for the hook, so it is called twice per item
            // when AfterAuditAction is set.
            AuditLogger.Log(Guid.Parse(userId), userName, special, (short)op,
                            getLoggingProperty(item), ownerSiteUID, ownerSiteName, additionalSiteUIDs, additionalSitesNames);

            if (AfterAuditAction != null)
            {
                AfterAuditAction(GetAuditEventsLog(getLoggingProperty(item), special, (byte)op, Guid.Parse(userId),
                                                   userName, ownerSiteUID, ownerSiteName, additionalSiteUIDs, additionalSitesNames));
            }
        }

        return false;
    }

    public static void PostKeypadEvent(KeypadEventType keypadEventType, AlarmZoneEnums.AlarmZoneActionType alarmZoneAction,
                                       int minutes, int seconds)
    {
    }

    #endregion

    #region Private members

    private static bool DiscardLog(object item, short localOp)
    {
        Type type = item.GetType();

        // Decides by exact runtime type alone.
        return DiscardedTypes.Any(p => p == type);
    }

    private static AuditEventsLog GetAuditEventsLog(string data, string type, byte operationType, Guid userId,
                                                    string userName, Guid ownerSite, string ownerSiteName, string additionalSites = null, string additionalSitesNames = null)
    {
        // Timestamps with local time and copies every audit field onto the event.
        var logEvent = new AuditEventsLog
                       {
                           DateTime = DateTime.Now, Data = data, Type = operationType,
                           ObjectName = type, UserName = userName, UserUID = userId, OwnerSiteUID = ownerSite,
                           OwnerSiteName = ownerSiteName,
                           AdditionalSites = additionalSites,
                           AdditionalSitesNames = additionalSitesNames
                       };

        // Links the event to the owner site; the additional sites are linked below.
        logEvent.AddUID(ownerSite);

        if (!string.IsNullOrEmpty(additionalSites))
        {
            // The string is split on AdditionalSitesSeparatorChar, and the UID strings are added
            // to RelatedUIDs unchanged.
            var sitesList = additionalSites.Split(Constants.MultiSite.AdditionalSitesSeparatorChar);

            logEvent.RelatedUIDs.AddRange(sitesList);
        }

        return logEvent;
    }

    #endregion
}

/// <summary>
/// Writes each audit record as one Fatal-level message to the logger named AuditLogger, with ten
/// tilde-separated fields in the order the appender parameter classes read by index: user UID, user
/// name, object name, operation, data, a new record GUID, owner site UID and name, and additional
/// site UIDs and names.
/// </summary>
public static class AuditLogger
{
    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger("AuditLogger");

    public static void Log(Guid userId, string userName,
        string message, short operationType, string data, Guid ownerSite, string ownerSiteName, string additionalSites = null, string additionalSitesNames = null)
    {
        _logger.FatalFormat("{0}~{1}~{2}~{3}~{4}~{5}~{6}~{7}~{8}~{9}",
                            userId, EscapeField(userName), EscapeField(message), operationType, EscapeField(data), Guid.NewGuid(), ownerSite,
                            EscapeField(ownerSiteName), EscapeField(additionalSites), EscapeField(additionalSitesNames));
    }

    /// <summary>
    /// Escapes % first and then ~, so field text cannot add a separator. For example, a~b% becomes
    /// a%7Eb%25, which Uri.UnescapeDataString turns back into a~b%. Escaping ~ first would leave
    /// its %7E to become %257E. A null value stays null.
    /// </summary>
    private static string EscapeField(string value)
    {
        return value?.Replace("%", "%25").Replace("~", "%7E");
    }
}

public class ChannelInfo
{
    #region Public members

    public string UserName { get; set; }
    public Guid UserUID { get; set; }
    public string WorkstationName { get; set; }

    #endregion

}
