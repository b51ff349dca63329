#region Using Directives

using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.CustomFields;
using RALNONO.Common.Entities;

#endregion

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Це інтерфейс для методів веб сервісу, який керує картками та їх групами.
    /// Summary description for ICardholderWebService
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(Dictionary<string, object>))]
    [ServiceKnownType(typeof(Dictionary<string, List<object>>))]
    [ServiceKnownType(typeof(List<object>))]
    [ServiceKnownType(typeof(List<Dictionary<string, object>>))]
    [ServiceKnownType(typeof(List<LiteCustomizedField>))]
    public interface ICardholderWebService : ILiteBaseWebService, IWithServiceResponse
    {
        /// <summary>
        /// Перевіряє навантаження для БД (чи не буде дуже велика кількість операція в БД в результаті обробки передачі картки).
        /// </summary>
        /// <param name="cardholders">Список інтефейсів доступів тих, кого потрібно перевірити</param>
        /// <param name="readerTechnology">Технологія зчитувача відповідно до якої формується штриход</param>
        /// <param name="cardholdersToBeUpdatedDictionary">Інтерфейси доступів, що будуть змінюватись в ході виконання цієї операції</param>
        /// <returns>Список помилок, для виявлення проблем у серіалізації</returns>
        [OperationContract]
        ServiceResponse CheckCardholderIntegrityForDatabase(IEnumerable<Cardholder> cardholders, ReaderTechnology readerTechnology, out IDictionary<System.Guid, System.Guid> cardholdersToBeUpdatedDictionary);

        /// <summary>
        /// Підготовка списоку карт бейдж-групи
        /// </summary>
        /// <param name="firstCardCode">Код першої карти списку</param>
        /// <param name="quantity">Кількість карт</param>
        /// <param name="position">Позиція місця куди будуть вставлені нові карти (-1 - 0 - 1)</param>
        /// <param name="technology">Технологія як записувати в UniqeIdentifier</param>
        /// <param name="readerFunc">ReaderFunction</param>
        /// <param name="magUID">MagazineUID</param>
        /// <param name="asCardholder">Ways Credential's As. 0 - Card 1- PIN 2- Card or PIN</param>
        /// <param name="ownerSiteUID">UID Сайту, що буде власником створених дестріб'юторів</param>
        /// <returns>Список помилок, для окремих операцій</returns>
        [OperationContract]
        ServiceResponse CreateNewCardholderGroup(string firstCardCode, int quantity, int position, ReaderTechnology technology, ReaderEnums.ReaderFunctionType readerFunc, System.Guid magUID, Cardholder asCardholder, System.Guid ownerSiteUID);
        
        /// <summary>
        /// Повертає усі компанії, які є в таблиці
        /// </summary>
        /// <returns>Для автокомпліт</returns>
        [OperationContract]
        List<string> GetAllCompanies();

        /// <summary>
        /// Inserts the given cardholders as one batch and reports per-item problems in the returned
        /// ServiceResponse instead of throwing.
        /// </summary>
        [OperationContract]
        ServiceResponse InsertCardholders(IEnumerable<Cardholder> cardholders);

        /// <summary>
        /// Видаляє всі картки, які віддправлені в архів
        /// </summary>
        /// <returns>Сервісну відповідь з помилками</returns>
        [OperationContract]
        ServiceResponse RemoveAllArchivedCardholders();

        /// <summary>
        /// When withDeleted is false the results leave out deleted cardholders, and a WCF client
        /// that omits it gets false.
        /// </summary>
        [OperationContract]
        Cardholder[] Search(string term, bool withDeleted = false);
        /// <summary>
        /// When forceDownload is true the changed cardholders are pushed to controllers even if
        /// nothing else triggers a download.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateCardholders(IEnumerable<Cardholder> entities, bool forceDownload);

        /// <summary>
        /// Проверяет, можно ли удалять карту из карточек.
        /// </summary>        
        /// <returns>
        /// Строку, которая, если она не пустая, является сообщением об ошибке.
        /// </returns>
        [OperationContract]
        ServiceResponse CheckAllowDeleteBadgeGroupOperation();

        /// <summary>
        /// When alsoCardholders is true the check also covers creating the cardholders of the badge
        /// group, not only the group itself.
        /// </summary>
        [OperationContract]
        ServiceResponse CheckAllowCreateBadgeGroupOperation(bool alsoCardholders);

        /// <summary>
        /// Перевіряє чи не можна зберегти картки.
        /// </summary>
        /// <param name="cards">карти, що треба зберегти.</param>
        /// <returns>Список помилок.</returns>
        [OperationContract]
        ServiceResponse CheckSaveCardOperation(IEnumerable<Card> cards);

        /// <summary>
        /// Перевірить чи карти з заданими UID належать карті з UID = cardholderUID.
        /// </summary>
        /// <param name="cardUIDs"> Uids карт для перевірки.</param>
        /// <param name="cardholderUID">Uid картки, до якої мають належати карти з заданими UID.</param>
        /// <returns>Чи належать всі карти до картки.</returns>
        [OperationContract]
        bool AreCardsConnectedToCardholder(IList<System.Guid> cardUIDs, System.Guid cardholderUID);
        /// <summary>
        /// Lets the client decide whether to offer RemoveAllArchivedCardholders before calling it.
        /// </summary>
        [OperationContract]
        bool AreThereArchivedCardholders();
        /// <summary>
        /// Removes every cardholder that has no badge; AreThereCardholdersWithoutBadge reports
        /// whether any would be affected.
        /// </summary>
        [OperationContract]
        ServiceResponse RemoveAllCardholdersWithoutBadge();
        [OperationContract]
        bool AreThereCardholdersWithoutBadge();
        /// <summary>
        /// Maps cardholder UIDs to ItemId values; the operation name is part of the contract, so
        /// renaming it breaks existing clients.
        /// </summary>
        [OperationContract]
        List<ItemId> GetCardhDolderItemIds(List<System.Guid> cardholderUIDs);

        /// <summary>
        /// Returns whether any cardholder other than checkedId uses companyName, so a company can
        /// be renamed or removed safely.
        /// </summary>
        [OperationContract]
        bool IsOthersHasSameCompany(string companyName, System.Guid checkedId);
        /// <summary>
        /// Renames oldCompanyName to newCompanyName on all cardholders; one-way from the caller's
        /// view, nothing is returned.
        /// </summary>
        [OperationContract]
        void ChangeAllCompanies(string oldCompanyName, string newCompanyName);

        /// <summary>
        /// Takes the dictionary returned by CheckCardholderIntegrityForDatabase, so the integrity
        /// check must run first on the same set.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateCardholdersFromImport(IList<Cardholder> cardholdersToUpdate, IDictionary<System.Guid, System.Guid> cardholdersToBeUpdatedDictionary, ReaderTechnology defaultCardTechnology, List<CustomizedField> customFields);

        /// <summary>
        /// Sets one badge template on each listed cardholder.
        /// </summary>
        [OperationContract]
        void UpdateBPTemplateForCardholders(IEnumerable<System.Guid> cardholderUIDs, string template);

        /// <summary>
        /// Sets the template by cardholder type rather than by single cardholder.
        /// </summary>
        [OperationContract]
        void UpdateBPTemplateForCardholderTypes(IEnumerable<System.Guid> typeUIDs, string templateName);

        /// <summary>
        /// Returns the badge template per cardholder UID.
        /// </summary>
        [OperationContract]
        Dictionary<System.Guid, string> GetBPTemplatesForCardholders(IEnumerable<System.Guid> cardholderUIDs);

        /// <summary>
        /// Adds one access group to each listed cardholder; magSuffix is passed through as given.
        /// </summary>
        [OperationContract]
        ServiceResponse AddAgToCardholders(IEnumerable<System.Guid> cardholderUIDs, System.Guid accessGroupUID, string magSuffix);

        /// <summary>
        /// Same shape as UpdateCardholders, used for updates coming from mags.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateCardholdersFromMags(IEnumerable<Cardholder> entities, bool forceDownload);

        /// <summary>
        /// Archived cardholders are the ones RemoveAllArchivedCardholders later deletes.
        /// </summary>
        [OperationContract]
        ServiceResponse ArchiveCardholders(IEnumerable<System.Guid> select);

        /// <summary>
        /// cardholdersAndCardsUIDs pairs a cardholder UID with a card UID; with null and deleteMode
        /// None the defaults apply.
        /// </summary>
        [OperationContract]
        ServiceResponse RemoveAndDeleteCardholders(System.Guid taskUid, List<System.Guid> cardholdersToDeleteUIDs, List<System.Tuple<System.Guid, System.Guid>> cardholdersAndCardsUIDs = null,
            CardEnums.CardholderDeleteMode deleteMode = CardEnums.CardholderDeleteMode.None);

        /// <summary>
        /// Checks whether the card can be given to the cardholder under a limited mag.
        /// </summary>
        [OperationContract]
        ServiceResponse CheckCardholderCompatibleWithCardForLimitedMag(Card card, Cardholder cardholder);

        /// <summary>
        /// Same arguments as RemoveAndDeleteCardholders, run under the task given by taskUID.
        /// </summary>
        [OperationContract]
        ServiceResponse RemoveAndDeleteCardholdersWithTask(System.Guid taskUID, List<System.Guid> cardholdersToDeleteUIDs, List<System.Tuple<System.Guid, System.Guid>> cardholdersAndCardsUIDs = null,
            CardEnums.CardholderDeleteMode deleteMode = CardEnums.CardholderDeleteMode.None);

        /// <summary>
        /// Replaces card oldUID on the cardholder with selectedCardUID within the given task.
        /// </summary>
        [OperationContract]
        void SwitchCardsInCardholder(System.Guid taskUID, Cardholder cardholder, System.Guid oldUID, System.Guid selectedCardUID);

        [OperationContract]
        CardholdersGrid GetCardholderGridByUID(System.Guid cardholderUID);

        /// <summary>
        /// The uid is passed apart from the cardholder so the record to replace is named
        /// explicitly.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateCardholder(System.Guid uid, Cardholder cardholder, bool forceDownload);

        [OperationContract]
        Cardholder GetCardholderById(System.Guid uid);

        /// <summary>
        /// isValidated sets the state for every listed cardholder at once.
        /// </summary>
        [OperationContract]
        void InvalidateCardholders(List<System.Guid> cardholdersToValidate, bool isValidated);

        /// <summary>
        /// Each tuple holds a cardholder UID and its photo bytes.
        /// </summary>
        [OperationContract]
        void UpdateCardholderPhotos(List<System.Tuple<System.Guid, byte[]>> cardholderPhotos);

        /// <summary>
        /// Problems are added to the passed response; the returned cardholders are the checked set.
        /// </summary>
        [OperationContract]
        IEnumerable<Cardholder> CheckCardholderNames(IEnumerable<Cardholder> cardholders, ServiceResponse response);

        [OperationContract]
        ServiceResponse CheckUserName(Cardholder cardholder);

        /// <summary>
        /// Returns a value only when all listed cardholders share the same access groups.
        /// </summary>
        [OperationContract]
        string GetAGsByCardholderUIDsIfEqual(IList<System.Guid> cardholderUIDs);
        /// <summary>
        /// The bool in the result tells whether the access groups of all listed cardholders were
        /// equal.
        /// </summary>
        [OperationContract]
        System.Tuple<List<AccessGroup>, bool> GetAGsOfCardholderUIDsIfEqual(IList<System.Guid> cardholderUIDs, bool lift);

        [OperationContract]
        void UpdateCardholdersAGs(List<System.Guid> cardholderUIDs, string order, bool @override);

        /// <summary>
        /// Same as UpdateCardholdersAGs, for LAGs.
        /// </summary>
        [OperationContract]
        void UpdateCardholdersLAGs(List<System.Guid> cardholderUIDs, string order, bool @override);

        [OperationContract]
        void RemoveAllAccessGroupsFromCardholders(IEnumerable<System.Guid> chUIDs);

        /// <summary>
        /// Replaces the mag's access groups with explicit AG and LAG orders on its cardholders.
        /// </summary>
        [OperationContract]
        void UseAGsInsteadOfMagForCardholders(System.Guid magUID, string magAccessGroupsOrder, string magLagsOrder);

        [OperationContract]
        void RedownloadCardholders(IEnumerable<System.Guid> cardholderUIDs);

        [OperationContract]
        string GetBadgeTemplateOfCardholderType(System.Guid cardholderTypeUID);

        [OperationContract]
        IEnumerable<Cardholder> GetMultipleCardholders(IEnumerable<System.Guid> uids);

        [OperationContract]
        void ClearApbLevels(IEnumerable<System.Guid> cardholderUIDs);

        /// <summary>
        /// With reset true the APB level in the area is reset rather than sent as is.
        /// </summary>
        [OperationContract]
        void SendApbLevelToCardholders(IEnumerable<System.Guid> cardholderUIDs, System.Guid areaUID, bool reset = false);

        /// <summary>
        /// Has no OperationContract attribute, so WCF does not expose it to clients; only server
        /// code can call it.
        /// </summary>
        List<Area> GetAllUsedApbAreas();

        /// <summary>
        /// Writes the given level to the database for the listed cardholders.
        /// </summary>
        [OperationContract]
        void UpdateGapbLevelInDatabase(IEnumerable<System.Guid> cardholderUIDs, short level);

        [OperationContract]
        IEnumerable<Area> GetAllGabpAreas();

        [OperationContract]
        List<string> GetAllBadgeTemplates(string templateType);

        [OperationContract]
        string GetBadgeTemplate(string templateName);
    }
}
