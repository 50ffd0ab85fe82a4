namespace brareLor {
    
    
    // The address of the licence service that ActivatetZirr calls; a run or test points it at
    // this machine by setting it.
    public sealed partial class brareLorValue {
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.licensing.example/brareLorService/brareLorService.svc")]
        public string LicenceServiceAddress {
            get {
                return ((string)(this["LicenceServiceAddress"]));
            }
            set {
                this["LicenceServiceAddress"] = value;
            }
        }
    }
}
