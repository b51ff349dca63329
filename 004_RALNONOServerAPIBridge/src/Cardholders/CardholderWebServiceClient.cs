using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.Cardholders
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    public class CardholderWebServiceClient : ClientBase<ICardholderWebService>, ICardholderWebService
    {
        public CardholderWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(CardholderWebServiceClient.GetBindingForEndpoint(endpointConfiguration), CardholderWebServiceClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public CardholderWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(CardholderWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public CardholderWebServiceClient(EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress) : 
                base(CardholderWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public CardholderWebServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public System.Threading.Tasks.Task<CheckCardholderIntegrityForDatabaseResponse> CheckCardholderIntegrityForDatabaseAsync(CheckCardholderIntegrityForDatabaseRequest request)
        {
            return base.Channel.CheckCardholderIntegrityForDatabaseAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CreateNewCardholderGroupAsync(string firstCardCode, int quantity, int position, ReaderTechnology technology, ReaderFunctionType readerFunc, System.Guid magUID, Cardholder asCardholder, System.Guid ownerSiteUID)
        {
            return base.Channel.CreateNewCardholderGroupAsync(firstCardCode, quantity, position, technology, readerFunc, magUID, asCardholder, ownerSiteUID);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAllCompaniesAsync()
        {
            return base.Channel.GetAllCompaniesAsync();
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertCardholdersAsync(System.Collections.Generic.List<Cardholder> cardholders)
        {
            return base.Channel.InsertCardholdersAsync(cardholders);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> RemoveAllArchivedCardholdersAsync()
        {
            return base.Channel.RemoveAllArchivedCardholdersAsync();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Cardholder>> SearchAsync(string term, bool withDeleted)
        {
            return base.Channel.SearchAsync(term, withDeleted);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateCardholdersAsync(System.Collections.Generic.List<Cardholder> entities, bool forceDownload)
        {
            return base.Channel.UpdateCardholdersAsync(entities, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CheckAllowDeleteBadgeGroupOperationAsync()
        {
            return base.Channel.CheckAllowDeleteBadgeGroupOperationAsync();
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CheckAllowCreateBadgeGroupOperationAsync(bool alsoCardholders)
        {
            return base.Channel.CheckAllowCreateBadgeGroupOperationAsync(alsoCardholders);
        }
        
        public System.Threading.Tasks.Task AttachSecurityGroupAsync(string fieldSelectorName, string fieldSelectorValue, System.Guid uid)
        {
            return base.Channel.AttachSecurityGroupAsync(fieldSelectorName, fieldSelectorValue, uid);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CheckSaveCardOperationAsync(System.Collections.Generic.List<Card> cards)
        {
            return base.Channel.CheckSaveCardOperationAsync(cards);
        }
        
        public System.Threading.Tasks.Task<bool> AreCardsConnectedToCardholderAsync(System.Collections.Generic.List<System.Guid> cardUIDs, System.Guid cardholderUID)
        {
            return base.Channel.AreCardsConnectedToCardholderAsync(cardUIDs, cardholderUID);
        }
        
        public System.Threading.Tasks.Task<bool> AreThereArchivedCardholdersAsync()
        {
            return base.Channel.AreThereArchivedCardholdersAsync();
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> RemoveAllCardholdersWithoutBadgeAsync()
        {
            return base.Channel.RemoveAllCardholdersWithoutBadgeAsync();
        }
        
        public System.Threading.Tasks.Task<bool> AreThereCardholdersWithoutBadgeAsync()
        {
            return base.Channel.AreThereCardholdersWithoutBadgeAsync();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<ItemId>> GetCardhDolderItemIdsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs)
        {
            return base.Channel.GetCardhDolderItemIdsAsync(cardholderUIDs);
        }
        
        public System.Threading.Tasks.Task<bool> IsOthersHasSameCompanyAsync(string companyName, System.Guid checkedId)
        {
            return base.Channel.IsOthersHasSameCompanyAsync(companyName, checkedId);
        }
        
        public System.Threading.Tasks.Task ChangeAllCompaniesAsync(string oldCompanyName, string newCompanyName)
        {
            return base.Channel.ChangeAllCompaniesAsync(oldCompanyName, newCompanyName);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateCardholdersFromImportAsync(System.Collections.Generic.List<Cardholder> cardholdersToUpdate, System.Collections.Generic.Dictionary<System.Guid, System.Guid> cardholdersToBeUpdatedDictionary, ReaderTechnology defaultCardTechnology, System.Collections.Generic.List<CustomizedField> customFields)
        {
            return base.Channel.UpdateCardholdersFromImportAsync(cardholdersToUpdate, cardholdersToBeUpdatedDictionary, defaultCardTechnology, customFields);
        }
        
        public System.Threading.Tasks.Task UpdateBPTemplateForCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, string template)
        {
            return base.Channel.UpdateBPTemplateForCardholdersAsync(cardholderUIDs, template);
        }
        
        public System.Threading.Tasks.Task UpdateBPTemplateForCardholderTypesAsync(System.Collections.Generic.List<System.Guid> typeUIDs, string templateName)
        {
            return base.Channel.UpdateBPTemplateForCardholderTypesAsync(typeUIDs, templateName);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, string>> GetBPTemplatesForCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs)
        {
            return base.Channel.GetBPTemplatesForCardholdersAsync(cardholderUIDs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> AddAgToCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, System.Guid accessGroupUID, string magSuffix)
        {
            return base.Channel.AddAgToCardholdersAsync(cardholderUIDs, accessGroupUID, magSuffix);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateCardholdersFromMagsAsync(System.Collections.Generic.List<Cardholder> entities, bool forceDownload)
        {
            return base.Channel.UpdateCardholdersFromMagsAsync(entities, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ArchiveCardholdersAsync(System.Collections.Generic.List<System.Guid> select)
        {
            return base.Channel.ArchiveCardholdersAsync(select);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> RemoveAndDeleteCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholdersToDeleteUIDs, System.Collections.Generic.List<System.Tuple<System.Guid, System.Guid>> cardholdersAndCardsUIDs, CardholderDeleteMode deleteMode)
        {
            return base.Channel.RemoveAndDeleteCardholdersAsync(cardholdersToDeleteUIDs, cardholdersAndCardsUIDs, deleteMode);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CheckCardholderCompatibleWithCardForLimitedMagAsync(Card card, Cardholder cardholder)
        {
            return base.Channel.CheckCardholderCompatibleWithCardForLimitedMagAsync(card, cardholder);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> RemoveAndDeleteCardholdersWithTaskAsync(System.Guid taskUID, System.Collections.Generic.List<System.Guid> cardholdersToDeleteUIDs, System.Collections.Generic.List<System.Tuple<System.Guid, System.Guid>> cardholdersAndCardsUIDs, CardholderDeleteMode deleteMode)
        {
            return base.Channel.RemoveAndDeleteCardholdersWithTaskAsync(taskUID, cardholdersToDeleteUIDs, cardholdersAndCardsUIDs, deleteMode);
        }
        
        public System.Threading.Tasks.Task SwitchCardsInCardholderAsync(System.Guid taskUID, Cardholder cardholder, System.Guid oldUID, System.Guid selectedCardUID)
        {
            return base.Channel.SwitchCardsInCardholderAsync(taskUID, cardholder, oldUID, selectedCardUID);
        }
        
        public System.Threading.Tasks.Task<CardholdersGrid> GetCardholderGridByUIDAsync(System.Guid cardholderUID)
        {
            return base.Channel.GetCardholderGridByUIDAsync(cardholderUID);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateCardholderAsync(System.Guid uid, Cardholder cardholder, bool forceDownload)
        {
            return base.Channel.UpdateCardholderAsync(uid, cardholder, forceDownload);
        }
        
        public System.Threading.Tasks.Task<Cardholder> GetCardholderByIdAsync(System.Guid uid)
        {
            return base.Channel.GetCardholderByIdAsync(uid);
        }
        
        public System.Threading.Tasks.Task InvalidateCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholdersToValidate, bool isValidated)
        {
            return base.Channel.InvalidateCardholdersAsync(cardholdersToValidate, isValidated);
        }
        
        public System.Threading.Tasks.Task UpdateCardholderPhotosAsync(System.Collections.Generic.List<System.Tuple<System.Guid, byte[]>> cardholderPhotos)
        {
            return base.Channel.UpdateCardholderPhotosAsync(cardholderPhotos);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<LiteCustomizedField>> GetCustomizedFieldsByCardholderUIDAsync(System.Guid cardholderUID)
        {
            return base.Channel.GetCustomizedFieldsByCardholderUIDAsync(cardholderUID);
        }
        
        public System.Threading.Tasks.Task UpdateCustomizedFieldsByCardholderUIDAsync(System.Guid cardholderUID, System.Collections.Generic.List<LiteCustomizedField> customizedFieldsToUpdate)
        {
            return base.Channel.UpdateCustomizedFieldsByCardholderUIDAsync(cardholderUID, customizedFieldsToUpdate);
        }
        
        public System.Threading.Tasks.Task UpdateCustomizedFieldsByCardholderUIDsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, System.Collections.Generic.List<LiteCustomizedField> customizedFieldsToUpdate)
        {
            return base.Channel.UpdateCustomizedFieldsByCardholderUIDsAsync(cardholderUIDs, customizedFieldsToUpdate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Cardholder>> CheckCardholderNamesAsync(System.Collections.Generic.List<Cardholder> cardholders, ServiceResponse response)
        {
            return base.Channel.CheckCardholderNamesAsync(cardholders, response);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CheckUserNameAsync(Cardholder cardholder)
        {
            return base.Channel.CheckUserNameAsync(cardholder);
        }
        
        public System.Threading.Tasks.Task<string> GetAGsByCardholderUIDsIfEqualAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs)
        {
            return base.Channel.GetAGsByCardholderUIDsIfEqualAsync(cardholderUIDs);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<AccessGroup>> GetAGsOfCardholderUIDsIfEqualAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, bool lift)
        {
            return base.Channel.GetAGsOfCardholderUIDsIfEqualAsync(cardholderUIDs, lift);
        }
        
        public System.Threading.Tasks.Task UpdateCardholdersAGsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, string order, bool @override)
        {
            return base.Channel.UpdateCardholdersAGsAsync(cardholderUIDs, order, @override);
        }
        
        public System.Threading.Tasks.Task UpdateCardholdersLAGsAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs, string order, bool @override)
        {
            return base.Channel.UpdateCardholdersLAGsAsync(cardholderUIDs, order, @override);
        }

        public System.Threading.Tasks.Task RemoveAllAccessGroupsFromCardholdersAsync(System.Collections.Generic.List<System.Guid> chUIDs)
        {
            return base.Channel.RemoveAllAccessGroupsFromCardholdersAsync(chUIDs);
        }
        
        public System.Threading.Tasks.Task UseAGsInsteadOfMagForCardholdersAsync(System.Guid magUID, string magAccessGroupsOrder, string magLagsOrder)
        {
            return base.Channel.UseAGsInsteadOfMagForCardholdersAsync(magUID, magAccessGroupsOrder, magLagsOrder);
        }
        
        public System.Threading.Tasks.Task RedownloadCardholdersAsync(System.Collections.Generic.List<System.Guid> cardholderUIDs)
        {
            return base.Channel.RedownloadCardholdersAsync(cardholderUIDs);
        }
        
        public System.Threading.Tasks.Task<string> GetBadgeTemplateOfCardholderTypeAsync(System.Guid cardholderTypeUID)
        {
            return base.Channel.GetBadgeTemplateOfCardholderTypeAsync(cardholderTypeUID);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Cardholder>> GetMultipleCardholdersAsync(System.Collections.Generic.List<System.Guid> uids)
        {
            return base.Channel.GetMultipleCardholdersAsync(uids);
        }

        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ICardholderWebService))
            {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = int.MaxValue;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ICardholderWebService))
            {
                System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.TransferMode = System.ServiceModel.TransferMode.Streamed;
                result.Security.Mode = System.ServiceModel.SecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ICardholderWebService))
            {
                return new EndpointAddress("http://server-host.example:7654/RALNONOServer/ICardholderWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ICardholderWebService))
            {
                return new EndpointAddress("net.tcp://server-host.example:8765/RALNONOServer/ICardholderWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        public enum EndpointConfiguration
        {
            WSHttpBinding_ICardholderWebService,

            NetTcpBinding_ICardholderWebService,
        }
    }
}
