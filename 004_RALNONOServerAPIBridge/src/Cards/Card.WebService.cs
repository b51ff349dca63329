namespace RALNONO.Server.API.Bridge.Cards
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
  public class CardWebServiceClient : System.ServiceModel.ClientBase<ICardWebService>, ICardWebService {
    
    public CardWebServiceClient(EndpointConfiguration endpointConfiguration) : 
            base(CardWebServiceClient.GetBindingForEndpoint(endpointConfiguration), CardWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
      this.Endpoint.Name = endpointConfiguration.ToString();
    }
    
    public CardWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
            base(CardWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
      this.Endpoint.Name = endpointConfiguration.ToString();
    }
    
    public CardWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(CardWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
      this.Endpoint.Name = endpointConfiguration.ToString();
    }
    
    public CardWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> DeleteCardGroupAsync(System.Guid taskUID, Card[] cards, bool alsoCardholders, bool removeCards, bool removeCardholders) {
      return base.Channel.DeleteCardGroupAsync(taskUID, cards, alsoCardholders, removeCards, removeCardholders);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> DeleteCardsAsync(Card[] entities) {
      return base.Channel.DeleteCardsAsync(entities);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> DiscardCardsAsync(Card[] cards) {
      return base.Channel.DiscardCardsAsync(cards);
    }
    
    public System.Threading.Tasks.Task<Card[]> GetCardsByCodesAsync(string[] cardCodes, ReaderFunctionType readerFunction) {
      return base.Channel.GetCardsByCodesAsync(cardCodes, readerFunction);
    }
    
    public System.Threading.Tasks.Task<int> GetTotalNumberOfRecordsAsync(string filter) {
      return base.Channel.GetTotalNumberOfRecordsAsync(filter);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> InsertCardsAsync(Card[] entities) {
      return base.Channel.InsertCardsAsync(entities);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> RemoveCardsAsync(Card[] cards) {
      return base.Channel.RemoveCardsAsync(cards);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> UpdateCardsAsync(Card[] entities, bool areLprCards, bool dontAudit) {
      return base.Channel.UpdateCardsAsync(entities, areLprCards, dontAudit);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> RemoveAllUnallocatedCardsAsync() {
      return base.Channel.RemoveAllUnallocatedCardsAsync();
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> RemoveAllDeletedCardsAsync() {
      return base.Channel.RemoveAllDeletedCardsAsync();
    }
    
    public System.Threading.Tasks.Task CreateCardGroupAsync(string firstCardCode, int quantity, int position, ReaderTechnology technology, ReaderFunctionType readerFunc) {
      return base.Channel.CreateCardGroupAsync(firstCardCode, quantity, position, technology, readerFunc);
    }
    
    public System.Threading.Tasks.Task DeleteGroupOfCardsAsync(string firstCardCode, int quantity, int position, bool alsoCardholders, ReaderFunctionType readerFunction, bool removeCards, bool removeCardholders) {
      return base.Channel.DeleteGroupOfCardsAsync(firstCardCode, quantity, position, alsoCardholders, readerFunction, removeCards, removeCardholders);
    }
    
    public System.Threading.Tasks.Task<bool> DoesCardCodeAlreadyExistsAsync(Card card) {
      return base.Channel.DoesCardCodeAlreadyExistsAsync(card);
    }
    
    public System.Threading.Tasks.Task<bool> AreThereDeletedBadgesAsync() {
      return base.Channel.AreThereDeletedBadgesAsync();
    }
    
    public System.Threading.Tasks.Task<bool> AreThereUnallocatedBadgesAsync() {
      return base.Channel.AreThereUnallocatedBadgesAsync();
    }
    
    public System.Threading.Tasks.Task<System.Tuple<string, ReaderFunctionType>[]> CheckEnrolledCardCodesAsync(System.Tuple<string, ReaderFunctionType>[] cardCodes) {
      return base.Channel.CheckEnrolledCardCodesAsync(cardCodes);
    }
    
    public System.Threading.Tasks.Task<ServiceResponse> UpdateOneCardForAPIAsync(Card card) {
      return base.Channel.UpdateOneCardForAPIAsync(card);
    }
    
    public virtual System.Threading.Tasks.Task OpenAsync() {
      return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
    }
    
    public virtual System.Threading.Tasks.Task CloseAsync() {
      return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
    }
    
    private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
      if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ICardWebService)) {
        System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
        System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
        result.Elements.Add(textBindingElement);
        System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
        httpBindingElement.AllowCookies = true;
        httpBindingElement.MaxBufferSize = int.MaxValue;
        httpBindingElement.MaxReceivedMessageSize = 2147483647;
        result.Elements.Add(httpBindingElement);
        return result;
      }
      if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ICardWebService)) {
        System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
        result.MaxBufferSize = int.MaxValue;
        result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
        result.MaxReceivedMessageSize = 2147483647;
        result.TransferMode = System.ServiceModel.TransferMode.Buffered;
        result.Security.Mode = System.ServiceModel.SecurityMode.None;
        return result;
      }
      throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
    }
    
    private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
      if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ICardWebService)) {
        return new System.ServiceModel.EndpointAddress("http://devhost.example:7654/RALNONOServer/ICardWebService");
      }
      if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ICardWebService)) {
        return new System.ServiceModel.EndpointAddress("net.tcp://devhost.example:8765/RALNONOServer/ICardWebService");
      }
      throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
    }
    
    public enum EndpointConfiguration {
      
      WSHttpBinding_ICardWebService,
      
      NetTcpBinding_ICardWebService,
    }
  }
}
