/*
 * WCF contract for badge print templates kept in two stores. One is template files on the server,
 * read as a Stream, written through BadgePrintTemplateFileMessage and listed, renamed, backed up
 * or cleared by file name. The other is template records in the database, addressed by template
 * name, where writes report success as bool. Renames exist for cardholders, for the server copy
 * and for the database copy as separate operations. A caller renaming a template that lives in
 * more than one place must call each rename it needs.
 */
using RALNONO.Common.Entities;
using Microsoft.Win32.SafeHandles;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IBadgePrintSetupUow
    {
        #region T base

        /// <summary>
        /// Returns descriptive TemplateInfo entries rather than file contents.
        /// </summary>
        [OperationContract]
        IEnumerable<TemplateInfo> GetTemplatesDescription();

        /// <summary>
        /// Update template
        /// </summary>
        [OperationContract]
        void UpdateTemplate(BadgePrintTemplateFileMessage template);


        /// <summary>
        /// Delete template
        /// </summary>
        /// <param name="name">template name</param>
        /// <param name="resetCurrentTemplate">Reset current template flag, true- current template reset to null</param>
        [OperationContract]
        void DeleteTemplate(string name, bool resetCurrentTemplate = false);
        /// <summary>
        /// The template comes back as a Stream, which the caller reads and then disposes.
        /// </summary>
        [OperationContract]
        Stream GetTemplate(string name);
        #endregion

        /// <summary>
        /// Lists file names only.
        /// </summary>
        [OperationContract]
        IEnumerable<string> GetBadgeTemplateFiles();

        /// <summary>
        /// Updates the template name stored with cardholders, separate from renaming the file or
        /// the database record.
        /// </summary>
        [OperationContract]
        void RenameTemplateForCardholders(string oldName, string name);

        [OperationContract]
        void RenameTemplateInServer(string oldName, string newName);


        [OperationContract]
        IEnumerable<ReportsTemplate> GetBadgeTemplatesFromDb();
        [OperationContract]
        IEnumerable<string> GetBadgeTemplatesNameFromDb();
        /// <summary>
        /// Returns the whole ReportsTemplate entity, while GetTemplateFromDb below returns only its
        /// string content.
        /// </summary>
        [OperationContract]
        ReportsTemplate GetSingleBadgeTemplatesFromDb(string templateName);
        /// <summary>
        /// Unlike the other database writes, this insert returns nothing, so a caller can use
        /// CheckTemplateExistsFromDb first or afterwards.
        /// </summary>
        [OperationContract]
        void AddNewBadgeTemplateInDb(string templateName, string template);
        [OperationContract]
        bool DeleteBadgeTemplateFromDb(string templateName);
        [OperationContract]
        bool RenameBadgeTemplateInDb(string oldTemplateName, string newTemplateName);
        [OperationContract]
        bool UpdateBadgeTemplateInDb(string templateName, string template);
        [OperationContract]
        string GetTemplateFromDb(string templateName);
        /// <summary>
        /// A cheap existence check by name before add, rename or update.
        /// </summary>
        [OperationContract]
        bool CheckTemplateExistsFromDb(string templateName);

        /// <summary>
        /// Takes no argument, so it acts on the whole template directory.
        /// </summary>
        [OperationContract]
        void EmptyTemplateDirectory();
        /// <summary>
        /// Returns the folder path as a string, which callers can combine with file names.
        /// </summary>
        [OperationContract]
        string GetAbsoluteFolder();
        /// <summary>
        /// Takes only the source file path, so the backup location is decided by the
        /// implementation.
        /// </summary>
        [OperationContract]
        void BackupFile(string sourceFile);
    }
}
