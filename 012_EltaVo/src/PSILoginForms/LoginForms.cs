namespace EltaVo.PSILoginForms {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LoginFormsSoap", Namespace="http://schemas.microsoft.com/office/project/server/webservices/LoginForms/")]
    public class LoginForms : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public LoginForms() {
            this.Url = "http://localhost/pwa/_vti_bin/psi/LoginForms.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/LoginForms/Login", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/LoginForms/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/LoginForms/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login(string username, string password) {
            object[] results = this.Invoke("Login", new object[] {
                        username,
                        password});
            return ((bool)(results[0]));
        }
    }
}
