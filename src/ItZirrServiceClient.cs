/// <summary>
/// Client of the licence service: each call goes through its message contract on the global
/// ItZirrService interface.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class ItZirrServiceClient : System.ServiceModel.ClientBase<ItZirrService> {
    
    public ItZirrServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public int UpdateRegisteredUserDetails(string machineid, string licenseKey, bool status, string randomDigit) {
        UpdateRegisteredUserDetailsRequest inValue = new UpdateRegisteredUserDetailsRequest(machineid, licenseKey, status, randomDigit);
        UpdateRegisteredUserDetailsResponse retVal = base.Channel.UpdateRegisteredUserDetails(inValue);
        return retVal.UpdateRegisteredUserDetailsResult;
    }
    
    public string GetActivationCode(string machineid, string licenseKey) {
        GetActivationCodeRequest inValue = new GetActivationCodeRequest(machineid, licenseKey);
        GetActivationCodeResponse retVal = base.Channel.GetActivationCode(inValue);
        return retVal.GetActivationCodeResult;
    }
}
