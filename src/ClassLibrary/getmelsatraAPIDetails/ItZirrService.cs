namespace ClassLibrary.getmelsatraAPIDetails {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ItZirrService")]
    public interface ItZirrService {
        
        // CODEGEN: Generating message contract since the wrapper name (InsertActivationKeyRequest) of message InsertActivationKeyRequest does not match the default value (InsertActivationKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/InsertActivationKey", ReplyAction="http://tempuri.org/ItZirrService/InsertActivationKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        InsertActivationKeyResponse InsertActivationKey(InsertActivationKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchActivationKeyRequest) of message SearchActivationKeyRequest does not match the default value (SearchActivationKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchActivationKey", ReplyAction="http://tempuri.org/ItZirrService/SearchActivationKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchActivationKeyResponse SearchActivationKey(SearchActivationKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateActivationRequest) of message UpdateActivationRequest does not match the default value (UpdateActivation)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateActivation", ReplyAction="http://tempuri.org/ItZirrService/UpdateActivationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UpdateActivationResponse UpdateActivation(UpdateActivationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckIsActivationKeyUsedRequest) of message CheckIsActivationKeyUsedRequest does not match the default value (CheckIsActivationKeyUsed)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CheckIsActivationKeyUsed", ReplyAction="http://tempuri.org/ItZirrService/CheckIsActivationKeyUsedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CheckIsActivationKeyUsedResponse CheckIsActivationKeyUsed(CheckIsActivationKeyUsedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckIsUserLicenseAlreadyActivatedRequest) of message CheckIsUserLicenseAlreadyActivatedRequest does not match the default value (CheckIsUserLicenseAlreadyActivated)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CheckIsUserLicenseAlreadyActivated", ReplyAction="http://tempuri.org/ItZirrService/CheckIsUserLicenseAlreadyActivatedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CheckIsUserLicenseAlreadyActivatedResponse CheckIsUserLicenseAlreadyActivated(CheckIsUserLicenseAlreadyActivatedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckIsLicenseKeyValidRequest) of message CheckIsLicenseKeyValidRequest does not match the default value (CheckIsLicenseKeyValid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CheckIsLicenseKeyValid", ReplyAction="http://tempuri.org/ItZirrService/CheckIsLicenseKeyValidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CheckIsLicenseKeyValidResponse CheckIsLicenseKeyValid(CheckIsLicenseKeyValidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserDetailsRequest) of message GetUserDetailsRequest does not match the default value (GetUserDetails)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/GetUserDetails", ReplyAction="http://tempuri.org/ItZirrService/GetUserDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetUserDetailsResponse GetUserDetails(GetUserDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchRequest) of message SearchRequest does not match the default value (Search)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/Search", ReplyAction="http://tempuri.org/ItZirrService/SearchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchResponse Search(SearchRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchByEmailActidRequest) of message SearchByEmailActidRequest does not match the default value (SearchByEmailActid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByEmailActid", ReplyAction="http://tempuri.org/ItZirrService/SearchByEmailActidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchByEmailActidResponse SearchByEmailActid(SearchByEmailActidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchByEmailMachineidRequest) of message SearchByEmailMachineidRequest does not match the default value (SearchByEmailMachineid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByEmailMachineid", ReplyAction="http://tempuri.org/ItZirrService/SearchByEmailMachineidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchByEmailMachineidResponse SearchByEmailMachineid(SearchByEmailMachineidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchByMachineidActidRequest) of message SearchByMachineidActidRequest does not match the default value (SearchByMachineidActid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByMachineidActid", ReplyAction="http://tempuri.org/ItZirrService/SearchByMachineidActidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchByMachineidActidResponse SearchByMachineidActid(SearchByMachineidActidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchByEmailidRequest) of message SearchByEmailidRequest does not match the default value (SearchByEmailid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByEmailid", ReplyAction="http://tempuri.org/ItZirrService/SearchByEmailidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchByEmailidResponse SearchByEmailid(SearchByEmailidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchByActidRequest) of message SearchByActidRequest does not match the default value (SearchByActid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByActid", ReplyAction="http://tempuri.org/ItZirrService/SearchByActidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchByActidResponse SearchByActid(SearchByActidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchByMachineidRequest) of message SearchByMachineidRequest does not match the default value (SearchByMachineid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/SearchByMachineid", ReplyAction="http://tempuri.org/ItZirrService/SearchByMachineidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SearchByMachineidResponse SearchByMachineid(SearchByMachineidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest does not match the default value (Login)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/Login", ReplyAction="http://tempuri.org/ItZirrService/LoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LoginResponse Login(LoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RegisterRequest) of message RegisterRequest does not match the default value (Register)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/Register", ReplyAction="http://tempuri.org/ItZirrService/RegisterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RegisterResponse Register(RegisterRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreatePasswordRequest) of message CreatePasswordRequest does not match the default value (CreatePassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/CreatePassword", ReplyAction="http://tempuri.org/ItZirrService/CreatePasswordResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CreatePasswordResponse CreatePassword(CreatePasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDetailsForSelectedUserRequest) of message GetDetailsForSelectedUserRequest does not match the default value (GetDetailsForSelectedUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/GetDetailsForSelectedUser", ReplyAction="http://tempuri.org/ItZirrService/GetDetailsForSelectedUserResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetDetailsForSelectedUserResponse GetDetailsForSelectedUser(GetDetailsForSelectedUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateUserDetailsWithInvoiceRequest) of message UpdateUserDetailsWithInvoiceRequest does not match the default value (UpdateUserDetailsWithInvoice)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateUserDetailsWithInvoice", ReplyAction="http://tempuri.org/ItZirrService/UpdateUserDetailsWithInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UpdateUserDetailsWithInvoiceResponse UpdateUserDetailsWithInvoice(UpdateUserDetailsWithInvoiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateUserDetailsRequest) of message UpdateUserDetailsRequest does not match the default value (UpdateUserDetails)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateUserDetails", ReplyAction="http://tempuri.org/ItZirrService/UpdateUserDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UpdateUserDetailsResponse UpdateUserDetails(UpdateUserDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (InsertUserDetailsRequest) of message InsertUserDetailsRequest does not match the default value (InsertUserDetails)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/InsertUserDetails", ReplyAction="http://tempuri.org/ItZirrService/InsertUserDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        InsertUserDetailsResponse InsertUserDetails(InsertUserDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (NotifyTransactionDetailsRequest) of message NotifyTransactionDetailsRequest does not match the default value (NotifyTransactionDetails)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/NotifyTransactionDetails", ReplyAction="http://tempuri.org/ItZirrService/NotifyTransactionDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        NotifyTransactionDetailsResponse NotifyTransactionDetails(NotifyTransactionDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateRegisteredUserDetailsRequest) of message UpdateRegisteredUserDetailsRequest does not match the default value (UpdateRegisteredUserDetails)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/UpdateRegisteredUserDetails", ReplyAction="http://tempuri.org/ItZirrService/UpdateRegisteredUserDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UpdateRegisteredUserDetailsResponse UpdateRegisteredUserDetails(UpdateRegisteredUserDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetActivationCodeRequest) of message GetActivationCodeRequest does not match the default value (GetActivationCode)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ItZirrService/GetActivationCode", ReplyAction="http://tempuri.org/ItZirrService/GetActivationCodeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetActivationCodeResponse GetActivationCode(GetActivationCodeRequest request);
    }
}
