namespace RALNONO.Server.API.Bridge.Cards {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioFingerprintStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.BioEnums")]
    public enum BioFingerprintStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoFingerprint = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExist = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessfullyLoaded = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enrolling = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enrolled = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
        Type_H = 2048,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Cards.ICardWebService")]
    public interface ICardWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/DeleteCardGroup", ReplyAction="http://tempuri.org/ICardWebService/DeleteCardGroupResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> DeleteCardGroupAsync(System.Guid taskUID, RALNONO.Server.API.Bridge.Cards.Card[] cards, bool alsoCardholders, bool removeCards, bool removeCardholders);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/DeleteCards", ReplyAction="http://tempuri.org/ICardWebService/DeleteCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> DeleteCardsAsync(RALNONO.Server.API.Bridge.Cards.Card[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/DiscardCards", ReplyAction="http://tempuri.org/ICardWebService/DiscardCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> DiscardCardsAsync(RALNONO.Server.API.Bridge.Cards.Card[] cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/GetCardsByCodes", ReplyAction="http://tempuri.org/ICardWebService/GetCardsByCodesResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.Card[]> GetCardsByCodesAsync(string[] cardCodes, RALNONO.Server.API.Bridge.Cards.ReaderFunctionType readerFunction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/GetTotalNumberOfRecords", ReplyAction="http://tempuri.org/ICardWebService/GetTotalNumberOfRecordsResponse")]
        System.Threading.Tasks.Task<int> GetTotalNumberOfRecordsAsync(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/InsertCards", ReplyAction="http://tempuri.org/ICardWebService/InsertCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> InsertCardsAsync(RALNONO.Server.API.Bridge.Cards.Card[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/RemoveCards", ReplyAction="http://tempuri.org/ICardWebService/RemoveCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> RemoveCardsAsync(RALNONO.Server.API.Bridge.Cards.Card[] cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/UpdateCards", ReplyAction="http://tempuri.org/ICardWebService/UpdateCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> UpdateCardsAsync(RALNONO.Server.API.Bridge.Cards.Card[] entities, bool areLprCards, bool dontAudit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/RemoveAllUnallocatedCards", ReplyAction="http://tempuri.org/ICardWebService/RemoveAllUnallocatedCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> RemoveAllUnallocatedCardsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/RemoveAllDeletedCards", ReplyAction="http://tempuri.org/ICardWebService/RemoveAllDeletedCardsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> RemoveAllDeletedCardsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/CreateCardGroup", ReplyAction="http://tempuri.org/ICardWebService/CreateCardGroupResponse")]
        System.Threading.Tasks.Task CreateCardGroupAsync(string firstCardCode, int quantity, int position, RALNONO.Server.API.Bridge.Cards.ReaderTechnology technology, RALNONO.Server.API.Bridge.Cards.ReaderFunctionType readerFunc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/DeleteGroupOfCards", ReplyAction="http://tempuri.org/ICardWebService/DeleteGroupOfCardsResponse")]
        System.Threading.Tasks.Task DeleteGroupOfCardsAsync(string firstCardCode, int quantity, int position, bool alsoCardholders, RALNONO.Server.API.Bridge.Cards.ReaderFunctionType readerFunction, bool removeCards, bool removeCardholders);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/DoesCardCodeAlreadyExists", ReplyAction="http://tempuri.org/ICardWebService/DoesCardCodeAlreadyExistsResponse")]
        System.Threading.Tasks.Task<bool> DoesCardCodeAlreadyExistsAsync(RALNONO.Server.API.Bridge.Cards.Card card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/AreThereDeletedBadges", ReplyAction="http://tempuri.org/ICardWebService/AreThereDeletedBadgesResponse")]
        System.Threading.Tasks.Task<bool> AreThereDeletedBadgesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/AreThereUnallocatedBadges", ReplyAction="http://tempuri.org/ICardWebService/AreThereUnallocatedBadgesResponse")]
        System.Threading.Tasks.Task<bool> AreThereUnallocatedBadgesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/CheckEnrolledCardCodes", ReplyAction="http://tempuri.org/ICardWebService/CheckEnrolledCardCodesResponse")]
        System.Threading.Tasks.Task<System.Tuple<string, RALNONO.Server.API.Bridge.Cards.ReaderFunctionType>[]> CheckEnrolledCardCodesAsync(System.Tuple<string, RALNONO.Server.API.Bridge.Cards.ReaderFunctionType>[] cardCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICardWebService/UpdateOneCardForAPI", ReplyAction="http://tempuri.org/ICardWebService/UpdateOneCardForAPIResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Cards.ServiceResponse> UpdateOneCardForAPIAsync(RALNONO.Server.API.Bridge.Cards.Card card);
    }
}
