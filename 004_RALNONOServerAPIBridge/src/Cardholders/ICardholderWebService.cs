namespace RALNONO.Server.API.Bridge.Cardholders {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    using RALNONO.Server.API.Bridge.Cards;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderDeleteMode", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardEnums")]
    public enum CardholderDeleteMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteCardholders = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteCardholdersAndCards = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchiveCardholders = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchiveCardholdersAndDeleteCards = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteCards = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DetachCardsFromCardholders = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DetachCardsAndDownloadCardholders = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities")]
    [System.FlagsAttribute()]
    public enum ObjectState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unchanged = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Added = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modified = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReaderFunctionType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ReaderEnums")]
    [System.FlagsAttribute()]
    public enum ReaderFunctionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wiegand = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Magnetic = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Biometric = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LPR = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_A = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_B = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_C = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_D = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_E = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_F = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Type_G = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartCard13_65MHz = 2048,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReaderTechnology", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ReaderTechnology : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MagneticCard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BarCode = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wiegand = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wiegand2 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WiegandKeyPad = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BioSmartCard = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Touch = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Radio = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SonyLPR26Bits = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ServiceResponseErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DependenceError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiErrors = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IllegalParameterError = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmptyQuery = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoConnectionToServer = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionDetected = 7,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Cardholders.ICardholderWebService")]
    public interface ICardholderWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckCardholderIntegrityForDatabase", ReplyAction="http://tempuri.org/ICardholderWebService/CheckCardholderIntegrityForDatabaseResponse" +
            "")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.CheckCardholderIntegrityForDatabaseResponse> CheckCardholderIntegrityForDatabaseAsync(RALNONO.Server.API.Bridge.Cardholders.CheckCardholderIntegrityForDatabaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CreateNewCardholderGroup", ReplyAction="http://tempuri.org/ICardholderWebService/CreateNewCardholderGroupResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> CreateNewCardholderGroupAsync(string firstCardCode, int quantity, int position, RALNONO.Server.API.Bridge.Cardholders.ReaderTechnology technology, RALNONO.Server.API.Bridge.Cardholders.ReaderFunctionType readerFunc, System.Guid magUID, RALNONO.Server.API.Bridge.Cardholders.Cardholder asCardholder, System.Guid ownerSiteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetAllCompanies", ReplyAction="http://tempuri.org/ICardholderWebService/GetAllCompaniesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAllCompaniesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/InsertCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/InsertCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> InsertCardholdersAsync(System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder> cardholders);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/RemoveAllArchivedCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/RemoveAllArchivedCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> RemoveAllArchivedCardholdersAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/Search", ReplyAction="http://tempuri.org/ICardholderWebService/SearchResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder>> SearchAsync(string term, bool withDeleted);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> UpdateCardholdersAsync(System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder> entities, bool forceDownload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckAllowDeleteBadgeGroupOperation", ReplyAction="http://tempuri.org/ICardholderWebService/CheckAllowDeleteBadgeGroupOperationResponse" +
            "")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> CheckAllowDeleteBadgeGroupOperationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckAllowCreateBadgeGroupOperation", ReplyAction="http://tempuri.org/ICardholderWebService/CheckAllowCreateBadgeGroupOperationRespons" +
            "e")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> CheckAllowCreateBadgeGroupOperationAsync(bool alsoCardholders);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/AttachSecurityGroup", ReplyAction="http://tempuri.org/ICardholderWebService/AttachSecurityGroupResponse")]
        System.Threading.Tasks.Task AttachSecurityGroupAsync(string fieldSelectorName, string fieldSelectorValue, System.Guid uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckSaveCardOperation", ReplyAction="http://tempuri.org/ICardholderWebService/CheckSaveCardOperationResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> CheckSaveCardOperationAsync(System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Card> cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/AreCardsConnectedToCardholder", ReplyAction="http://tempuri.org/ICardholderWebService/AreCardsConnectedToCardholderResponse")]
        System.Threading.Tasks.Task<bool> AreCardsConnectedToCardholderAsync(System.Collections.Generic.List<System.Guid> cardUIDs, System.Guid cardholderUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/AreThereArchivedCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/AreThereArchivedCardholdersResponse")]
        System.Threading.Tasks.Task<bool> AreThereArchivedCardholdersAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/RemoveAllCardholdersWithoutBadge", ReplyAction="http://tempuri.org/ICardholderWebService/RemoveAllCardholdersWithoutBadgeResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> RemoveAllCardholdersWithoutBadgeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/AreThereCardholdersWithoutBadge", ReplyAction="http://tempuri.org/ICardholderWebService/AreThereCardholdersWithoutBadgeResponse")]
        System.Threading.Tasks.Task<bool> AreThereCardholdersWithoutBadgeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetCardhDolderItemIds", ReplyAction="http://tempuri.org/ICardholderWebService/GetCardhDolderItemIdsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.ItemId>> GetCardhDolderItemIdsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/IsOthersHasSameCompany", ReplyAction="http://tempuri.org/ICardholderWebService/IsOthersHasSameCompanyResponse")]
        System.Threading.Tasks.Task<bool> IsOthersHasSameCompanyAsync(string companyName, System.Guid checkedId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/ChangeAllCompanies", ReplyAction="http://tempuri.org/ICardholderWebService/ChangeAllCompaniesResponse")]
        System.Threading.Tasks.Task ChangeAllCompaniesAsync(string oldCompanyName, string newCompanyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholdersFromImport", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholdersFromImportResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> UpdateCardholdersFromImportAsync(System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder> cardholdersToUpdate, System.Collections.Generic.Dictionary<System.Guid, System.Guid> cardholdersToBeUpdatedDictionary, RALNONO.Server.API.Bridge.Cardholders.ReaderTechnology defaultCardTechnology, System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.CustomizedField> customFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateBPTemplateForCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateBPTemplateForCardholdersResponse")]
        System.Threading.Tasks.Task UpdateBPTemplateForCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, string template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateBPTemplateForCardholderTypes", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateBPTemplateForCardholderTypesRespo" +
            "nse")]
        System.Threading.Tasks.Task UpdateBPTemplateForCardholderTypesAsync(System.Collections.Generic.List<System.Guid> typeUIDs, string templateName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetBPTemplatesForCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/GetBPTemplatesForCardholdersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, string>> GetBPTemplatesForCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/AddAgToCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/AddAgToCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> AddAgToCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, System.Guid accessGroupUID, string magSuffix);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholdersFromMags", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholdersFromMagsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> UpdateCardholdersFromMagsAsync(System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder> entities, bool forceDownload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/ArchiveCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/ArchiveCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> ArchiveCardholdersAsync(System.Collections.Generic.List<System.Guid> select);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/RemoveAndDeleteCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/RemoveAndDeleteCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> RemoveAndDeleteCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholdersToDeleteUIDs, System.Collections.Generic.List<System.Tuple<System.Guid, System.Guid>> cardholdersAndCardsUIDs, RALNONO.Server.API.Bridge.Cardholders.CardholderDeleteMode deleteMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckCardholderCompatibleWithCardForLimitedMag", ReplyAction="http://tempuri.org/ICardholderWebService/CheckCardholderCompatibleWithCardForLimitedMag" +
            "Response")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> CheckCardholderCompatibleWithCardForLimitedMagAsync(RALNONO.Server.API.Bridge.Cardholders.Card card, RALNONO.Server.API.Bridge.Cardholders.Cardholder cardholder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/RemoveAndDeleteCardholdersWithTask", ReplyAction="http://tempuri.org/ICardholderWebService/RemoveAndDeleteCardholdersWithTaskResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> RemoveAndDeleteCardholdersWithTaskAsync(System.Guid taskUID, System.Collections.Generic.List<System.Guid> cardholdersToDeleteUIDs, System.Collections.Generic.List<System.Tuple<System.Guid, System.Guid>> cardholdersAndCardsUIDs, RALNONO.Server.API.Bridge.Cardholders.CardholderDeleteMode deleteMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/SwitchCardsInCardholder", ReplyAction="http://tempuri.org/ICardholderWebService/SwitchCardsInCardholderResponse")]
        System.Threading.Tasks.Task SwitchCardsInCardholderAsync(System.Guid taskUID, RALNONO.Server.API.Bridge.Cardholders.Cardholder cardholder, System.Guid oldUID, System.Guid selectedCardUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetCardholderGridByUID", ReplyAction="http://tempuri.org/ICardholderWebService/GetCardholderGridByUIDResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.CardholdersGrid> GetCardholderGridByUIDAsync(System.Guid cardholderUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholder", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholderResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> UpdateCardholderAsync(System.Guid uid, RALNONO.Server.API.Bridge.Cardholders.Cardholder cardholder, bool forceDownload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetCardholderById", ReplyAction="http://tempuri.org/ICardholderWebService/GetCardholderByIdResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.Cardholder> GetCardholderByIdAsync(System.Guid uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/InvalidateCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/InvalidateCardholdersResponse")]
        System.Threading.Tasks.Task InvalidateCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholdersToValidate, bool isValidated);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholderPhotos", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholderPhotosResponse")]
        System.Threading.Tasks.Task UpdateCardholderPhotosAsync(System.Collections.Generic.List<System.Tuple<System.Guid, byte[]>> cardholderPhotos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetCustomizedFieldsByCardholderUID", ReplyAction="http://tempuri.org/ICardholderWebService/GetCustomizedFieldsByCardholderUIDRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField>> GetCustomizedFieldsByCardholderUIDAsync(System.Guid cardholderUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCustomizedFieldsByCardholderUID", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCustomizedFieldsByCardholderUIDRespo" +
            "nse")]
        System.Threading.Tasks.Task UpdateCustomizedFieldsByCardholderUIDAsync(System.Guid cardholderUID, System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField> customizedFieldsToUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCustomizedFieldsByCardholderUIDs", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCustomizedFieldsByCardholderUIDsRes" +
            "ponse")]
        System.Threading.Tasks.Task UpdateCustomizedFieldsByCardholderUIDsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField> customizedFieldsToUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckCardholderNames", ReplyAction="http://tempuri.org/ICardholderWebService/CheckCardholderNamesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder>> CheckCardholderNamesAsync(System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder> cardholders, RALNONO.Server.API.Bridge.Cardholders.ServiceResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/CheckUserName", ReplyAction="http://tempuri.org/ICardholderWebService/CheckUserNameResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cardholders.ServiceResponse> CheckUserNameAsync(RALNONO.Server.API.Bridge.Cardholders.Cardholder cardholder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetAGsByCardholderUIDsIfEqual", ReplyAction="http://tempuri.org/ICardholderWebService/GetAGsByCardholderUIDsIfEqualResponse" +
            "")]
        System.Threading.Tasks.Task<string> GetAGsByCardholderUIDsIfEqualAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetAGsOfCardholderUIDsIfEqual", ReplyAction="http://tempuri.org/ICardholderWebService/GetAGsOfCardholderUIDsIfEqualResponse" +
            "")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.AccessGroup>> GetAGsOfCardholderUIDsIfEqualAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, bool lift);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholdersAGs", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholdersAGsResponse")]
        System.Threading.Tasks.Task UpdateCardholdersAGsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, string order, bool @override);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UpdateCardholdersLAGs", ReplyAction="http://tempuri.org/ICardholderWebService/UpdateCardholdersLAGsResponse")]
        System.Threading.Tasks.Task UpdateCardholdersLAGsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, string order, bool @override);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/RemoveAllAccessGroupsFromCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/RemoveAllAccessGroupsFromCardholdersR" +
            "esponse")]
        System.Threading.Tasks.Task RemoveAllAccessGroupsFromCardholdersAsync(System.Collections.Generic.List<System.Guid> chUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/UseAGsInsteadOfMagForCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/UseAGsInsteadOfMagForCardholdersResp" +
            "onse")]
        System.Threading.Tasks.Task UseAGsInsteadOfMagForCardholdersAsync(System.Guid magUID, string magAccessGroupsOrder, string magLagsOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/RedownloadCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/RedownloadCardholdersResponse")]
        System.Threading.Tasks.Task RedownloadCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetBadgeTemplateOfCardholderType", ReplyAction="http://tempuri.org/ICardholderWebService/GetBadgeTemplateOfCardholderTypeRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> GetBadgeTemplateOfCardholderTypeAsync(System.Guid cardholderTypeUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardholderWebService/GetMultipleCardholders", ReplyAction="http://tempuri.org/ICardholderWebService/GetMultipleCardholdersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Cardholder>> GetMultipleCardholdersAsync(System.Collections.Generic.List<System.Guid> uids);
    }
}
