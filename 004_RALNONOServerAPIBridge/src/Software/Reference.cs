namespace RALNONO.Server.API.Bridge.Software {
    
    
    /// <summary>
    /// ErrorType
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
    
    /// <summary>
    /// GuiOperationType
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GuiOperationType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum GuiOperationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Logout = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Login = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisplayMessage = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BringToFront = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlaySound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Close = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenWindow = 6,
    }
}
