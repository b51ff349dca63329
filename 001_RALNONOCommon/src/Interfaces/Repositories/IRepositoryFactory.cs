/*
 * Groups every repository this layer can open behind a single disposable factory. Each member is a
 * Func delegate rather than a repository, so a caller gets a repository only when it invokes the
 * delegate. Whether two invocations return the same instance is left to the implementation. The
 * repository interfaces defined alongside, such as the biometric views, security groups, sites and
 * weekly programs, are all also IDisposable. A caller therefore has a repository it can dispose
 * after use, separate from disposing the factory itself. Some property names differ from the type
 * they return, so look a repository up by its interface type rather than by property name.
 */
using System;
using RALNONO.Common.Interfaces.Interfaces;
using RALNONO.Common.Interfaces.Repositories.AGs;
using RALNONO.Common.Interfaces.Repositories.Biometrics;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IRepositoryFactory : IDisposable
    {
        /// <summary>
        /// Declared get-only like nearly every member here, so the implementation chooses the
        /// delegate and callers cannot swap it.
        /// </summary>
        Func<IControllersRepository> CreateControllerRepository { get; }
        Func<IControllers_CardsRepository> CreateControllersCardRepository { get; }
        /// <summary>
        /// The property says Networks while the returned type is INetworkAgentRepository.
        /// </summary>
        Func<INetworkAgentRepository> CreateNetworksAgentRepository { get; }
        Func<IDownloadJobViewRepository> CreateDownloadJobViewRepository { get; }
        /// <summary>
        /// Yields the SecurityGroup repository, which adds MAG handling such as ghost copies and
        /// cardholder reassignment.
        /// </summary>
        Func<ISecurityGroupRepository> CreateSecurityGroupRepository { get; }
        Func<ICardholdersRepository> CreateCardholdersRepository { get; }
        Func<IJobRepository> CreateJobRepository { get; }
        /// <summary>
        /// Yields the repository whose paged WhereIn and per-controller cardholder lookups are
        /// declared below.
        /// </summary>
        Func<IViewCardholdersControllersRepository> CreateViewCardholderControllersRepository { get; }
        Func<ICardsRepository> CreateCardRepository { get; }
        Func<IInputRepository> CreateInputRepository { get; }
        Func<IOutputRepository> CreateOutputRepository { get; }
        Func<IReaderRepository> CreateReaderRepository { get; }
        Func<ILocalReflexRepository> CreateLocalReflexRepository { get; }
        Func<IControllers_ReflexesRepository> CreateControllersReflexRepository { get; }
        Func<IDailyProgramRepository> CreateDailyProgramRepository { get; }
        Func<IWeeklyProgramRepository> CreateWeeklyProgramRepository { get; }
        Func<IHolidayRepository> CreateHolidayRepository { get; }
        Func<IControllers_DailyProgramsRepository> CreateControllersDailyProgramRepository { get; }
        Func<IControllers_AccessWeeklyProgramsRepository> CreateControllersAccessWeeklyProgramRepository { get; }
        Func<IControllers_EventWeeklyProgramsRepository> CreateControllersEventWeeklyProgramRepository { get; }
        Func<IControllers_HolidayRepository> CreateControllersHolidayRepository { get; }       
        Func<IAccessGroupUnitRepository> CreateAccessGroupUnitRepository { get; }
        Func<IAccessGroupRepository> CreateAccessGroupRepository { get; }
        /// <summary>
        /// The property name mentions local reflex outputs, but the returned type is the broader
        /// IReflexOutputsRepository.
        /// </summary>
        Func<IReflexOutputsRepository> CreateLocalReflexOutputsRepository { get; }      
        Func<ISiteRepository> CreateSiteRepository { get; }
        Func<INetworksRepository> CreateNetworkRepository { get; }
        Func<IControllers_InputGroupsRepository> CreateControllersInputGroupRepository { get; }
        Func<IViewInputGroupJobRepository> CreateViewInputGroupJobRepository { get; }
        Func<IAlarmStateRepository> CreateAlarmStateRepository { get; }
        Func<IOrganizationRepository> CreateOrganizationRepository { get; }
        Func<IProfileRepository> CreateProfileRepository { get; }
        Func<IUserRepository> CreateUserRepository { get; }
        Func<ISecurityLevelRepository> CreateSecurityLevelRepository { get; }
        Func<ICardholderPersonalDetailRepository> CreateCardholderPersonalDetailRepository { get; }
        Func<ICardholderCustomizedFieldsRepository> CreateCardholderCustomizedFieldsRepository { get; }
        Func<ICardFormatRepository> CreateCardFormatRepository { get; }
        Func<IAccessGroupsSecurityGroupsRelationsRepository> CreateAccessGroupSecurityGroupRepository { get; }
        /// <summary>
        /// The only member that also has a setter, so the journal delegate can be replaced after
        /// the factory is built. Code that saved the old delegate keeps using it.
        /// </summary>
        Func<IJournalRepository> CreateJournalRepository { get; set; }     
        Func<IViewCardholderControllerPersonalWpRepository> CreateViewControllerPersonalWpRepository { get; }
        Func<IViewMissingDpFromMagsRepository> CreateViewMissingDpFromMagsRepository { get; }
        Func<IViewMissingWpFromMagsRepository> CreateViewMissingWpFromMagsRepository { get; }     
        Func<ICardholderTypeRepository> CreateCardholderTypeRepository { get; }
        /// <summary>
        /// Yields the repository that fills controller cards for scheduled readers and audits their
        /// deletion.
        /// </summary>
        Func<IScheduledAdditionalReaderRepository> CreateScheduledAdditionalReaderRepository { get; }
        Func<IScheduledMagRepository> CreateScheduledMagRepository { get; }
        Func<IAlarmZoneRepository> CreateAlarmZoneRepository { get; }
        Func<IGR_ReflexRepository> CreateGR_ReflexRepository { get; }
        Func<IVisitRepository> CreateVisitRepository { get; }
        Func<IVisit_VisitorRepository> CreateVisit_VisitorRepository { get; }
        Func<IAlarmZoneGlobalReflexRelationRepository> CreateAlarmZone_GlobalReflexRepository { get; }
        Func<IGR_ActionGroupRepository> CreateGR_ActionGroupRepository { get; }
        Func<IGR_ActionRepository> CreateGR_ActionRepository { get; }
        /// <summary>
        /// The returned type is the configuration repository IControllerPurposeConfigRepository.
        /// </summary>
        Func<IControllerPurposeConfigRepository> CreateControllerPurposeRepository { get; }
        Func<ILiftNetworkReflexRepository> CreateLiftNetworkReflexRepository { get; }
        Func<ILiftLocalReflexRepository> CreateLiftLocalReflexRepository { get; }
        Func<ILiftLocalReflexes_OutputsRepository> CreateLiftLocalReflexOutputRepository { get; }
        /// <summary>
        /// The returned interface has no Repository suffix, unlike the other members.
        /// </summary>
        Func<IView_LiftNetworkReflexCardholders> CreateView_LiftNetworkReflexCardholders { get; }
        Func<IView_ActiveScenarioReadersRepository> CreateViewActiveScenarioReadersRepository { get; }
        Func<IProfiles_SecurityGroupsRepository> CreateProfiles_SecurityGroupsRepository { get; }
        Func<IProfiles_AccessGroupsRepository> CreateProfiles_AccessGroupsRepository { get; }
        Func<IProfiles_InputGroupsRepository> CreateProfiles_InputGroupsRepository { get; }
        /// <summary>
        /// The property names drop the Dev part that the returned IBioDevFingerprintRepository and
        /// IBioDevFaceRepository types carry.
        /// </summary>
        Func<IBioDevFingerprintRepository> CreateBioFingerprintRepository { get; }
        Func<IBioDevFaceRepository> CreateBioFaceRepository { get; }
        Func<IBioDevCardholderRepository> CreateBioCardholderRepository { get; }
        Func<IProcessRepository> CreateProcessRepository { get;  }
        Func<IBioDevReaderRepository> CreateBioDevReaderRepository { get; }
        /// <summary>
        /// Both biometric view delegates return the view repositories declared in the Biometrics
        /// namespace.
        /// </summary>
        Func<IViewBioInfoFromCardsRepository> CreateBioViewInfoFromCardsRepository { get; }
        Func<IViewBioDownloadCardholdersToReadersRepository> CreateBioViewForDownloadCardholdersToReadersRepository { get; }
        /// <summary>
        /// Yields the filtered cardholder/controller view, which is separate from the unfiltered
        /// view on CreateViewCardholderControllersRepository.
        /// </summary>
        Func<IView_FilteredCardholderControllerRepository> CreateViewFilteredCardholderControllerRepository { get; }
        Func<IVideoConfigurationRepository> CreateVideoConfigurationRepository { get; }
        Func<ICardholderGridRepository> CreateCardholderGridRepository { get; }
        Func<IAreaRepository> CreateAreaRepository { get; }
        Func<IGridReportTemplateRepository> CreateGridReportTemplateRepository { get; }
        Func<IReaderFunctionRepository> CreateReaderFunctionRepository { get; }
        Func<IView_SiteAssets_OwnedByAndSharedsRepository> CreateView_SiteAssets_OwnedByAndSharedsRepository { get; }
        Func<IView_CardControllerMessageRepository> CreateView_CardControllerMessageRepository { get; }
        Func<IUsers_PasswordsRepository> CreateUsers_PasswordsRepository { get; }
    }
}
