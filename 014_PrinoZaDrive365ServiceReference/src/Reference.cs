namespace PrinoZa.Drive365ServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListFilesInPersonalFolder", WrapperNamespace="https://www.planner.example/drive365service/", IsWrapped=true)]
    public class ListFilesInPersonalFolderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://www.planner.example/drive365service/", Order=0)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://www.planner.example/drive365service/", Order=1)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://www.planner.example/drive365service/", Order=2)]
        public bool useBetaVersion;
        
        public ListFilesInPersonalFolderRequest() {
        }
        
        public ListFilesInPersonalFolderRequest(string email, string token, bool useBetaVersion) {
            this.email = email;
            this.token = token;
            this.useBetaVersion = useBetaVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListFilesInPersonalFolderResponse", WrapperNamespace="https://www.planner.example/drive365service/", IsWrapped=true)]
    public class ListFilesInPersonalFolderResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://www.planner.example/drive365service/", Order=0)]
        public PrinoZa.Drive365ServiceReference.CloudItem[] ListFilesInPersonalFolderResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://www.planner.example/drive365service/", Order=1)]
        public decimal folderSizeMb;
        
        public ListFilesInPersonalFolderResponse() {
        }
        
        public ListFilesInPersonalFolderResponse(PrinoZa.Drive365ServiceReference.CloudItem[] ListFilesInPersonalFolderResult, decimal folderSizeMb) {
            this.ListFilesInPersonalFolderResult = ListFilesInPersonalFolderResult;
            this.folderSizeMb = folderSizeMb;
        }
    }
}
