namespace Bump.info.renlalin.www {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CurrentVersionCompletedEventHandler(object sender, CurrentVersionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DownloadAddressCompletedEventHandler(object sender, DownloadAddressCompletedEventArgs e);
    
    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name="DownloadVersionSoap", Namespace="http://tempuri.org/")]
    public partial class DownloadVersion : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DownloadVersion() {
            this.Url = global::Bump.Properties.Settings.Default.Bump_info_renlalin_www_DownloadVersion;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CurrentVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CurrentVersion(string productName) {
            object[] results = this.Invoke("CurrentVersion", new object[] {
                        productName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DownloadAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DownloadAddress(string productName) {
            object[] results = this.Invoke("DownloadAddress", new object[] {
                        productName});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    public partial class CurrentVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CurrentVersionCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class DownloadAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DownloadAddressCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
