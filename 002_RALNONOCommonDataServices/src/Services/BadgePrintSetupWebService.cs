/*
 * Manages badge print templates in two stores: .trdx files in a folder under the program data
 * path, and named template rows in the ReportsTemplates database table. File operations resolve
 * names through GetTemplatePath so they stay inside that folder. Deleting, renaming or writing a
 * file records an audit entry against the root site and fires a change trigger to other
 * workstations. Deleting or renaming a template also rewrites the default template name stored on
 * cardholder types and cardholder personal details, then asks clients to refresh them. The
 * database methods each open their own context and turn any exception into a logged warning and a
 * fallback value.
 */
using RALNONO.Aspects.CommonAspects;
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Audit;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Entities.PseudoEntities;
using RALNONO.Common.Helpers.Readers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace RALNONO.Common.Data.Services.Services
{
	public class BadgePrintSetupWebService : LiteBaseWebService, IBadgePrintSetupUow
	{
		private const string BadgeTemplatesFolder = "Templates\\BadgePrint";
		private const string BackupBadgeTemplatesFolder = "Templates\\BadgePrint\\Backup";
		/// <summary>
		/// Set once by the static constructor at the end of the class, so it is ready before any
		/// instance member logs.
		/// </summary>
		private static readonly ILog _logger;
		internal IRepositoryFactory _repositoryFactory;
		private readonly ITrigger _trigger;

		/// <summary>
		/// Rebuilt on every read from the program data path, so it follows whatever
		/// WorkDirectoryHelper reports at that moment.
		/// </summary>
		private string AbsoluteFolder
		{
			get
			{
				string path = Path.Combine(WorkDirectoryHelper.Instance.ProgDataPath, "Templates\\BadgePrint");
				return path;
			}
		}

		public BadgePrintSetupWebService()
		{
			// The trigger is fetched before anything else so that SendTriggerInfo can use it. The
			// folder is then created if needed, so later file calls can assume it exists.
			_trigger = TriggersCenter.GetTriggerByType<BadgePrintTemplateUpdatesTrigger>(true);
			if (!Directory.Exists(AbsoluteFolder))
			{
				Directory.CreateDirectory(AbsoluteFolder);
			}
			_repositoryFactory = new RepositoryFactory();
		}

		/// <summary>
		/// Normalises the full path and requires it to start with the folder plus a trailing
		/// separator, compared case-insensitively. For example "Guest.trdx" resolves to
		/// "&lt;folder&gt;\Guest.trdx" and is accepted, while "..\x.trdx" resolves outside the
		/// folder and throws ArgumentException. The trailing separator stops a sibling folder such
		/// as "BadgePrintOld" from passing the prefix test.
		/// </summary>
		private string GetTemplatePath(string name)
		{
			string folder = Path.GetFullPath(AbsoluteFolder);
			string path = Path.GetFullPath(Path.Combine(folder, name));
			string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
			if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Template name must refer to a file inside the templates folder.", "name");
			}
			return path;
		}

		public void DeleteTemplate(string name, bool resetCurrentTemplate = false)
		{
			string text = GetTemplatePath(name);
			_logger.DebugFormat("DeleteTemplate in server: <{0}>", text);
			// A missing file is not an error here. The audit entry and the trigger below are still
			// sent.
			if (File.Exists(text))
			{
				File.Delete(text);
			}
			_logger.DebugFormat("<{0}> was DELETED", text);
			// With reset set, cardholder types that used this template fall back to the sample
			// template, and personal details that used it get a null template name.
			if (resetCurrentTemplate)
			{
				UpdateTemplateNamesForCardholders(name, null);
			}
			// Each audit entry carries a fresh Guid as its UID, and GetName supplies the template
			// name as the label shown in the audit.
			AuditHelper.AuditCollection(new List<PseudoBadgePrint>
			{
				new PseudoBadgePrint
				{
					Name = name,
					UID = Guid.NewGuid()
				}
			}, GetName, AuditOperations.Deleted, Guids.MultiSiteRootSiteUID, UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID), false);
			SendTriggerInfo(name, ChangeMode.Delete, null);
		}

		public string GetName(PseudoBadgePrint badgePrint)
		{
			return badgePrint.Name;
		}

		public IEnumerable<string> GetBadgeTemplateFiles()
		{
			// Reads from the Templates\BadgePrint folder next to this assembly, not from
			// AbsoluteFolder under the program data path.
			string directoryName = Path.GetDirectoryName(typeof(BadgePrintSetupWebService).Assembly.Location);
			string path = Path.Combine(directoryName, "Templates\\BadgePrint");
			string[] files = Directory.GetFiles(path, "*.trdx");
			return files;
		}

		[RetryAspect]
		public Stream GetTemplate(string name)
		{
			string text = GetTemplatePath(name);
			_logger.DebugFormat("GetTemplate in server: <{0}>", text);
			// The opened FileStream is handed to the caller, who must dispose it. A missing file
			// gives null rather than an exception.
			if (File.Exists(text))
			{
				FileStream result = File.Open(text, FileMode.Open, FileAccess.Read);
				_logger.DebugFormat("<{0}> was SUCCESSFULLY read", text);
				return result;
			}
			return null;
		}

		public IEnumerable<TemplateInfo> GetTemplatesDescription()
		{
			IEnumerable<TemplateInfo> source = from x in new DirectoryInfo(AbsoluteFolder).GetFiles("*.trdx")
				select new TemplateInfo
				{
					Name = x.Name,
					LastUpdate = x.LastWriteTime,
					Size = x.Length
				};
			// ToArray runs the directory scan right away, so the caller gets a fixed snapshot of
			// the files.
			return source.ToArray();
		}

		public void RenameTemplateForCardholders(string oldName, string newName)
		{
			UpdateTemplateNamesForCardholders(oldName, newName);
		}

		/// <summary>
		/// Any exception, including the ArgumentException from GetTemplatePath for a name outside
		/// the folder, is logged and swallowed. Cardholder references, the audit entry and the
		/// trigger are only updated when the source file exists and the rename succeeds.
		/// </summary>
		public void RenameTemplateInServer(string oldName, string newName)
		{
			try
			{
				string text = GetTemplatePath(oldName);
				if (File.Exists(text))
				{
					string text2 = GetTemplatePath(newName);
					global::Microsoft.VisualBasic.FileSystem.Rename(text, text2);
					RenameTemplateForCardholders(oldName, newName);
					AuditHelper.AuditCollection(new List<PseudoBadgePrint>
					{
						new PseudoBadgePrint
						{
							Name = oldName,
							UID = Guid.NewGuid()
						}
					}, GetName, AuditOperations.Modified, Guids.MultiSiteRootSiteUID, UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID), false);
					// The trigger carries the new name as the template and the old name
					// separately, so receivers can match the previous entry.
					SendTriggerInfo(newName, ChangeMode.Rename, oldName);
				}
				else
				{
					_logger.Warn("Unable to rename template");
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
			}
		}

		public void UpdateTemplate(BadgePrintTemplateFileMessage template)
		{
			string text = GetTemplatePath(template.FileName);
			// Records whether a file was already there, so the audit entry is Modified for an
			// overwrite and Created for a new file.
			bool flag = false;
			_logger.DebugFormat("UpdateTemplate in server: <{0}>", text);
			if (File.Exists(text))
			{
				File.Delete(text);
				flag = true;
			}
			_logger.DebugFormat("<{0}> was DELETED", text);
			// FileMode.Create plus the delete above means the new content fully replaces the file.
			// Flush(true) pushes the bytes to disk before the audit entry and the trigger announce
			// the change.
			using (FileStream fileStream = new FileStream(text, FileMode.Create, FileAccess.ReadWrite))
			{
				// Copies from the content stream's current position to its end.
				template.Content.CopyTo(fileStream);
				fileStream.Flush(true);
				fileStream.Close();
			}
			_logger.DebugFormat("<{0}> was UPDATED", text);
			AuditHelper.AuditCollection(new List<PseudoBadgePrint>
			{
				new PseudoBadgePrint
				{
					Name = template.FileName,
					UID = Guid.NewGuid()
				}
			}, GetName, flag ? AuditOperations.Modified : AuditOperations.Created, Guids.MultiSiteRootSiteUID, UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID), false);
			SendTriggerInfo(template.FileName, ChangeMode.AddOrUpdate, null);
		}

		public IEnumerable<ReportsTemplate> GetBadgeTemplatesFromDb()
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					List<ReportsTemplate> list = new List<ReportsTemplate>();
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					List<ReportsTemplates> source = ac.ReportsTemplates.ToList();
					foreach (ReportsTemplates item in source)
					{
						list.Add(new ReportsTemplate
						{
							UID = item.UID,
							Name = item.Name,
							TemplateType = item.TemplateType,
							Template = item.Template
						});
					}
					return list;
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				return new List<ReportsTemplate>();
			}
		}

		/// <summary>
		/// When no row has this name, the result is an empty ReportsTemplate with default fields.
		/// On an exception it is null instead, so callers must handle both.
		/// </summary>
		public ReportsTemplate GetSingleBadgeTemplatesFromDb(string templateName)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					ReportsTemplate reportsTemplate = new ReportsTemplate();
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					// FirstOrDefault takes one row when several share the name. The rename and
					// update methods below change every matching row.
					ReportsTemplates reportsTemplates = ac.ReportsTemplates.FirstOrDefault((ReportsTemplates x) => x.Name == templateName);
					if (reportsTemplates != null)
					{
						reportsTemplate.UID = reportsTemplates.UID;
						reportsTemplate.Name = reportsTemplates.Name;
						reportsTemplate.TemplateType = reportsTemplates.TemplateType;
						reportsTemplate.Template = reportsTemplates.Template;
					}
					return reportsTemplate;
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				return null;
			}
		}

		public IEnumerable<string> GetBadgeTemplatesNameFromDb()
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					List<string> list = new List<string>();
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					List<ReportsTemplates> source = ac.ReportsTemplates.ToList();
					foreach (ReportsTemplates item in source)
					{
						list.Add(item.Name);
					}
					return list;
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				return new List<string>();
			}
		}

		/// <summary>
		/// Every new row gets the type "BadgeReport" and a fresh UID. No check is made for an
		/// existing row with the same name.
		/// </summary>
		public void AddNewBadgeTemplateInDb(string templateName, string template)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					ReportsTemplates item = new ReportsTemplates
					{
						UID = Guid.NewGuid(),
						Name = templateName,
						Template = template,
						TemplateType = "BadgeReport"
					};
					ac.ReportsTemplates.Add(item);
					((DbContext)ac).SaveChanges();
					_logger.DebugFormat("Template Inserted successfully");
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
			}
		}

		public bool DeleteBadgeTemplateFromDb(string templateName)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					ReportsTemplates reportsTemplates = ac.ReportsTemplates.FirstOrDefault((ReportsTemplates x) => x.Name == templateName);
					if (reportsTemplates != null)
					{
						ac.ReportsTemplates.Remove(reportsTemplates);
						((DbContext)ac).SaveChanges();
						_logger.DebugFormat("Template deleted successfully");
						return true;
					}
					_logger.DebugFormat("Template deleted is not successful");
					return false;
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				return false;
			}
		}

		public bool RenameBadgeTemplateInDb(string oldTemplateName, string newTemplateName)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					List<ReportsTemplates> list = (from x in ac.ReportsTemplates
						where x.Name == oldTemplateName
						select x).ToList();
					list.ForEach(delegate(ReportsTemplates x)
					{
						x.Name = newTemplateName;
					});
					((DbContext)ac).SaveChanges();
					// Database names are used without an extension, but cardholder records store
					// the file name. For example "Visitor" becomes "Visitor.trdx" in the lookup.
					UpdateTemplateNamesForCardholders(oldTemplateName + ".trdx", newTemplateName + ".trdx");
					_logger.DebugFormat("Template name update successfully");
					return true;
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				return false;
			}
		}

		public bool UpdateBadgeTemplateInDb(string templateName, string template)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					List<ReportsTemplates> list = (from x in ac.ReportsTemplates
						where x.Name == templateName
						select x).ToList();
					list.ForEach(delegate(ReportsTemplates x)
					{
						x.Template = template;
					});
					((DbContext)ac).SaveChanges();
					_logger.DebugFormat("Template deleted successfully");
					return true;
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				return false;
			}
		}

		/// <summary>
		/// Returns string.Empty both when no row matches and when the query throws.
		/// </summary>
		public string GetTemplateFromDb(string templateName)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					ReportsTemplates reportsTemplates = ac.ReportsTemplates.FirstOrDefault((ReportsTemplates x) => x.Name == templateName);
					if (reportsTemplates != null)
					{
						return reportsTemplates.Template;
					}
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
			}
			return string.Empty;
		}

		public bool CheckTemplateExistsFromDb(string templateName)
		{
			try
			{
				using (RalnonoDatabaseContext ac = new RalnonoDatabaseContext())
				{
					((DbContext)ac).Configuration.ProxyCreationEnabled = false;
					ReportsTemplates reportsTemplates = ac.ReportsTemplates.FirstOrDefault((ReportsTemplates x) => x.Name == templateName);
					if (reportsTemplates != null)
					{
						return true;
					}
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
			}
			return false;
		}

		/// <summary>
		/// A file that cannot be deleted is logged and skipped, so the loop still tries every
		/// remaining .trdx file.
		/// </summary>
		public void EmptyTemplateDirectory()
		{
			string[] files = Directory.GetFiles(AbsoluteFolder, "*.trdx");
			foreach (string text in files)
			{
				try
				{
					File.Delete(text);
				}
				catch (Exception exception)
				{
					_logger.Warn(exception);
					_logger.InfoFormat("Cannot DELETE this file <{0}> - {1}", text, exception);
				}
			}
		}

		/// <summary>
		/// Unlike the two-argument overload, this deletes only the file. It sends no audit entry,
		/// trigger or cardholder update, and it logs any failure, including a missing file or a
		/// rejected path, instead of throwing.
		/// </summary>
		public void DeleteTemplate(string file)
		{
			try
			{
				File.Delete(GetTemplatePath(file));
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				_logger.InfoFormat("Cannot DELETE this file <{0}> - {1}", file, exception);
			}
		}

		public string GetAbsoluteFolder()
		{
			return AbsoluteFolder;
		}

		/// <summary>
		/// sourceFile is used as given, without going through GetTemplatePath. For example
		/// "...\Guest.trdx" is copied to "Backup\Guest_Backup.trdx". An existing backup is never
		/// overwritten, so the first backup of each name is kept.
		/// </summary>
		public void BackupFile(string sourceFile)
		{
			try
			{
				string path = Path.Combine(WorkDirectoryHelper.Instance.ProgDataPath, "Templates\\BadgePrint\\Backup");
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(sourceFile);
				string text = Path.Combine(path, fileNameWithoutExtension + "_Backup.trdx");
				if (!File.Exists(text))
				{
					File.Copy(sourceFile, text, true);
				}
				else
				{
					_logger.InfoFormat("{0} File exists", fileNameWithoutExtension);
				}
			}
			catch (Exception exception)
			{
				_logger.Warn(exception);
				_logger.InfoFormat("Unable to backup a file <{0}> - {1}", sourceFile, exception);
			}
		}

		private void SendTriggerInfo(string templateName, ChangeMode mode, string oldName = null)
		{
			// The workstation read here is put in ExcludeClientsRaw, so the workstation behind
			// this request is left out of the broadcast.
			ServiceDataReader.ReadData(out string _, out string _, out string workstation);
			_logger.InfoFormat("^^^SendTrigger {0}  mode {1}, name={2}", workstation, mode, templateName);
			// Fired on a thread-pool task, so the caller returns without waiting for delivery.
			Task.Run(delegate
			{
				_trigger.Fire(new TriggerData
				{
					ExcludeClientsRaw = workstation,
					Data = new BadgePrintTemplateChangesTriggerData
					{
						Mode = mode,
						TemplateName = templateName,
						OldTemplateName = oldName
					}
				});
			});
		}

		/// <summary>
		/// Cardholder types and personal details are updated in separate repository scopes. Only
		/// the UIDs of rows that actually changed are kept for the refresh at the end.
		/// </summary>
		private void UpdateTemplateNamesForCardholders(string oldName, string newName)
		{
			List<Guid> list = new List<Guid>();
			List<Guid> list2 = new List<Guid>();
			using (ICardholderTypeRepository cardholderTypeRepository = _repositoryFactory.CreateCardholderTypeRepository())
			{
				List<CardholderType> list3 = ((IRepository<CardholderType>)cardholderTypeRepository).Query((CardholderType t) => t.DefaultBPTemplate == oldName).ToList();
				if (list3.Any())
				{
					// A null or empty new name means the template was removed, so types fall back
					// to the sample template rather than being left blank.
					if (string.IsNullOrEmpty(newName))
					{
						list3.ForEach(delegate(CardholderType t)
						{
							t.DefaultBPTemplate = BadgePrintTemplates.SampleTemplate;
						});
					}
					else
					{
						list3.ForEach(delegate(CardholderType t)
						{
							t.DefaultBPTemplate = newName;
						});
					}
					((IRepository<CardholderType>)cardholderTypeRepository).UpdateAll(list3);
					list = list3.Select((CardholderType p) => p.UID).ToList();
				}
			}
			using (ICardholderPersonalDetailRepository cardholderPersonalDetailRepository = _repositoryFactory.CreateCardholderPersonalDetailRepository())
			{
				List<CardholderPersonalDetail> list4 = ((IRepository<CardholderPersonalDetail>)cardholderPersonalDetailRepository).Query((CardholderPersonalDetail t) => t.DefaultBPTemplate == oldName).ToList();
				if (list4.Any())
				{
					// Personal details take newName as it is, so a removal leaves them with a null
					// or empty template name.
					list4.ForEach(delegate(CardholderPersonalDetail t)
					{
						t.DefaultBPTemplate = newName;
					});
					((IRepository<CardholderPersonalDetail>)cardholderPersonalDetailRepository).UpdateAll(list4);
					list2 = list4.Select((CardholderPersonalDetail p) => p.UID).ToList();
				}
			}
			// Only one refresh is sent. When both types and personal details changed, only the
			// cardholder type refresh goes out, and personal detail UIDs are sent as Cardholder
			// entities only when no type changed.
			if (list.Any())
			{
				SendRefreshEntities(list, typeof(CardholderType), RefreshElementType.Utc, true, false);
			}
			else if (list2.Any())
			{
				SendRefreshEntities(list2, typeof(Cardholder), RefreshElementType.Utc, true, false);
			}
		}

		static BadgePrintSetupWebService()
		{
			_logger = LogManager.GetLogger(typeof(BadgePrintSetupWebService));
		}
	}
}
