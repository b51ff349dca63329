namespace RALNONO.Server.API.Bridge.AlarmZone {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class AlarmZoneWebServiceClient : System.ServiceModel.ClientBase<IAlarmZoneWebService>, IAlarmZoneWebService {

        public enum EndpointConfiguration {
            WSHttpBinding_IAlarmZoneWebService,
            NetTcpBinding_IAlarmZoneWebService,
        }

        public AlarmZoneWebServiceClient(AlarmZoneWebServiceClient.EndpointConfiguration endpointConfiguration) : 
                base(AlarmZoneWebServiceClient.GetBindingForEndpoint(endpointConfiguration), AlarmZoneWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AlarmZoneWebServiceClient(AlarmZoneWebServiceClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(AlarmZoneWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AlarmZoneWebServiceClient(AlarmZoneWebServiceClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(AlarmZoneWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AlarmZoneWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteAlarmZonesAsync(System.Guid[] alarmZoneUIDs) {
            return base.Channel.DeleteAlarmZonesAsync(alarmZoneUIDs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertAlarmZonesAsync(RALNONO.Server.API.Bridge.AlarmZone.InputGroup[] alarmZones) {
            return base.Channel.InsertAlarmZonesAsync(alarmZones);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateAlarmZonesAsync(RALNONO.Server.API.Bridge.AlarmZone.InputGroup[] alarmZones, bool forceDownload) {
            return base.Channel.UpdateAlarmZonesAsync(alarmZones, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ArmDisarmAlarmZonesAsync(System.Guid[] alarmZoneUIDs, AlarmZoneActionType alarmZoneActionType, System.Guid userUID, short minuteDuration, short secondDuration) {
            return base.Channel.ArmDisarmAlarmZonesAsync(alarmZoneUIDs, alarmZoneActionType, userUID, minuteDuration, secondDuration);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CancelTemporaryOperationAsync(System.Guid userUID, System.Guid[] alarmZoneUIDs) {
            return base.Channel.CancelTemporaryOperationAsync(userUID, alarmZoneUIDs);
        }
        
        public System.Threading.Tasks.Task RemoveInputsFromAlarmZoneAsync(System.Guid[] inputUIDs) {
            return base.Channel.RemoveInputsFromAlarmZoneAsync(inputUIDs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ReturnToWeeklyProgramAsync(System.Guid userUID, System.Guid[] alarmZoneUIDs) {
            return base.Channel.ReturnToWeeklyProgramAsync(userUID, alarmZoneUIDs);
        }
        
        public System.Threading.Tasks.Task UpdateAlarmZoneStatusFromControllerEventAsync(System.Guid[] alarmZoneUIDs, string readerName, AlarmZoneActionType alarmZoneActionType, byte delayMinutes, byte delaySeconds) {
            return base.Channel.UpdateAlarmZoneStatusFromControllerEventAsync(alarmZoneUIDs, readerName, alarmZoneActionType, delayMinutes, delaySeconds);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> GetAllowedInputsForAlarmZoneAsync(RALNONO.Server.API.Bridge.AlarmZone.InputGroup alarmZone) {
            return base.Channel.GetAllowedInputsForAlarmZoneAsync(alarmZone);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteAlarmZonesWithGRsAsync(System.Guid[] alarmZoneUIDs) {
            return base.Channel.DeleteAlarmZonesWithGRsAsync(alarmZoneUIDs);
        }
        
        public System.Threading.Tasks.Task<bool> IsAnyGRConnectedToOtherAZsAsync(System.Guid azUID) {
            return base.Channel.IsAnyGRConnectedToOtherAZsAsync(azUID);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.AlarmZone.InputGroup> GetAlarmZoneAsync(System.Guid uid) {
            return base.Channel.GetAlarmZoneAsync(uid);
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> GetAlarmZoneUIDsFromActionAsync(System.Guid actionUID) {
            return base.Channel.GetAlarmZoneUIDsFromActionAsync(actionUID);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> AcknowledgeAlarmZoneAsync(System.Guid alarmZoneUID) {
            return base.Channel.AcknowledgeAlarmZoneAsync(alarmZoneUID);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.AlarmZone.InputGroup[]> GetAlarmZonesWithInputsAsync(System.Guid[] alarmZoneUIDs) {
            return base.Channel.GetAlarmZonesWithInputsAsync(alarmZoneUIDs);
        }
        
        public System.Threading.Tasks.Task<System.Guid> PrepareWcfInfoForReflexAsync() {
            return base.Channel.PrepareWcfInfoForReflexAsync();
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(AlarmZoneWebServiceClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == AlarmZoneWebServiceClient.EndpointConfiguration.WSHttpBinding_IAlarmZoneWebService)) {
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
            if ((endpointConfiguration == AlarmZoneWebServiceClient.EndpointConfiguration.NetTcpBinding_IAlarmZoneWebService)) {
                System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.TransferMode = System.ServiceModel.TransferMode.Streamed;
                result.Security.Mode = System.ServiceModel.SecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(AlarmZoneWebServiceClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == AlarmZoneWebServiceClient.EndpointConfiguration.WSHttpBinding_IAlarmZoneWebService)) {
                return new System.ServiceModel.EndpointAddress("http://alarmhost.example:7654/RALNONOServer/IAlarmZoneWebService");
            }
            if ((endpointConfiguration == AlarmZoneWebServiceClient.EndpointConfiguration.NetTcpBinding_IAlarmZoneWebService)) {
                return new System.ServiceModel.EndpointAddress("net.tcp://alarmhost.example:8765/RALNONOServer/IAlarmZoneWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
    }
}
