namespace EltaVo.PDSProxy {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="PDSSoap", Namespace="http://schemas.microsoft.com/office/project/server/webservices/PDS/")]
    public class PDS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PDS() {
            this.Url = "http://localhost/projectserver/PDS.wsdl";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/PDS/SoapXMLRequest", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/PDS/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/PDS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SoapXMLRequest(string sPJAuth, string sXMLRequest) {
            object[] results = this.Invoke("SoapXMLRequest", new object[] {
                        sPJAuth,
                        sXMLRequest});
            return ((string)(results[0]));
        }
    }
}
