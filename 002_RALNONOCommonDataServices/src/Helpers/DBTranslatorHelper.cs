/*
 * Renames a fixed set of seeded database rows into the display language the caller chooses.
 * TranslateDBStrings runs one step per entity type in a set order: security groups, access groups,
 * weekly programs, daily programs, cardholder types, then areas. Each step finds rows by fixed
 * GUIDs, replaces their name with text from a per-culture string table, marks them modified and
 * passes them to that repository's UpdateAll. All steps share static repository fields built from
 * one factory, and after the six steps these are disposed and replaced. The language must exactly
 * match a culture key in the table, or any step that finds a row throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using RALNONO.Common.Collective.Extention;

namespace RALNONO.Common.Data.Services.Helpers
{
    /// <summary>
    /// Holds no instance state. Every member is static, so all callers share the same repositories
    /// and translation table for the life of the process.
    /// </summary>
    public static class DBTranslatorHelper
    {
        /// <summary>
        /// Used only by the catch block in TranslateAreas. The other steps do not log their
        /// failures.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DBTranslatorHelper));

        #region systemValues

        /// <summary>
        /// Keys into each inner translation table. The Mag, Ag, Wp and Dp pairs are read by the
        /// security group, access group, weekly program and daily program steps respectively.
        /// </summary>
        private const string MagAlways = "MagAlways";
        private const string MagNever = "MagNever";
        private const string AgAlways = "AgAlways";
        private const string AgNever = "AgNever";
        private const string WpAlways = "WpAlways";
        private const string WpNever = "WpNever";
        private const string WpPersonal = "WpPersonal";
        private const string DpAlways = "DpAlways";
        private const string DpNever = "DpNever";
        /// <summary>
        /// Visitor and Employee are read only by the cardholder type step. Unlocated and OutOfSite
        /// are read only by the area step.
        /// </summary>
        private const string Visitor = "Visitor";
        private const string Employee = "Employee";
        private const string Unlocated = "Unlocated";
        private const string OutOfSite = "OutOfSite";

        /// <summary>
        /// Every step except the area step looks rows up by these two GUIDs. Rows with ConstGuid1
        /// receive the "Always" text (Employee for cardholder types), and rows with ConstGuid2
        /// receive the "Never" text (Visitor for cardholder types).
        /// </summary>
        private static readonly Guid ConstGuid1 = new Guid("11111111-1111-1111-1111-111111111111");
        private static readonly Guid ConstGuid2 = new Guid("22222222-2222-2222-2222-222222222222");
        /// <summary>
        /// Taken from the Area entity rather than defined here, so the area step matches whatever
        /// UIDs Area exposes.
        /// </summary>
        private static readonly Guid OutOfSiteAreaUID = Area.OutOfSiteUID;
        private static readonly Guid NotLocatedAreaUID = Area.UnlocatedUID;

        /// <summary>
        /// The outer key is a culture name, with 14 cultures, and each inner table carries the same
        /// 13 keys. Lookups use the default ordinal, case-sensitive comparer with no fallback. A
        /// language such as "en-us" or "de-DE" therefore raises KeyNotFoundException as soon as a
        /// step finds a row to rename. Some cultures reuse English text for some keys; ko-KR, for
        /// example, is English except for the two area names.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> _systemValuesTranslation = new Dictionary<string, Dictionary<string, string>>()
        {
            {
                "en-US",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Anytime Anywhere"},
                    {MagNever, "No Access"},
                    {AgAlways, "Anytime Anywhere"},
                    {AgNever, "No Access"},
                    {WpAlways, "WP Always"},
                    {WpNever, "WP Never"},
                    {DpAlways, "Always"},
                    {DpNever, "Never"},
                    {WpPersonal, "WP Personal"},
                    {Visitor, "Visitor"},
                    {Employee, "Employee"},
                    {Unlocated, "Not located"},
                    {OutOfSite,"Offsite"}
                    
                }
            },
            {
                "en-GB",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Anytime Anywhere"},
                    {MagNever, "No Access"},
                    {AgAlways, "Anytime Anywhere"},
                    {AgNever, "No Access"},
                    {WpAlways, "WP Always"},
                    {WpNever, "WP Never"},
                    {DpAlways, "Always"},
                    {DpNever, "Never"},
                    {WpPersonal, "WP Personal"},
                    {Visitor, "Visitor"},
                    {Employee, "Employee"},
                    {Unlocated, "Not located"},
                    {OutOfSite,"Offsite"}
                    
                }
            },{
                "fr-BE",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Partout toujours"},
                    {MagNever, "Jamais - Nulle part"},
                    {AgAlways, "Partout toujours"},
                    {AgNever, "Jamais - Nulle part"},
                    {WpAlways, "PH Toujours"},
                    {WpNever, "PH Jamais"},
                    {DpAlways, "Toujours"},
                    {DpNever, "Jamais"},
                    {WpPersonal, "PH Personel"},
                    {Visitor, "Visiteur"},
                    {Employee, "Employé"},
                    {Unlocated, "Non localisé"},
                    {OutOfSite,"Hors du site"}
                    
                }
            },
            {
                "fr-FR",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Partout toujours"},
                    {MagNever, "Jamais - Nulle part"},
                    {AgAlways, "Partout toujours"},
                    {AgNever, "Jamais - Nulle part"},
                    {WpAlways, "PH Toujours"},
                    {WpNever, "PH Jamais"},
                    {DpAlways, "Toujours"},
                    {DpNever, "Jamais"},
                    {WpPersonal, "PH Personel"},
                    {Visitor, "Visiteur"},
                    {Employee, "Employé"},
                    {Unlocated, "Non localisé"},
                    {OutOfSite,"Hors du site"}
                    
                }
            },{
                "he-IL",
                new Dictionary<string, string>()
                {
                    {MagAlways, "כל קבוצה בכל זמן ובכל מקום"},
                    {MagNever, "אין קבוצה - אף פעם/שום מקום"},
                    {AgAlways, "כל זמן כל מקום"},
                    {AgNever, "אף פעם ושום מקום"},
                    {WpAlways, "WP Always"},
                    {WpNever, "WP Never"},
                    {DpAlways, "תמיד"},
                    {DpNever, "אף פעם"},
                    {WpPersonal, "WP Personal"},
                    {Visitor, "אורח"},
                    {Employee, "עובד"},
                    {Unlocated, "לא ממוקם"},
                    {OutOfSite,"מחוץ לאתר"}
                    
                }
            },{
                "zh-CN",
                new Dictionary<string, string>()
                {
                    {MagAlways, "随时随地"},
                    {MagNever, "无访问权限"},
                    {AgAlways, "随时随地"},
                    {AgNever, "无访问权限"},
                    {WpAlways, "WP Always"},
                    {WpNever, "WP Never"},
                    {DpAlways, "总是"},
                    {DpNever, "决不"},
                    {WpPersonal, "WP Personal"},
                    {Visitor, "游客"},
                    {Employee, "雇员"},
                    {Unlocated, "未找到"},
                    {OutOfSite,"离开现场"}
                    
                }
            },{
                "es-ES",
                new Dictionary<string, string>()
                {
                    {MagAlways, "En cualquier momento, en cualquier lugar"},
                    {MagNever, "Sin acceso"},
                    {AgAlways, "En cualquier momento, en cualquier lugar"},
                    {AgNever, "Sin acceso"},
                    {WpAlways, "Programa Semanal Siempre"},
                    {WpNever, "Programa Semanal Nunca"},
                    {DpAlways, "Siempre"},
                    {DpNever, "Nunca"},
                    {WpPersonal, "Programa Semanal Personal"},
                    {Visitor, "Visitante"},
                    {Employee, "Empleado"},
                    {Unlocated, "No localizado"},
                    {OutOfSite,"Fuera del sitio"}
                    
                }
            },{
                "it-IT",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Sempre e dovunque"},
                    {MagNever, "Nessun accesso"},
                    {AgAlways, "Sempre e dovunque"},
                    {AgNever, "Nessun accesso"},
                    {WpAlways, "Programma settimanale Sempre"},
                    {WpNever, "Programma settimanale Mai"},
                    {DpAlways, "Sempre"},
                    {DpNever, "Mai"},
                    {WpPersonal, "Programma settimanale Personale"},
                    {Visitor, "Visitatore"},
                    {Employee, "Dipendente"},
                    {Unlocated, "Non localizzato"},
                    {OutOfSite,"Fuori dal sito"}
                    
                }
            },{
                "fi-FI",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Milloin vain missä vain"},
                    {MagNever, "Ei pääsyä"},
                    {AgAlways, "Milloin vain missä vain"},
                    {AgNever, "Ei pääsyä"},
                    {WpAlways, "Viikko-ohjelma Aina"},
                    {WpNever, "Viikko-ohjelma Koskaan"},
                    {DpAlways, "Aina"},
                    {DpNever, "Koskaan"},
                    {WpPersonal, "Viikko-ohjelma Personal"},
                    {Visitor, "Vierailija"},
                    {Employee, "Työntekijä"},
                    {Unlocated, "Ei löydy"},
                    {OutOfSite,"Paikan päällä"}
                    
                }
            },{
                "pt-PT",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Qualquer hora qualquer lugar"},
                    {MagNever, "Sem acesso"},
                    {AgAlways, "Qualquer hora qualquer lugar"},
                    {AgNever, "Sem acesso"},
                    {WpAlways, "Programa Semanal Sempre"},
                    {WpNever, "Programa Semanal Nunca"},
                    {DpAlways, "Sempre"},
                    {DpNever, "Nunca"},
                    {WpPersonal, "Programa Semanal Pessoal"},
                    {Visitor, "Visitante"},
                    {Employee, "Empregado"},
                    {Unlocated, "Não localizado"},
                    {OutOfSite,"Fora do site"}
                    
                }
            },{
                "ca-ES",
                new Dictionary<string, string>()
                {
                    {MagAlways, "En qualsevol lloc en qualsevol moment"},
                    {MagNever, "Sense accés"},
                    {AgAlways, "En qualsevol lloc en qualsevol moment"},
                    {AgNever, "Sense accés" },
                    {WpAlways, "PS sempre" },
                    {WpNever, "PS Mai" },
                    {DpAlways, "Sempre" },
                    {DpNever, "Mai" },
                    {WpPersonal, "PS Personal" },
                    {Visitor, "Visitant"},
                    {Employee, "Empleat"},
                    {Unlocated, "No ubicat"},
                    {OutOfSite,"Fora del lloc"}

                }
            },{
                "pl-PL",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Kiedykolwiek Gdziekolwiek"},
                    {MagNever, "Brak dostępu"},
                    {AgAlways, "Kiedykolwiek Gdziekolwiek"},
                    {AgNever, "Brak dostępu"},
                    {WpAlways, "PT zawsze"},
                    {WpNever, "PT nigdy"},
                    {DpAlways, "Zawsze"},
                    {DpNever, "Nigdy"},
                    {WpPersonal, "PT osobisty"},
                    {Visitor, "Gość"},
                    {Employee, "Zatrudniony"},
                    {Unlocated, "Nie znajduje się"},
                    {OutOfSite,"Poza miejscem"}
                    
                }
            },{
                "ko-KR",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Anytime Anywhere"},
                    {MagNever, "No Access"},
                    {AgAlways, "Anytime Anywhere"},
                    {AgNever, "No Access"},
                    {WpAlways, "WP Always"},
                    {WpNever, "WP Never"},
                    {DpAlways, "Always"},
                    {DpNever, "Never"},
                    {WpPersonal, "WP Personal"},
                    {Visitor, "Visitor"},
                    {Employee, "Employee"},
                    {Unlocated, "찾지 못함"},
                    {OutOfSite,"사이트 외부"}
                    
                }
            },{
                "nl-NL",
                new Dictionary<string, string>()
                {
                    {MagAlways, "Altijd en overal"},
                    {MagNever, "Geen toegang"},
                    {AgAlways, "Altijd en overal"},
                    {AgNever, "Geen toegang"},
                    {WpAlways, "WP Altijd"},
                    {WpNever, "WP nooit"},
                    {DpAlways, "Altijd en overal"},
                    {DpNever, "Geen toegang"},
                    {WpPersonal, "WP Persoonlijke"},
                    {Visitor, "Bezoeker"},
                    {Employee, "Werknemer"},
                    {Unlocated, "Niet gelegen"},
                    {OutOfSite,"Offsite"}
                    
                }
            },
            
        };


        #endregion

        /// <summary>
        /// Shared by every method in this class. All repositories come from this one factory, and
        /// the factory is disposed last in DisposeRepositories, which then creates a fresh set.
        /// </summary>
        private static IRepositoryFactory _repositoryFactory = new RALNONO.Common.Dal.RepositoryFactory();
        /// <summary>
        /// Created during type initialization from the factory above, then replaced in
        /// DisposeRepositories after every full TranslateDBStrings run.
        /// </summary>
        private static ISecurityGroupRepository _securityGroupRepository = _repositoryFactory.CreateSecurityGroupRepository();
        private static IAccessGroupRepository _accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository();
        private static IWeeklyProgramRepository _weeklyProgramRepository = _repositoryFactory.CreateWeeklyProgramRepository();
        private static IDailyProgramRepository _dailyProgramRepository = _repositoryFactory.CreateDailyProgramRepository();
        private static ICardholderTypeRepository _cardholderTypeRepository = _repositoryFactory.CreateCardholderTypeRepository();
        private static IAreaRepository _areaRepository = _repositoryFactory.CreateAreaRepository();

        /// <summary>
        /// Translates the default system values stored in the database
        /// </summary>
        /// <param name="language"></param>
        public static void TranslateDBStrings(string language)
        {
            // Each step calls its own UpdateAll, so the six updates are separate calls. If a step
            // throws, the earlier steps have already called UpdateAll, and the later steps and the
            // disposal below do not run.
            TranslateSecurityGroup(language);
            TranslateAccessGroup(language);
            TranslateWeeklyProgram(language);
            TranslateDailyProgram(language);
            TranslateCardholderTypes(language);
            TranslateAreas(language);
            // Runs only when every translation step has completed. The repositories are static
            // fields; they are disposed at the end of each call and then created afresh.
            DisposeRepositories();
        }

        /// <summary>
        /// Disposes the six repositories first and the factory that created them last. It then
        /// rebuilds the whole set from a new factory.
        /// </summary>
        private static void DisposeRepositories()
        {
            _securityGroupRepository.Dispose();
            _accessGroupRepository.Dispose();
            _weeklyProgramRepository.Dispose();
            _dailyProgramRepository.Dispose();
            _cardholderTypeRepository.Dispose();
            _areaRepository.Dispose();
            _repositoryFactory.Dispose();

            // Rebuilding here keeps the static fields from pointing at disposed objects between
            // calls. A later TranslateDBStrings or TranslateAreas call uses these new instances.
            _repositoryFactory = new RALNONO.Common.Dal.RepositoryFactory();
            _securityGroupRepository = _repositoryFactory.CreateSecurityGroupRepository();
            _accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository();
            _weeklyProgramRepository = _repositoryFactory.CreateWeeklyProgramRepository();
            _dailyProgramRepository = _repositoryFactory.CreateDailyProgramRepository();
            _cardholderTypeRepository = _repositoryFactory.CreateCardholderTypeRepository();
            _areaRepository = _repositoryFactory.CreateAreaRepository();
        }


        private static void TranslateDailyProgram(string language)
        {

            // Rows carrying ConstGuid1. The culture lookup sits inside the Any() guard, so an
            // unsupported language only throws here when a matching row exists.
            var disableAll = _dailyProgramRepository.Query(q => q.UID == ConstGuid1);

            if (disableAll.ToList().Any())
            {
                disableAll.ForEach(a =>
                {
                    // For "fr-FR" the ConstGuid1 daily program becomes "Toujours". MarkAsModified
                    // flags the entity so the UpdateAll below treats it as changed.
                    a.Name = _systemValuesTranslation[language][DpAlways];
                    a.MarkAsModified();
                });
            }
            // Rows carrying ConstGuid2 get the DpNever text. For "en-US" that is "Never", and for
            // "nl-NL" it is "Geen toegang".
            var enableAll = _dailyProgramRepository.Query(q => q.UID == ConstGuid2);

            if (enableAll.ToList().Any())
            {
                enableAll.ForEach(n =>
                {
                    n.Name = _systemValuesTranslation[language][DpNever];
                    n.MarkAsModified();
                });
            }

            // Both result sets go into one list, so the repository gets a single UpdateAll call.
            // When neither query matched, UpdateAll receives an empty list.
            var groups = new List<DailyProgram>();
            groups.AddRange(disableAll);
            groups.AddRange(enableAll);

            _dailyProgramRepository.UpdateAll(groups);
        }

        private static void TranslateWeeklyProgram(string language)
        {
            // Same pattern as the daily program step, but with the Wp keys. For "es-ES" the
            // ConstGuid1 row becomes "Programa Semanal Siempre" and the ConstGuid2 row becomes
            // "Programa Semanal Nunca".
            var disableAll = _weeklyProgramRepository.Query(q => q.UID == ConstGuid1);

            if (disableAll.ToList().Any())
            {
                disableAll.ForEach(a =>
                {
                    a.Name = _systemValuesTranslation[language][WpAlways];
                    a.MarkAsModified();
                });
            }
            var enableAll = _weeklyProgramRepository.Query(q => q.UID == ConstGuid2);

            if (enableAll.ToList().Any())
            {
                enableAll.ForEach(n =>
                {
                    n.Name = _systemValuesTranslation[language][WpNever];
                    n.MarkAsModified();
                });
            }

            // Combines the renamed rows from both GUID queries for a single UpdateAll call, which
            // gets an empty list when nothing matched.
            var groups = new List<WeeklyProgram>();
            groups.AddRange(disableAll);
            groups.AddRange(enableAll);

            _weeklyProgramRepository.UpdateAll(groups);
        }

        private static void TranslateAccessGroup(string language)
        {
            // Uses the Ag keys. For "it-IT" the ConstGuid1 access group becomes "Sempre e
            // dovunque" and the ConstGuid2 one becomes "Nessun accesso".
            var disableAll = _accessGroupRepository.Query(q => q.UID == ConstGuid1);

            if (disableAll.ToList().Any())
            {
                disableAll.ForEach(a =>
                {
                    a.Name = _systemValuesTranslation[language][AgAlways];
                    a.MarkAsModified();
                });
            }
            var enableAll = _accessGroupRepository.Query(q => q.UID == ConstGuid2);

            if (enableAll.ToList().Any())
            {
                enableAll.ForEach(n =>
                {
                    n.Name = _systemValuesTranslation[language][AgNever];
                    n.MarkAsModified();
                });
            }

            // Same single UpdateAll as the other steps. An empty list is passed when neither fixed
            // GUID exists.
            var groups = new List<AccessGroup>();
            groups.AddRange(disableAll);
            groups.AddRange(enableAll);

            _accessGroupRepository.UpdateAll(groups);
        }

        private static void TranslateSecurityGroup(string language)
        {
            // Uses the Mag keys. Only "he-IL" has different Mag and Ag text, so only in that
            // culture do security groups and access groups end up with different names.
            var disableAll = _securityGroupRepository.Query(q => q.UID == ConstGuid1);

            if (disableAll.ToList().Any())
            {
                disableAll.ForEach(a =>
                {
                    // For "he-IL" this writes the Mag text, which differs from the Ag text given
                    // to the access group with the same GUID.
                    a.Name = _systemValuesTranslation[language][MagAlways];
                    a.MarkAsModified();
                });
            }

            var enableAll = _securityGroupRepository.Query(q => q.UID == ConstGuid2);

            if (enableAll.ToList().Any())
            {
                enableAll.ForEach(n =>
                {
                    n.Name = _systemValuesTranslation[language][MagNever];
                    n.MarkAsModified();
                });
            }

            // Combines both queries' rows into one UpdateAll call, just as the other group steps
            // do.
            var groups = new List<SecurityGroup>();
            groups.AddRange(disableAll);
            groups.AddRange(enableAll);

            _securityGroupRepository.UpdateAll(groups);
        }

        private static void TranslateCardholderTypes(string language)
        {
            // The ConstGuid1 row receives the Employee text and the ConstGuid2 row the Visitor
            // text, whatever the local variable names. Unlike the other steps, this step writes
            // TypeName, not Name.
            var visitor = _cardholderTypeRepository.Query(q => q.UID == ConstGuid1);
            if (visitor.ToList().Any())
            {
                visitor.ForEach(e =>
                {
                    // For "pl-PL" the ConstGuid1 cardholder type becomes "Zatrudniony", and the
                    // ConstGuid2 one below becomes "Gość".
                    e.TypeName = _systemValuesTranslation[language][Employee];
                    e.MarkAsModified();

                });
            }
            var employee = _cardholderTypeRepository.Query(q => q.UID == ConstGuid2);
            if (employee.ToList().Any())
            {
                employee.ForEach(v =>
                {
                    v.TypeName = _systemValuesTranslation[language][Visitor];
                    v.MarkAsModified();
                });
            }

            // Sends both cardholder type rows in one UpdateAll. The list is empty when neither
            // GUID was found.
            var current = new List<CardholderType>();
            current.AddRange(visitor);
            current.AddRange(employee);

            _cardholderTypeRepository.UpdateAll(current);
        }

        /// <summary>
        /// Public, so it can also be called on its own. In that case the repositories are not
        /// disposed or rebuilt afterwards. Unlike the other steps, it takes only the first row per
        /// UID via FirstOrDefault.
        /// </summary>
        public static void TranslateAreas(string language)
        {
            try
            {
                // The is object check skips the rename when no row has this UID, so no culture
                // lookup happens for a missing area.
                var notLocatedArea = _areaRepository.Query(q => q.UID == NotLocatedAreaUID).FirstOrDefault();
                if (notLocatedArea is object)
                {
                    // Name and Path both get the same text. For "fr-BE" both become "Non
                    // localisé".
                    notLocatedArea.Name = _systemValuesTranslation[language][Unlocated];
                    notLocatedArea.Path = _systemValuesTranslation[language][Unlocated];
                    notLocatedArea.MarkAsModified();
                }

                var outofSiteArea = _areaRepository.Query(q => q.UID == OutOfSiteAreaUID).FirstOrDefault();
                if (outofSiteArea is object)
                {
                    // For "fi-FI" both Name and Path become "Paikan päällä". For "nl-NL" they
                    // become "Offsite", the same as English.
                    outofSiteArea.Name = _systemValuesTranslation[language][OutOfSite];
                    outofSiteArea.Path = _systemValuesTranslation[language][OutOfSite];
                    outofSiteArea.MarkAsModified();
                }

                // The list always holds two entries, and either one is null when its query found
                // no row.
                var areas = new List<Area> { notLocatedArea, outofSiteArea };
                _areaRepository.UpdateAll(areas);
            }
            catch (Exception e)
            {
                // Logs the requested language and the number of cultures in the table (14) to help
                // diagnose a KeyNotFoundException from an unsupported language. Repository
                // failures are logged the same way.
                _logger.Error($"Language = <{language}> _systemValuesTranslation {_systemValuesTranslation.Count} elements");
                _logger.Error(e);
                // The bare throw rethrows with the original stack trace. TranslateDBStrings then
                // stops before DisposeRepositories runs.
                throw;
            }

        }
    }
}
