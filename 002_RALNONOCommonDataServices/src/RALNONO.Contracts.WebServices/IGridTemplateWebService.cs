/*
 * WCF service contract for grid report templates, grouped by ReportTemplateScreenType. Clients
 * fetch one template or all templates for a screen, read a lite name list per screen and owner
 * site, and insert or update templates. UpdateGridInfo changes a template in place by UID, passing
 * the serialized report and the additional data as strings.
 */
using ActionsGroup = RALNONO.Common.Entities.DTO.Actions_Groups;
using Newtonsoft.Json;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Data;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.GlobalReflex.LiteGR.Model.Actions;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Contracts.WebServices;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Linq;
using System.ServiceModel;
using System;
using log4net;

namespace RALNONO.Contracts.WebServices
{
    [ServiceContract]
    public interface IGridTemplateWebService
    {
        [OperationContract]
        GridReportTemplate GetReportTemplate(Guid uid);

        [OperationContract]
        IList<GridReportTemplate> GetAllReportTemplates(ReportTemplateScreenType screenType);

        /// <summary>
        /// The lite list is scoped by both screen type and owner site, unlike
        /// GetAllReportTemplates, which takes only the screen type.
        /// </summary>
        [OperationContract]
        List<LiteGridReportTemplate> GetTemplateNamesLite(ReportTemplateScreenType screenType, Guid ownerSiteUID);

        [OperationContract]
        void UpdateGridInfo(Guid uid, string serializedReport, string additionalData);

        [OperationContract]
        ServiceResponse InsertGridTemplate(GridReportTemplate template);

        [OperationContract]
        ServiceResponse UpdateGridTemplate(GridReportTemplate template);
    }
}
