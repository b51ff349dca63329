/*
 * Holds constructors for repositories: each property keeps a delegate that creates a fresh
 * repository instance every time it is invoked, so callers get separate objects and manage their
 * lifetime themselves. Property initializers build the delegates once per factory, and every
 * property except CreateJournalRepository is read-only. The factory keeps no reference to what it
 * creates, so its Dispose has nothing to release. A repository shown here that derives from
 * RepositoryBase without a constructor opens a new context each time it is made this way.
 */
using System;
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Biometrics;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// Hands out a new repository of the main (or journal) database per call; each repository owns
    /// its own context and is disposed by the caller.
    /// </summary>
    public class RepositoryFactory : IRepositoryFactory
    {
        /// <summary>
        /// Invoke the delegate anew for each unit of work. A single repository shared across
        /// threads would share one context, and Entity Framework contexts are not thread-safe.
        /// </summary>
        public Func<IControllersRepository> CreateControllerRepository { get; } = () => new ControllersRepository();
        public Func<IControllers_CardsRepository> CreateControllersCardRepository { get; } = () => new Controllers_CardsRepository();
        public Func<INetworkAgentRepository> CreateNetworksAgentRepository { get; } = () => new NetworkAgentRepository();
        public Func<IDownloadJobViewRepository> CreateDownloadJobViewRepository { get; } = () => new DownloadJobViewRepository();
        /// <summary>
        /// Builds a SecurityGroupRepository with a new context. Its raw SQL takes effect at once,
        /// and its adds are saved within the same call, so nothing is left pending at Dispose.
        /// </summary>
        public Func<ISecurityGroupRepository> CreateSecurityGroupRepository { get; } = () => new SecurityGroupRepository();
        /// <summary>
        /// ScheduledAdditionalReaderRepository creates its own CardholdersRepository directly, so
        /// that path does not go through this delegate.
        /// </summary>
        public Func<ICardholdersRepository> CreateCardholdersRepository { get; } = () => new CardholdersRepository();
        public Func<IJobRepository> CreateJobRepository { get; } = () => new JobRepository();
        /// <summary>
        /// WhereIn on the built repository orders by UID, so pages stay consistent even when each
        /// page comes from a new instance.
        /// </summary>
        public Func<IViewCardholdersControllersRepository> CreateViewCardholderControllersRepository { get; } = () => new ViewCardholdersControllersRepository();
        public Func<ICardsRepository> CreateCardRepository { get; } = () => new CardsRepository();
        public Func<IInputRepository> CreateInputRepository { get; } = () => new InputRepository();
        public Func<IOutputRepository> CreateOutputRepository { get; } = () => new OutputRepository();
        /// <summary>
        /// The built repository has only the base members. Its Query results are untracked, so
        /// changes must go back through UpdateAll.
        /// </summary>
        public Func<IReaderRepository> CreateReaderRepository { get; } = () => new ReaderRepository();
        public Func<ILocalReflexRepository> CreateLocalReflexRepository { get; } = () => new LocalReflexRepository();
        public Func<IControllers_ReflexesRepository> CreateControllersReflexRepository { get; } = () => new Controllers_ReflexesRepository();
        public Func<IDailyProgramRepository> CreateDailyProgramRepository { get; } = () => new DailyProgramRepository();
        /// <summary>
        /// GetWeeklyProgram on the built repository returns null for an unknown UID rather than
        /// throwing.
        /// </summary>
        public Func<IWeeklyProgramRepository> CreateWeeklyProgramRepository { get; } = () => new WeeklyProgramRepository();
        public Func<IHolidayRepository> CreateHolidayRepository { get; } = () => new HolidayRepository();
        public Func<IControllers_DailyProgramsRepository> CreateControllersDailyProgramRepository { get; } = () => new Controllers_DailyProgramsRepository();
        public Func<IControllers_AccessWeeklyProgramsRepository> CreateControllersAccessWeeklyProgramRepository { get; } = () => new Controllers_AccessWeeklyProgramsRepository();
        public Func<IControllers_EventWeeklyProgramsRepository> CreateControllersEventWeeklyProgramRepository { get; } = () => new Controllers_EventWeeklyProgramsRepository();
        public Func<IControllers_HolidayRepository> CreateControllersHolidayRepository { get; } = () => new Controllers_HolidayRepository();
        public Func<IAccessGroupUnitRepository> CreateAccessGroupUnitRepository { get; } = () => new AccessGroupUnitRepository();
        public Func<IAccessGroupRepository> CreateAccessGroupRepository { get; } = () => new AccessGroupRepository();
        /// <summary>
        /// The property name speaks of local reflex outputs, while the built class stores
        /// LocalReflexes_Outputs rows through RepositoryBase.
        /// </summary>
        public Func<IReflexOutputsRepository> CreateLocalReflexOutputsRepository { get; } = () => new ReflexOutputsRepository();
        /// <summary>
        /// UpdateSiteName on the built repository writes through raw SQL at once, with no
        /// SaveChanges needed.
        /// </summary>
        public Func<ISiteRepository> CreateSiteRepository { get; } = () => new SiteRepository();
        public Func<INetworksRepository> CreateNetworkRepository { get; } = () => new NetworksRepository();
        public Func<IControllers_InputGroupsRepository> CreateControllersInputGroupRepository { get; } = () => new Controllers_InputGroupsRepository();
        public Func<IViewInputGroupJobRepository> CreateViewInputGroupJobRepository { get; } = () => new ViewInputGroupJobRepository();
        public Func<IAlarmStateRepository> CreateAlarmStateRepository { get; } = () => new AlarmStateRepository();
        public Func<IOrganizationRepository> CreateOrganizationRepository { get; } = () => new OrganizationRepository();
        public Func<IProfileRepository> CreateProfileRepository { get; } = () => new ProfileRepository();
        public Func<IUserRepository> CreateUserRepository { get; } = () => new UserRepository();
        public Func<ISecurityLevelRepository> CreateSecurityLevelRepository { get; } = () => new SecurityLevelRepository();
        public Func<ICardholderPersonalDetailRepository> CreateCardholderPersonalDetailRepository { get; } = () => new CardholderPersonalDetailRepository();
        public Func<ICardholderCustomizedFieldsRepository> CreateCardholderCustomizedFieldsRepository { get; } = () => new CardholderCustomizedFieldsRepository();
        public Func<ICardFormatRepository> CreateCardFormatRepository { get; } = () => new CardFormatRepository();
        public Func<IAccessGroupsSecurityGroupsRelationsRepository> CreateAccessGroupSecurityGroupRepository { get; } = () => new AccessGroupSecurityGroupRelationRepository();
        /// <summary>
        /// This is the only delegate with a setter, so a host or test can swap the journal
        /// repository. A replacement is used by every later call on this factory instance.
        /// </summary>
        public Func<IJournalRepository> CreateJournalRepository { get; set; } = () => new JournalRepository();
        public Func<IViewCardholderControllerPersonalWpRepository> CreateViewControllerPersonalWpRepository { get; } = () => new ViewCardholderControllerPersonalWpRepository();
        public Func<IViewMissingDpFromMagsRepository> CreateViewMissingDpFromMagsRepository { get; } = () => new ViewMissingDpFromMagsRepository();
        public Func<IViewMissingWpFromMagsRepository> CreateViewMissingWpFromMagsRepository { get; } = () => new ViewMissingWpFromMagsRepository();
        public Func<ICardholderTypeRepository> CreateCardholderTypeRepository { get; } = () => new CardholderTypeRepository();
        /// <summary>
        /// The built repository's FillControllerCardsForScheduledReaders creates and disposes a
        /// CardholdersRepository on each call.
        /// </summary>
        public Func<IScheduledAdditionalReaderRepository> CreateScheduledAdditionalReaderRepository { get; } = () => new ScheduledAdditionalReaderRepository();
        public Func<IScheduledMagRepository> CreateScheduledMagRepository { get; } = () => new ScheduledMagRepository();
        public Func<IAlarmZoneRepository> CreateAlarmZoneRepository { get; } = () => new AlarmZoneRepository();
        public Func<IGR_ReflexRepository> CreateGR_ReflexRepository { get; } = () => new GR_ReflexRepository();
        public Func<IVisitRepository> CreateVisitRepository { get; } = () => new VisitRepository();
        public Func<IVisit_VisitorRepository> CreateVisit_VisitorRepository { get; } = () => new Visit_VisitorRepository();
        public Func<IAlarmZoneGlobalReflexRelationRepository> CreateAlarmZone_GlobalReflexRepository { get; } = () => new AlarmZoneGlobalReflexRelationRepository();
        public Func<IGR_ActionGroupRepository> CreateGR_ActionGroupRepository { get; } = () => new GR_ActionGroupRepository();
        public Func<IGR_ActionRepository> CreateGR_ActionRepository { get; } = () => new GR_ActionRepository();
        public Func<IControllerPurposeConfigRepository> CreateControllerPurposeRepository { get; } = () => new ControllerPurposeConfigRepository();
        public Func<ILiftNetworkReflexRepository> CreateLiftNetworkReflexRepository { get; } = () => new LiftNetworkReflexRepository();
        public Func<ILiftLocalReflexRepository> CreateLiftLocalReflexRepository { get; } = () => new LiftLocalReflexRepository();
        public Func<ILiftLocalReflexes_OutputsRepository> CreateLiftLocalReflexOutputRepository { get; } = () => new LiftLocalReflexes_OutputsRepository();
        /// <summary>
        /// Callers ask for IView_LiftNetworkReflexCardholders, whose name has no Repository suffix,
        /// and get View_LiftNetworkReflexCardholdersRepository.
        /// </summary>
        public Func<IView_LiftNetworkReflexCardholders> CreateView_LiftNetworkReflexCardholders { get; } = () => new View_LiftNetworkReflexCardholdersRepository();
        public Func<IView_ActiveScenarioReadersRepository> CreateViewActiveScenarioReadersRepository { get; } = () => new View_ActiveScenarioReadersRepository();
        public Func<IProfiles_SecurityGroupsRepository> CreateProfiles_SecurityGroupsRepository { get; } = () => new Profiles_SecurityGroupsRepository();
        public Func<IProfiles_AccessGroupsRepository> CreateProfiles_AccessGroupsRepository { get; } = () => new Profiles_AccessGroupsRepository();
        public Func<IProfiles_InputGroupsRepository> CreateProfiles_InputGroupsRepository { get; } = () => new Profiles_InputGroupsRepository();
        /// <summary>
        /// The biometric repositories start here. The two view repositories at the end of this
        /// group give the per-cardholder reader changes and the per-controller download rows.
        /// </summary>
        public Func<IBioDevFingerprintRepository> CreateBioFingerprintRepository { get; } = () => new BioDevFingerprintRepository();
        public Func<IBioDevFaceRepository> CreateBioFaceRepository { get; } = () => new BioDevFaceRepository();
        public Func<IBioDevCardholderRepository> CreateBioCardholderRepository { get; } = () => new BioDevCardholderRepository();
        public Func<IProcessRepository> CreateProcessRepository { get; } = () => new ProcessRepository();
        public Func<IBioDevReaderRepository> CreateBioDevReaderRepository { get; } = () => new BioDevReaderRepository();
        /// <summary>
        /// Each call gives a new ViewBioInfoFromCardsRepository, and its GetBioInfoForCardholder
        /// reads the view and the access-group tables through that one context.
        /// </summary>
        public Func<IViewBioInfoFromCardsRepository> CreateBioViewInfoFromCardsRepository { get; } = () => new ViewBioInfoFromCardsRepository();
        public Func<IViewBioDownloadCardholdersToReadersRepository> CreateBioViewForDownloadCardholdersToReadersRepository { get; } = () => new ViewBioDownloadCardholdersToReadersRepository();
        /// <summary>
        /// The built repository's weekly-program map leaves out controllers that have no
        /// weekly-program rows.
        /// </summary>
        public Func<IView_FilteredCardholderControllerRepository> CreateViewFilteredCardholderControllerRepository { get; } = () => new View_FilteredCardholderControllerRepository();
        public Func<IVideoConfigurationRepository> CreateVideoConfigurationRepository { get; } = () => new VideoConfigurationRepository();
        public Func<ICardholderGridRepository> CreateCardholderGridRepository { get; } = () => new CardholderGridRepository();
        public Func<IAreaRepository> CreateAreaRepository { get; } = () => new AreaRepository();
        public Func<IGridReportTemplateRepository> CreateGridReportTemplateRepository { get; } = () => new GridReportTemplateRepository();
        public Func<IReaderFunctionRepository> CreateReaderFunctionRepository { get; } = () => new ReaderFunctionRepository();
        public Func<IView_SiteAssets_OwnedByAndSharedsRepository> CreateView_SiteAssets_OwnedByAndSharedsRepository { get; } = () => new View_SiteAssets_OwnedByAndSharedsRepository();
        /// <summary>
        /// SecurityGroupRepository.FillMessageTableForMag also reads View_CardControllerMessage
        /// rows, through its own context and not through this repository.
        /// </summary>
        public Func<IView_CardControllerMessageRepository> CreateView_CardControllerMessageRepository { get; } = () => new View_CardControllerMessageRepository();
        /// <summary>
        /// The built repository has only the base members, so these rows are read untracked through
        /// Query like any other entity.
        /// </summary>
        public Func<IUsers_PasswordsRepository> CreateUsers_PasswordsRepository { get; } = () => new Users_PasswordsRepository();

        /// <summary>
        /// Builds the generic RepositoryBase for CustomizedField directly, so callers get exactly
        /// the base Query, InsertAll, UpdateAll and DeleteAll, with GetName's default naming.
        /// </summary>
        public Func<IRepository<CustomizedField>> CreateCustomizedFieldsRepository { get; } = () => new RepositoryBase<CustomizedField>();

        public Func<IProfile_ScreenAuthorizationRepository> CreateProfile_ScreenAuthorizationRepository { get; } = () => new Profile_ScreenAuthorizationRepository();

        /// <summary>
        /// Empty because the delegates hold no context. Disposing the factory leaves each
        /// repository it built open until that repository's own Dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
