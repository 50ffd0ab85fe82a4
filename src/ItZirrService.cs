[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="ItZirrService")]
public interface ItZirrService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/InsertActivationKey", ReplyAction="http://tempuri.org/ItZirrService/InsertActivationKeyResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    InsertActivationKeyResponse InsertActivationKey(InsertActivationKeyRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchActivationKey", ReplyAction="http://tempuri.org/ItZirrService/SearchActivationKeyResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchActivationKeyResponse SearchActivationKey(SearchActivationKeyRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateActivation", ReplyAction="http://tempuri.org/ItZirrService/UpdateActivationResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    UpdateActivationResponse UpdateActivation(UpdateActivationRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CheckIsActivationKeyUsed", ReplyAction="http://tempuri.org/ItZirrService/CheckIsActivationKeyUsedResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    CheckIsActivationKeyUsedResponse CheckIsActivationKeyUsed(CheckIsActivationKeyUsedRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CheckIsUserLicenseAlreadyActivated", ReplyAction="http://tempuri.org/ItZirrService/CheckIsUserLicenseAlreadyActivatedResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    CheckIsUserLicenseAlreadyActivatedResponse CheckIsUserLicenseAlreadyActivated(CheckIsUserLicenseAlreadyActivatedRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CheckIsLicenseKeyValid", ReplyAction="http://tempuri.org/ItZirrService/CheckIsLicenseKeyValidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    CheckIsLicenseKeyValidResponse CheckIsLicenseKeyValid(CheckIsLicenseKeyValidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/GetUserDetails", ReplyAction="http://tempuri.org/ItZirrService/GetUserDetailsResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetUserDetailsResponse GetUserDetails(GetUserDetailsRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/Search", ReplyAction="http://tempuri.org/ItZirrService/SearchResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchResponse Search(SearchRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByEmailActid", ReplyAction="http://tempuri.org/ItZirrService/SearchByEmailActidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchByEmailActidResponse SearchByEmailActid(SearchByEmailActidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByEmailMachineid", ReplyAction="http://tempuri.org/ItZirrService/SearchByEmailMachineidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchByEmailMachineidResponse SearchByEmailMachineid(SearchByEmailMachineidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByMachineidActid", ReplyAction="http://tempuri.org/ItZirrService/SearchByMachineidActidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchByMachineidActidResponse SearchByMachineidActid(SearchByMachineidActidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByEmailid", ReplyAction="http://tempuri.org/ItZirrService/SearchByEmailidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchByEmailidResponse SearchByEmailid(SearchByEmailidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByActid", ReplyAction="http://tempuri.org/ItZirrService/SearchByActidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchByActidResponse SearchByActid(SearchByActidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByMachineid", ReplyAction="http://tempuri.org/ItZirrService/SearchByMachineidResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SearchByMachineidResponse SearchByMachineid(SearchByMachineidRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/Login", ReplyAction="http://tempuri.org/ItZirrService/LoginResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    LoginResponse Login(LoginRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/Register", ReplyAction="http://tempuri.org/ItZirrService/RegisterResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    RegisterResponse Register(RegisterRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CreatePassword", ReplyAction="http://tempuri.org/ItZirrService/CreatePasswordResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    CreatePasswordResponse CreatePassword(CreatePasswordRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/GetDetailsForSelectedUser", ReplyAction="http://tempuri.org/ItZirrService/GetDetailsForSelectedUserResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetDetailsForSelectedUserResponse GetDetailsForSelectedUser(GetDetailsForSelectedUserRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateUserDetailsWithInvoice", ReplyAction="http://tempuri.org/ItZirrService/UpdateUserDetailsWithInvoiceResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    UpdateUserDetailsWithInvoiceResponse UpdateUserDetailsWithInvoice(UpdateUserDetailsWithInvoiceRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateUserDetails", ReplyAction="http://tempuri.org/ItZirrService/UpdateUserDetailsResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    UpdateUserDetailsResponse UpdateUserDetails(UpdateUserDetailsRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/InsertUserDetails", ReplyAction="http://tempuri.org/ItZirrService/InsertUserDetailsResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    InsertUserDetailsResponse InsertUserDetails(InsertUserDetailsRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/NotifyTransactionDetails", ReplyAction="http://tempuri.org/ItZirrService/NotifyTransactionDetailsResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    NotifyTransactionDetailsResponse NotifyTransactionDetails(NotifyTransactionDetailsRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateRegisteredUserDetails", ReplyAction="http://tempuri.org/ItZirrService/UpdateRegisteredUserDetailsResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    UpdateRegisteredUserDetailsResponse UpdateRegisteredUserDetails(UpdateRegisteredUserDetailsRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/GetActivationCode", ReplyAction="http://tempuri.org/ItZirrService/GetActivationCodeResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetActivationCodeResponse GetActivationCode(GetActivationCodeRequest request);
}
