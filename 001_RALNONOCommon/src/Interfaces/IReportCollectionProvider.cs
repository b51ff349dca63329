/*
 * Supplies Telerik queryable views of cardholders, cards and events for reports, each limited to
 * an owner site, plus report templates by identifier and the admin user's culture; the event start
 * date may be passed as null.
 */
using System;
using RALNONO.Common.Entities;
using Telerik.Windows.Data;

namespace RALNONO.Common.Interfaces
{
    public interface IReportCollectionProvider
    {
        QueryableEntityCollectionView<CardholdersGrid> GetCardholderCollection(Guid ownerSiteUID);
        QueryableEntityCollectionView<Card> GetBadgeCollection(Guid ownerSiteUID);
        GridReportTemplate GetReportTemplate(Guid uid);
        QueryableEntityCollectionView<ExtendedUnionEvent> GetEventCollection(DateTime? dateFrom, Guid ownerSiteUID);
        string GetAdminUserCulture();
    }
}
