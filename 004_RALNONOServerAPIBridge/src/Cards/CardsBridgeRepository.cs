using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Bridge.Cards
{
    public class CardsBridgeRepository : RepositoryBase, ICardsRepository
    {
        private static CardWebServiceClient _cardWebServiceClient;
        private readonly ICardWebService _cardWebServiceChannel;
        private readonly IConfiguration _configuration;
        private static ILogger<CardsBridgeRepository> _logger;

        public CardsBridgeRepository(
            IConfiguration configuration, 
            ILoggerFactory loggerFactory, 
            IHttpContextAccessor context) 
            : base(context)
        {
            _configuration = configuration;
            if (_cardWebServiceClient == null)
            {
                var endpointUrl = _configuration["baseServerUrl"] + "ICardWebService";
                _cardWebServiceClient = new CardWebServiceClient(
                    CardWebServiceClient.EndpointConfiguration.NetTcpBinding_ICardWebService, endpointUrl);
                _logger = loggerFactory.CreateLogger<CardsBridgeRepository>();
            }

            _cardWebServiceChannel = _cardWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _cardWebServiceChannel as ICommunicationObject;
        }

        public async Task<ResponseObject> InsertCardAsync(API_Card cardDTO)
        {
            ApiAuditHelper.AddUsernameToChannel(_cardWebServiceChannel as IClientChannel, HttpContext);
            var card = Mapper.Map<Card>(cardDTO);
            ServiceResponse requestRes = null;
            var res = new ResponseObject();

            try
            {
                requestRes = await _cardWebServiceChannel.InsertCardsAsync(new[] { card });
                res.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnableConnectServer, ""));
                res.OtherInfo = e;
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, $"{ex.Message}"));
                res.Success = false;
                res.OtherInfo = ex.ToJson();

            }

            if (requestRes != null && requestRes.ErrorOccurred && requestRes.ErrorMessages.Any())
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.OperationExecuting,
                    $"{requestRes.ErrorMessages.First().Message}"));
                res.OtherInfo = requestRes;
                res.Success = false;
            }

            if (res.Success)
            {
                _logger.LogDebug($"The Card <{cardDTO.CardCode}> was created successfully");
            }
            return res;
        }

        public async Task<ResponseObject> DeleteCardAsync(API_Card cardDTO)
        {
            var card = Mapper.Map<Card>(cardDTO);

            ApiAuditHelper.AddUsernameToChannel(_cardWebServiceChannel as IClientChannel, HttpContext);
            ServiceResponse requestRes = null;
            var res = new ResponseObject();

            try
            {
                requestRes = await _cardWebServiceChannel.DeleteCardsAsync(new[] { card });
                res.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnableConnectServer, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, $"{ex.Message}"));
                res.Success = false;
                res.OtherInfo = ex.ToJson();

            }

            if (requestRes != null && requestRes.ErrorOccurred && requestRes.ErrorMessages.Any())
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.OperationDeleting,
                    $"{requestRes.ErrorMessages.First().Message}"));
                res.OtherInfo = requestRes;
                res.Success = false;
            }

            if (res.Success)
            {
                _logger.LogInformation($"The Card <{cardDTO.CardCode}> was deleted successfully");
            }
            return res;
        }

        public async Task<ResponseObject> PatchCardAsync(Guid key, API_Card existCard)
        {
            var card = Mapper.Map<Card>(existCard);
            ApiAuditHelper.AddUsernameToChannel(_cardWebServiceChannel as IClientChannel, HttpContext);
            ServiceResponse serviceResponse = null;
            var res = new ResponseObject();
        
            try
            {
                serviceResponse = await _cardWebServiceChannel.UpdateOneCardForAPIAsync(card);
                res.Success = true;
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, $"{ex.Message}"));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }
        
            if (serviceResponse == null || (!serviceResponse.ErrorOccurred && serviceResponse.ErrorMessages.Length == 0))
                return res;
        
            _logger.LogWarning("Error patch card", serviceResponse);
            res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.OperationUpdating,
                $"{serviceResponse.ErrorMessages.First().Message}"));
            res.OtherInfo = serviceResponse;
            res.Success = false;
            return res;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Card", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Card
    {
        
        private string CardCodeField;
        
        private Cardholder CardholderField;
        
        private System.Nullable<System.Guid> CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Cards[] Controllers_CardsField;
        
        private bool Controllers_CardsIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsNewField;
        
        private bool IsVirtualField;
        
        private bool IsWrongField;
        
        private ReaderFunction ReaderFunctionField;
        
        private System.Guid ReaderFunctionUIDField;
        
        private byte StatusField;
        
        private byte TechnologyTypeField;
        
        private System.Guid UIDField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardCode {
            get {
                return this.CardCodeField;
            }
            set {
                this.CardCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Cards[] Controllers_Cards {
            get {
                return this.Controllers_CardsField;
            }
            set {
                this.Controllers_CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded {
            get {
                return this.Controllers_CardsIsLoadedField;
            }
            set {
                this.Controllers_CardsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                this.IsNewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVirtual {
            get {
                return this.IsVirtualField;
            }
            set {
                this.IsVirtualField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWrong {
            get {
                return this.IsWrongField;
            }
            set {
                this.IsWrongField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReaderFunction ReaderFunction {
            get {
                return this.ReaderFunctionField;
            }
            set {
                this.ReaderFunctionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderFunctionUID {
            get {
                return this.ReaderFunctionUIDField;
            }
            set {
                this.ReaderFunctionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TechnologyType {
            get {
                return this.TechnologyTypeField;
            }
            set {
                this.TechnologyTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }
}
