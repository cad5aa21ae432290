namespace EltaVo.PSIWinProj {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WinProjSoap", Namespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/")]
    public class WinProj : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ValidateProjectWorkspacePathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInCalendarsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadCalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback WriteCalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCustomFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckOutLookupTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInLookupTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLookupTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLookupTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCommitmentProjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadDeliverableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadProjectDeliverableSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAllDeliverablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteWebObjectLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteWebObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnlinkCommitmentFromProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback LinkWebObjectToProjectOrTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback LinkCommitmentToProjectOrTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerTrackingMethodInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadProjectsWSSDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckMasterOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueuePublishOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTotalUnprocessedJobsInQueueOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListUserAssignableResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMatchingResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTeamBuilderEntResourcesAndAvailabilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResourceUidsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsMemberOfGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserNTAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckOutResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserGlobalPermissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsGlobalPermissionDeniedOnUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserProjectPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckSubmittedStatusApprovalsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RequestProgressInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueueApplyStatusApprovalsForProjectOperationCompleted;
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportedDataFormatVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueuedJobStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEGlobalProjectGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWinProjInitializationDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjectLookupTableValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProposedJobWaitTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllProjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreSaveProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostSaveProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjectServerSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreReadProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostReadProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadProjectCoreDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadProjectNonCoreDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadEnterpriseResourceAndSRADataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncReportingDBWithGlobalDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWinprojURLsOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public WinProj() {
            this.Url = "http://localhost/pwa/PSI/WinProj.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ValidateProjectWorkspacePathCompletedEventHandler ValidateProjectWorkspacePathCompleted;
        
        public event CheckInCalendarsCompletedEventHandler CheckInCalendarsCompleted;
        
        public event ReadCalendarCompletedEventHandler ReadCalendarCompleted;
        
        public event WriteCalendarCompletedEventHandler WriteCalendarCompleted;
        
        public event UpdateCustomFieldsCompletedEventHandler UpdateCustomFieldsCompleted;
        
        public event CheckOutLookupTablesCompletedEventHandler CheckOutLookupTablesCompleted;
        
        public event CheckInLookupTablesCompletedEventHandler CheckInLookupTablesCompleted;
        
        public event DeleteLookupTablesCompletedEventHandler DeleteLookupTablesCompleted;
        
        public event UpdateLookupTablesCompletedEventHandler UpdateLookupTablesCompleted;
        
        public event GetCommitmentProjectsCompletedEventHandler GetCommitmentProjectsCompleted;
        
        public event ReadDeliverableCompletedEventHandler ReadDeliverableCompleted;
        
        public event ReadProjectDeliverableSettingsCompletedEventHandler ReadProjectDeliverableSettingsCompleted;
        
        public event ReadAllDeliverablesCompletedEventHandler ReadAllDeliverablesCompleted;
        
        public event DeleteWebObjectLinkCompletedEventHandler DeleteWebObjectLinkCompleted;
        
        public event DeleteWebObjectCompletedEventHandler DeleteWebObjectCompleted;
        
        public event UnlinkCommitmentFromProjectCompletedEventHandler UnlinkCommitmentFromProjectCompleted;
        
        public event LinkWebObjectToProjectOrTaskCompletedEventHandler LinkWebObjectToProjectOrTaskCompleted;
        
        public event LinkCommitmentToProjectOrTaskCompletedEventHandler LinkCommitmentToProjectOrTaskCompleted;
        
        public event GetServerTrackingMethodInfoCompletedEventHandler GetServerTrackingMethodInfoCompleted;
        
        public event ReadProjectsWSSDataCompletedEventHandler ReadProjectsWSSDataCompleted;
        
        public event CheckMasterCompletedEventHandler CheckMasterCompleted;
        
        public event QueuePublishCompletedEventHandler QueuePublishCompleted;
        
        public event GetTotalUnprocessedJobsInQueueCompletedEventHandler GetTotalUnprocessedJobsInQueueCompleted;
        
        public event ListUserAssignableResourcesCompletedEventHandler ListUserAssignableResourcesCompleted;
        
        public event GetMatchingResourcesCompletedEventHandler GetMatchingResourcesCompleted;
        
        public event GetTeamBuilderEntResourcesAndAvailabilityCompletedEventHandler GetTeamBuilderEntResourcesAndAvailabilityCompleted;
        
        public event GetResourceUidsCompletedEventHandler GetResourceUidsCompleted;
        
        public event IsMemberOfGroupCompletedEventHandler IsMemberOfGroupCompleted;
        
        public event SetUserNTAccountCompletedEventHandler SetUserNTAccountCompleted;
        
        public event CheckOutResourcesCompletedEventHandler CheckOutResourcesCompleted;
        
        public event CheckInResourcesCompletedEventHandler CheckInResourcesCompleted;
        
        public event CheckUserGlobalPermissionCompletedEventHandler CheckUserGlobalPermissionCompleted;
        
        public event IsGlobalPermissionDeniedOnUserCompletedEventHandler IsGlobalPermissionDeniedOnUserCompleted;
        
        public event CheckUserProjectPermissionsCompletedEventHandler CheckUserProjectPermissionsCompleted;
        
        public event CheckSubmittedStatusApprovalsCompletedEventHandler CheckSubmittedStatusApprovalsCompleted;
        
        public event RequestProgressInformationCompletedEventHandler RequestProgressInformationCompleted;
        
        public event QueueApplyStatusApprovalsForProjectCompletedEventHandler QueueApplyStatusApprovalsForProjectCompleted;
        
        public event PingCompletedEventHandler PingCompleted;

        public event GetSupportedDataFormatVersionsCompletedEventHandler GetSupportedDataFormatVersionsCompleted;
        
        public event GetQueuedJobStatusCompletedEventHandler GetQueuedJobStatusCompleted;
        
        public event GetEGlobalProjectGuidCompletedEventHandler GetEGlobalProjectGuidCompleted;
        
        public event GetWinProjInitializationDataCompletedEventHandler GetWinProjInitializationDataCompleted;
        
        public event GetProjectLookupTableValuesCompletedEventHandler GetProjectLookupTableValuesCompleted;
        
        public event GetProposedJobWaitTimeCompletedEventHandler GetProposedJobWaitTimeCompleted;
        
        public event GetAllProjectsCompletedEventHandler GetAllProjectsCompleted;
        
        public event PreSaveProjectCompletedEventHandler PreSaveProjectCompleted;
        
        public event PostSaveProjectCompletedEventHandler PostSaveProjectCompleted;
        
        public event SaveProjectCompletedEventHandler SaveProjectCompleted;
        
        public event GetProjectServerSettingsCompletedEventHandler GetProjectServerSettingsCompleted;
        
        public event PreReadProjectCompletedEventHandler PreReadProjectCompleted;
        
        public event PostReadProjectCompletedEventHandler PostReadProjectCompleted;
        
        public event ReadProjectCoreDataCompletedEventHandler ReadProjectCoreDataCompleted;
        
        public event ReadProjectNonCoreDataCompletedEventHandler ReadProjectNonCoreDataCompleted;
        
        public event CheckInProjectCompletedEventHandler CheckInProjectCompleted;
        
        public event ReadEnterpriseResourceAndSRADataCompletedEventHandler ReadEnterpriseResourceAndSRADataCompleted;
        
        public event UpdateResourcesCompletedEventHandler UpdateResourcesCompleted;
        
        public event SyncReportingDBWithGlobalDataCompletedEventHandler SyncReportingDBWithGlobalDataCompleted;
        
        public event GetWinprojURLsCompletedEventHandler GetWinprojURLsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Validat" +
            "eProjectWorkspacePath", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ValidateProjectWorkspacePath(string wssWebUrl) {
            object[] results = this.Invoke("ValidateProjectWorkspacePath", new object[] {
                        wssWebUrl});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginValidateProjectWorkspacePath(string wssWebUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateProjectWorkspacePath", new object[] {
                        wssWebUrl}, callback, asyncState);
        }
        
        public int EndValidateProjectWorkspacePath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void ValidateProjectWorkspacePathAsync(string wssWebUrl) {
            this.ValidateProjectWorkspacePathAsync(wssWebUrl, null);
        }
        
        public void ValidateProjectWorkspacePathAsync(string wssWebUrl, object userState) {
            if ((this.ValidateProjectWorkspacePathOperationCompleted == null)) {
                this.ValidateProjectWorkspacePathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateProjectWorkspacePathOperationCompleted);
            }
            this.InvokeAsync("ValidateProjectWorkspacePath", new object[] {
                        wssWebUrl}, this.ValidateProjectWorkspacePathOperationCompleted, userState);
        }
        
        private void OnValidateProjectWorkspacePathOperationCompleted(object arg) {
            if ((this.ValidateProjectWorkspacePathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateProjectWorkspacePathCompleted(this, new ValidateProjectWorkspacePathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "InCalendars", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckInCalendars(System.Guid[] array, bool force) {
            this.Invoke("CheckInCalendars", new object[] {
                        array,
                        force});
        }
        
        public System.IAsyncResult BeginCheckInCalendars(System.Guid[] array, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckInCalendars", new object[] {
                        array,
                        force}, callback, asyncState);
        }
        
        public void EndCheckInCalendars(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckInCalendarsAsync(System.Guid[] array, bool force) {
            this.CheckInCalendarsAsync(array, force, null);
        }
        
        public void CheckInCalendarsAsync(System.Guid[] array, bool force, object userState) {
            if ((this.CheckInCalendarsOperationCompleted == null)) {
                this.CheckInCalendarsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInCalendarsOperationCompleted);
            }
            this.InvokeAsync("CheckInCalendars", new object[] {
                        array,
                        force}, this.CheckInCalendarsOperationCompleted, userState);
        }
        
        private void OnCheckInCalendarsOperationCompleted(object arg) {
            if ((this.CheckInCalendarsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInCalendarsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadCal" +
            "endar", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadCalendar(string calendarUniqueId, bool autoCheckOut) {
            object[] results = this.Invoke("ReadCalendar", new object[] {
                        calendarUniqueId,
                        autoCheckOut});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginReadCalendar(string calendarUniqueId, bool autoCheckOut, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadCalendar", new object[] {
                        calendarUniqueId,
                        autoCheckOut}, callback, asyncState);
        }
        
        public System.Data.DataSet EndReadCalendar(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ReadCalendarAsync(string calendarUniqueId, bool autoCheckOut) {
            this.ReadCalendarAsync(calendarUniqueId, autoCheckOut, null);
        }
        
        public void ReadCalendarAsync(string calendarUniqueId, bool autoCheckOut, object userState) {
            if ((this.ReadCalendarOperationCompleted == null)) {
                this.ReadCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadCalendarOperationCompleted);
            }
            this.InvokeAsync("ReadCalendar", new object[] {
                        calendarUniqueId,
                        autoCheckOut}, this.ReadCalendarOperationCompleted, userState);
        }
        
        private void OnReadCalendarOperationCompleted(object arg) {
            if ((this.ReadCalendarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadCalendarCompleted(this, new ReadCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Write" +
            "Calendar", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WriteCalendar(System.Data.DataSet calendarTableDataSet, bool autoCheckIn) {
            this.Invoke("WriteCalendar", new object[] {
                        calendarTableDataSet,
                        autoCheckIn});
        }
        
        public System.IAsyncResult BeginWriteCalendar(System.Data.DataSet calendarTableDataSet, bool autoCheckIn, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WriteCalendar", new object[] {
                        calendarTableDataSet,
                        autoCheckIn}, callback, asyncState);
        }
        
        public void EndWriteCalendar(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void WriteCalendarAsync(System.Data.DataSet calendarTableDataSet, bool autoCheckIn) {
            this.WriteCalendarAsync(calendarTableDataSet, autoCheckIn, null);
        }
        
        public void WriteCalendarAsync(System.Data.DataSet calendarTableDataSet, bool autoCheckIn, object userState) {
            if ((this.WriteCalendarOperationCompleted == null)) {
                this.WriteCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteCalendarOperationCompleted);
            }
            this.InvokeAsync("WriteCalendar", new object[] {
                        calendarTableDataSet,
                        autoCheckIn}, this.WriteCalendarOperationCompleted, userState);
        }
        
        private void OnWriteCalendarOperationCompleted(object arg) {
            if ((this.WriteCalendarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WriteCalendarCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Updat" +
            "eCustomFields", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCustomFields(CustomFieldDataSet cfds, bool validateOnly, bool autoCheckIn) {
            this.Invoke("UpdateCustomFields", new object[] {
                        cfds,
                        validateOnly,
                        autoCheckIn});
        }
        
        public System.IAsyncResult BeginUpdateCustomFields(CustomFieldDataSet cfds, bool validateOnly, bool autoCheckIn, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateCustomFields", new object[] {
                        cfds,
                        validateOnly,
                        autoCheckIn}, callback, asyncState);
        }
        
        public void EndUpdateCustomFields(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateCustomFieldsAsync(CustomFieldDataSet cfds, bool validateOnly, bool autoCheckIn) {
            this.UpdateCustomFieldsAsync(cfds, validateOnly, autoCheckIn, null);
        }
        
        public void UpdateCustomFieldsAsync(CustomFieldDataSet cfds, bool validateOnly, bool autoCheckIn, object userState) {
            if ((this.UpdateCustomFieldsOperationCompleted == null)) {
                this.UpdateCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCustomFieldsOperationCompleted);
            }
            this.InvokeAsync("UpdateCustomFields", new object[] {
                        cfds,
                        validateOnly,
                        autoCheckIn}, this.UpdateCustomFieldsOperationCompleted, userState);
        }
        
        private void OnUpdateCustomFieldsOperationCompleted(object arg) {
            if ((this.UpdateCustomFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCustomFieldsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "OutLookupTables", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckOutLookupTables(System.Guid[] array) {
            this.Invoke("CheckOutLookupTables", new object[] {
                        array});
        }
        
        public System.IAsyncResult BeginCheckOutLookupTables(System.Guid[] array, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckOutLookupTables", new object[] {
                        array}, callback, asyncState);
        }
        
        public void EndCheckOutLookupTables(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckOutLookupTablesAsync(System.Guid[] array) {
            this.CheckOutLookupTablesAsync(array, null);
        }
        
        public void CheckOutLookupTablesAsync(System.Guid[] array, object userState) {
            if ((this.CheckOutLookupTablesOperationCompleted == null)) {
                this.CheckOutLookupTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOutLookupTablesOperationCompleted);
            }
            this.InvokeAsync("CheckOutLookupTables", new object[] {
                        array}, this.CheckOutLookupTablesOperationCompleted, userState);
        }
        
        private void OnCheckOutLookupTablesOperationCompleted(object arg) {
            if ((this.CheckOutLookupTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOutLookupTablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "InLookupTables", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckInLookupTables(System.Guid[] array, bool force) {
            this.Invoke("CheckInLookupTables", new object[] {
                        array,
                        force});
        }
        
        public System.IAsyncResult BeginCheckInLookupTables(System.Guid[] array, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckInLookupTables", new object[] {
                        array,
                        force}, callback, asyncState);
        }
        
        public void EndCheckInLookupTables(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckInLookupTablesAsync(System.Guid[] array, bool force) {
            this.CheckInLookupTablesAsync(array, force, null);
        }
        
        public void CheckInLookupTablesAsync(System.Guid[] array, bool force, object userState) {
            if ((this.CheckInLookupTablesOperationCompleted == null)) {
                this.CheckInLookupTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInLookupTablesOperationCompleted);
            }
            this.InvokeAsync("CheckInLookupTables", new object[] {
                        array,
                        force}, this.CheckInLookupTablesOperationCompleted, userState);
        }
        
        private void OnCheckInLookupTablesOperationCompleted(object arg) {
            if ((this.CheckInLookupTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInLookupTablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Delet" +
            "eLookupTables", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLookupTables(System.Guid[] ltGuids) {
            this.Invoke("DeleteLookupTables", new object[] {
                        ltGuids});
        }
        
        public System.IAsyncResult BeginDeleteLookupTables(System.Guid[] ltGuids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLookupTables", new object[] {
                        ltGuids}, callback, asyncState);
        }
        
        public void EndDeleteLookupTables(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteLookupTablesAsync(System.Guid[] ltGuids) {
            this.DeleteLookupTablesAsync(ltGuids, null);
        }
        
        public void DeleteLookupTablesAsync(System.Guid[] ltGuids, object userState) {
            if ((this.DeleteLookupTablesOperationCompleted == null)) {
                this.DeleteLookupTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLookupTablesOperationCompleted);
            }
            this.InvokeAsync("DeleteLookupTables", new object[] {
                        ltGuids}, this.DeleteLookupTablesOperationCompleted, userState);
        }
        
        private void OnDeleteLookupTablesOperationCompleted(object arg) {
            if ((this.DeleteLookupTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLookupTablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Updat" +
            "eLookupTables", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateLookupTables(LookupTableDataSet ltds, bool validateOnly, bool autoCheckIn, int language) {
            this.Invoke("UpdateLookupTables", new object[] {
                        ltds,
                        validateOnly,
                        autoCheckIn,
                        language});
        }
        
        public System.IAsyncResult BeginUpdateLookupTables(LookupTableDataSet ltds, bool validateOnly, bool autoCheckIn, int language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLookupTables", new object[] {
                        ltds,
                        validateOnly,
                        autoCheckIn,
                        language}, callback, asyncState);
        }
        
        public void EndUpdateLookupTables(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateLookupTablesAsync(LookupTableDataSet ltds, bool validateOnly, bool autoCheckIn, int language) {
            this.UpdateLookupTablesAsync(ltds, validateOnly, autoCheckIn, language, null);
        }
        
        public void UpdateLookupTablesAsync(LookupTableDataSet ltds, bool validateOnly, bool autoCheckIn, int language, object userState) {
            if ((this.UpdateLookupTablesOperationCompleted == null)) {
                this.UpdateLookupTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLookupTablesOperationCompleted);
            }
            this.InvokeAsync("UpdateLookupTables", new object[] {
                        ltds,
                        validateOnly,
                        autoCheckIn,
                        language}, this.UpdateLookupTablesOperationCompleted, userState);
        }
        
        private void OnUpdateLookupTablesOperationCompleted(object arg) {
            if ((this.UpdateLookupTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLookupTablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetCo" +
            "mmitmentProjects", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCommitmentProjects(System.Guid projectGuid, bool includeAllVisibleProjects) {
            object[] results = this.Invoke("GetCommitmentProjects", new object[] {
                        projectGuid,
                        includeAllVisibleProjects});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCommitmentProjects(System.Guid projectGuid, bool includeAllVisibleProjects, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCommitmentProjects", new object[] {
                        projectGuid,
                        includeAllVisibleProjects}, callback, asyncState);
        }
        
        public string EndGetCommitmentProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetCommitmentProjectsAsync(System.Guid projectGuid, bool includeAllVisibleProjects) {
            this.GetCommitmentProjectsAsync(projectGuid, includeAllVisibleProjects, null);
        }
        
        public void GetCommitmentProjectsAsync(System.Guid projectGuid, bool includeAllVisibleProjects, object userState) {
            if ((this.GetCommitmentProjectsOperationCompleted == null)) {
                this.GetCommitmentProjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommitmentProjectsOperationCompleted);
            }
            this.InvokeAsync("GetCommitmentProjects", new object[] {
                        projectGuid,
                        includeAllVisibleProjects}, this.GetCommitmentProjectsOperationCompleted, userState);
        }
        
        private void OnGetCommitmentProjectsOperationCompleted(object arg) {
            if ((this.GetCommitmentProjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommitmentProjectsCompleted(this, new GetCommitmentProjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadDe" +
            "liverable", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadDeliverable(System.Guid projectUid, System.Guid deliverableUid) {
            object[] results = this.Invoke("ReadDeliverable", new object[] {
                        projectUid,
                        deliverableUid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginReadDeliverable(System.Guid projectUid, System.Guid deliverableUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadDeliverable", new object[] {
                        projectUid,
                        deliverableUid}, callback, asyncState);
        }
        
        public System.Data.DataSet EndReadDeliverable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ReadDeliverableAsync(System.Guid projectUid, System.Guid deliverableUid) {
            this.ReadDeliverableAsync(projectUid, deliverableUid, null);
        }
        
        public void ReadDeliverableAsync(System.Guid projectUid, System.Guid deliverableUid, object userState) {
            if ((this.ReadDeliverableOperationCompleted == null)) {
                this.ReadDeliverableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadDeliverableOperationCompleted);
            }
            this.InvokeAsync("ReadDeliverable", new object[] {
                        projectUid,
                        deliverableUid}, this.ReadDeliverableOperationCompleted, userState);
        }
        
        private void OnReadDeliverableOperationCompleted(object arg) {
            if ((this.ReadDeliverableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadDeliverableCompleted(this, new ReadDeliverableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadPr" +
            "ojectDeliverableSettings", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadProjectDeliverableSettings(System.Guid projectUid) {
            object[] results = this.Invoke("ReadProjectDeliverableSettings", new object[] {
                        projectUid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginReadProjectDeliverableSettings(System.Guid projectUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadProjectDeliverableSettings", new object[] {
                        projectUid}, callback, asyncState);
        }
        
        public System.Data.DataSet EndReadProjectDeliverableSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ReadProjectDeliverableSettingsAsync(System.Guid projectUid) {
            this.ReadProjectDeliverableSettingsAsync(projectUid, null);
        }
        
        public void ReadProjectDeliverableSettingsAsync(System.Guid projectUid, object userState) {
            if ((this.ReadProjectDeliverableSettingsOperationCompleted == null)) {
                this.ReadProjectDeliverableSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadProjectDeliverableSettingsOperationCompleted);
            }
            this.InvokeAsync("ReadProjectDeliverableSettings", new object[] {
                        projectUid}, this.ReadProjectDeliverableSettingsOperationCompleted, userState);
        }
        
        private void OnReadProjectDeliverableSettingsOperationCompleted(object arg) {
            if ((this.ReadProjectDeliverableSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadProjectDeliverableSettingsCompleted(this, new ReadProjectDeliverableSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadAl" +
            "lDeliverables", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadAllDeliverables(System.Guid projectUid, long afterTimeStamp) {
            object[] results = this.Invoke("ReadAllDeliverables", new object[] {
                        projectUid,
                        afterTimeStamp});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginReadAllDeliverables(System.Guid projectUid, long afterTimeStamp, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadAllDeliverables", new object[] {
                        projectUid,
                        afterTimeStamp}, callback, asyncState);
        }
        
        public System.Data.DataSet EndReadAllDeliverables(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ReadAllDeliverablesAsync(System.Guid projectUid, long afterTimeStamp) {
            this.ReadAllDeliverablesAsync(projectUid, afterTimeStamp, null);
        }
        
        public void ReadAllDeliverablesAsync(System.Guid projectUid, long afterTimeStamp, object userState) {
            if ((this.ReadAllDeliverablesOperationCompleted == null)) {
                this.ReadAllDeliverablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAllDeliverablesOperationCompleted);
            }
            this.InvokeAsync("ReadAllDeliverables", new object[] {
                        projectUid,
                        afterTimeStamp}, this.ReadAllDeliverablesOperationCompleted, userState);
        }
        
        private void OnReadAllDeliverablesOperationCompleted(object arg) {
            if ((this.ReadAllDeliverablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAllDeliverablesCompleted(this, new ReadAllDeliverablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Delet" +
            "eWebObjectLink", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteWebObjectLink(System.Guid webObjectUid1, System.Guid webObjectUid2) {
            object[] results = this.Invoke("DeleteWebObjectLink", new object[] {
                        webObjectUid1,
                        webObjectUid2});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteWebObjectLink(System.Guid webObjectUid1, System.Guid webObjectUid2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteWebObjectLink", new object[] {
                        webObjectUid1,
                        webObjectUid2}, callback, asyncState);
        }
        
        public int EndDeleteWebObjectLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DeleteWebObjectLinkAsync(System.Guid webObjectUid1, System.Guid webObjectUid2) {
            this.DeleteWebObjectLinkAsync(webObjectUid1, webObjectUid2, null);
        }
        
        public void DeleteWebObjectLinkAsync(System.Guid webObjectUid1, System.Guid webObjectUid2, object userState) {
            if ((this.DeleteWebObjectLinkOperationCompleted == null)) {
                this.DeleteWebObjectLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWebObjectLinkOperationCompleted);
            }
            this.InvokeAsync("DeleteWebObjectLink", new object[] {
                        webObjectUid1,
                        webObjectUid2}, this.DeleteWebObjectLinkOperationCompleted, userState);
        }
        
        private void OnDeleteWebObjectLinkOperationCompleted(object arg) {
            if ((this.DeleteWebObjectLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteWebObjectLinkCompleted(this, new DeleteWebObjectLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Delet" +
            "eWebObject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteWebObject(System.Guid webObjectUid) {
            this.Invoke("DeleteWebObject", new object[] {
                        webObjectUid});
        }
        
        public System.IAsyncResult BeginDeleteWebObject(System.Guid webObjectUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteWebObject", new object[] {
                        webObjectUid}, callback, asyncState);
        }
        
        public void EndDeleteWebObject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteWebObjectAsync(System.Guid webObjectUid) {
            this.DeleteWebObjectAsync(webObjectUid, null);
        }
        
        public void DeleteWebObjectAsync(System.Guid webObjectUid, object userState) {
            if ((this.DeleteWebObjectOperationCompleted == null)) {
                this.DeleteWebObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWebObjectOperationCompleted);
            }
            this.InvokeAsync("DeleteWebObject", new object[] {
                        webObjectUid}, this.DeleteWebObjectOperationCompleted, userState);
        }
        
        private void OnDeleteWebObjectOperationCompleted(object arg) {
            if ((this.DeleteWebObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteWebObjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Unlin" +
            "kCommitmentFromProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid UnlinkCommitmentFromProject(System.Guid projectUid, System.Guid commitmentGuid) {
            object[] results = this.Invoke("UnlinkCommitmentFromProject", new object[] {
                        projectUid,
                        commitmentGuid});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginUnlinkCommitmentFromProject(System.Guid projectUid, System.Guid commitmentGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnlinkCommitmentFromProject", new object[] {
                        projectUid,
                        commitmentGuid}, callback, asyncState);
        }

        public System.Guid EndUnlinkCommitmentFromProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        public void UnlinkCommitmentFromProjectAsync(System.Guid projectUid, System.Guid commitmentGuid) {
            this.UnlinkCommitmentFromProjectAsync(projectUid, commitmentGuid, null);
        }
        
        public void UnlinkCommitmentFromProjectAsync(System.Guid projectUid, System.Guid commitmentGuid, object userState) {
            if ((this.UnlinkCommitmentFromProjectOperationCompleted == null)) {
                this.UnlinkCommitmentFromProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnlinkCommitmentFromProjectOperationCompleted);
            }
            this.InvokeAsync("UnlinkCommitmentFromProject", new object[] {
                        projectUid,
                        commitmentGuid}, this.UnlinkCommitmentFromProjectOperationCompleted, userState);
        }
        
        private void OnUnlinkCommitmentFromProjectOperationCompleted(object arg) {
            if ((this.UnlinkCommitmentFromProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UnlinkCommitmentFromProjectCompleted(this, new UnlinkCommitmentFromProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/LinkWe" +
            "bObjectToProjectOrTask", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid LinkWebObjectToProjectOrTask(System.Guid webObjectUid, System.Guid projectUid, System.Guid taskUid) {
            object[] results = this.Invoke("LinkWebObjectToProjectOrTask", new object[] {
                        webObjectUid,
                        projectUid,
                        taskUid});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginLinkWebObjectToProjectOrTask(System.Guid webObjectUid, System.Guid projectUid, System.Guid taskUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LinkWebObjectToProjectOrTask", new object[] {
                        webObjectUid,
                        projectUid,
                        taskUid}, callback, asyncState);
        }
        
        public System.Guid EndLinkWebObjectToProjectOrTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        public void LinkWebObjectToProjectOrTaskAsync(System.Guid webObjectUid, System.Guid projectUid, System.Guid taskUid) {
            this.LinkWebObjectToProjectOrTaskAsync(webObjectUid, projectUid, taskUid, null);
        }
        
        public void LinkWebObjectToProjectOrTaskAsync(System.Guid webObjectUid, System.Guid projectUid, System.Guid taskUid, object userState) {
            if ((this.LinkWebObjectToProjectOrTaskOperationCompleted == null)) {
                this.LinkWebObjectToProjectOrTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLinkWebObjectToProjectOrTaskOperationCompleted);
            }
            this.InvokeAsync("LinkWebObjectToProjectOrTask", new object[] {
                        webObjectUid,
                        projectUid,
                        taskUid}, this.LinkWebObjectToProjectOrTaskOperationCompleted, userState);
        }
        
        private void OnLinkWebObjectToProjectOrTaskOperationCompleted(object arg) {
            if ((this.LinkWebObjectToProjectOrTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LinkWebObjectToProjectOrTaskCompleted(this, new LinkWebObjectToProjectOrTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/LinkCo" +
            "mmitmentToProjectOrTask", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid LinkCommitmentToProjectOrTask(System.Guid commitmentProjectUid, int commitmentTpId, System.Guid commitmentListName, System.Guid projectUid, System.Guid taskUid) {
            object[] results = this.Invoke("LinkCommitmentToProjectOrTask", new object[] {
                        commitmentProjectUid,
                        commitmentTpId,
                        commitmentListName,
                        projectUid,
                        taskUid});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginLinkCommitmentToProjectOrTask(System.Guid commitmentProjectUid, int commitmentTpId, System.Guid commitmentListName, System.Guid projectUid, System.Guid taskUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LinkCommitmentToProjectOrTask", new object[] {
                        commitmentProjectUid,
                        commitmentTpId,
                        commitmentListName,
                        projectUid,
                        taskUid}, callback, asyncState);
        }
        
        public System.Guid EndLinkCommitmentToProjectOrTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        public void LinkCommitmentToProjectOrTaskAsync(System.Guid commitmentProjectUid, int commitmentTpId, System.Guid commitmentListName, System.Guid projectUid, System.Guid taskUid) {
            this.LinkCommitmentToProjectOrTaskAsync(commitmentProjectUid, commitmentTpId, commitmentListName, projectUid, taskUid, null);
        }
        
        public void LinkCommitmentToProjectOrTaskAsync(System.Guid commitmentProjectUid, int commitmentTpId, System.Guid commitmentListName, System.Guid projectUid, System.Guid taskUid, object userState) {
            if ((this.LinkCommitmentToProjectOrTaskOperationCompleted == null)) {
                this.LinkCommitmentToProjectOrTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLinkCommitmentToProjectOrTaskOperationCompleted);
            }
            this.InvokeAsync("LinkCommitmentToProjectOrTask", new object[] {
                        commitmentProjectUid,
                        commitmentTpId,
                        commitmentListName,
                        projectUid,
                        taskUid}, this.LinkCommitmentToProjectOrTaskOperationCompleted, userState);
        }
        
        private void OnLinkCommitmentToProjectOrTaskOperationCompleted(object arg) {
            if ((this.LinkCommitmentToProjectOrTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LinkCommitmentToProjectOrTaskCompleted(this, new LinkCommitmentToProjectOrTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetSer" +
            "verTrackingMethodInfo", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetServerTrackingMethodInfo() {
            object[] results = this.Invoke("GetServerTrackingMethodInfo", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetServerTrackingMethodInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerTrackingMethodInfo", new object[0], callback, asyncState);
        }
        
        public int EndGetServerTrackingMethodInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetServerTrackingMethodInfoAsync() {
            this.GetServerTrackingMethodInfoAsync(null);
        }
        
        public void GetServerTrackingMethodInfoAsync(object userState) {
            if ((this.GetServerTrackingMethodInfoOperationCompleted == null)) {
                this.GetServerTrackingMethodInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerTrackingMethodInfoOperationCompleted);
            }
            this.InvokeAsync("GetServerTrackingMethodInfo", new object[0], this.GetServerTrackingMethodInfoOperationCompleted, userState);
        }
        
        private void OnGetServerTrackingMethodInfoOperationCompleted(object arg) {
            if ((this.GetServerTrackingMethodInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerTrackingMethodInfoCompleted(this, new GetServerTrackingMethodInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadPr" +
            "ojectsWSSData", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadProjectsWSSData() {
            object[] results = this.Invoke("ReadProjectsWSSData", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginReadProjectsWSSData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadProjectsWSSData", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndReadProjectsWSSData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ReadProjectsWSSDataAsync() {
            this.ReadProjectsWSSDataAsync(null);
        }
        
        public void ReadProjectsWSSDataAsync(object userState) {
            if ((this.ReadProjectsWSSDataOperationCompleted == null)) {
                this.ReadProjectsWSSDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadProjectsWSSDataOperationCompleted);
            }
            this.InvokeAsync("ReadProjectsWSSData", new object[0], this.ReadProjectsWSSDataOperationCompleted, userState);
        }
        
        private void OnReadProjectsWSSDataOperationCompleted(object arg) {
            if ((this.ReadProjectsWSSDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadProjectsWSSDataCompleted(this, new ReadProjectsWSSDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/CheckM" +
            "aster", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectRelationsDataSet CheckMaster(System.Guid masterprojectUid, System.Guid childprojectUid) {
            object[] results = this.Invoke("CheckMaster", new object[] {
                        masterprojectUid,
                        childprojectUid});
            return ((ProjectRelationsDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckMaster(System.Guid masterprojectUid, System.Guid childprojectUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckMaster", new object[] {
                        masterprojectUid,
                        childprojectUid}, callback, asyncState);
        }
        
        public ProjectRelationsDataSet EndCheckMaster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProjectRelationsDataSet)(results[0]));
        }
        
        public void CheckMasterAsync(System.Guid masterprojectUid, System.Guid childprojectUid) {
            this.CheckMasterAsync(masterprojectUid, childprojectUid, null);
        }
        
        public void CheckMasterAsync(System.Guid masterprojectUid, System.Guid childprojectUid, object userState) {
            if ((this.CheckMasterOperationCompleted == null)) {
                this.CheckMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckMasterOperationCompleted);
            }
            this.InvokeAsync("CheckMaster", new object[] {
                        masterprojectUid,
                        childprojectUid}, this.CheckMasterOperationCompleted, userState);
        }
        
        private void OnCheckMasterOperationCompleted(object arg) {
            if ((this.CheckMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckMasterCompleted(this, new CheckMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Queue" +
            "Publish", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectRelationsDataSet QueuePublish(System.Guid jobUid, System.Guid projectUid, bool fullPublish, string WssURL) {
            object[] results = this.Invoke("QueuePublish", new object[] {
                        jobUid,
                        projectUid,
                        fullPublish,
                        WssURL});
            return ((ProjectRelationsDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginQueuePublish(System.Guid jobUid, System.Guid projectUid, bool fullPublish, string WssURL, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueuePublish", new object[] {
                        jobUid,
                        projectUid,
                        fullPublish,
                        WssURL}, callback, asyncState);
        }
        
        public ProjectRelationsDataSet EndQueuePublish(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProjectRelationsDataSet)(results[0]));
        }
        
        public void QueuePublishAsync(System.Guid jobUid, System.Guid projectUid, bool fullPublish, string WssURL) {
            this.QueuePublishAsync(jobUid, projectUid, fullPublish, WssURL, null);
        }
        
        public void QueuePublishAsync(System.Guid jobUid, System.Guid projectUid, bool fullPublish, string WssURL, object userState) {
            if ((this.QueuePublishOperationCompleted == null)) {
                this.QueuePublishOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueuePublishOperationCompleted);
            }
            this.InvokeAsync("QueuePublish", new object[] {
                        jobUid,
                        projectUid,
                        fullPublish,
                        WssURL}, this.QueuePublishOperationCompleted, userState);
        }
        
        private void OnQueuePublishOperationCompleted(object arg) {
            if ((this.QueuePublishCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueuePublishCompleted(this, new QueuePublishCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetTot" +
            "alUnprocessedJobsInQueue", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTotalUnprocessedJobsInQueue(QueueID queueId) {
            object[] results = this.Invoke("GetTotalUnprocessedJobsInQueue", new object[] {
                        queueId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTotalUnprocessedJobsInQueue(QueueID queueId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTotalUnprocessedJobsInQueue", new object[] {
                        queueId}, callback, asyncState);
        }
        
        public int EndGetTotalUnprocessedJobsInQueue(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetTotalUnprocessedJobsInQueueAsync(QueueID queueId) {
            this.GetTotalUnprocessedJobsInQueueAsync(queueId, null);
        }
        
        public void GetTotalUnprocessedJobsInQueueAsync(QueueID queueId, object userState) {
            if ((this.GetTotalUnprocessedJobsInQueueOperationCompleted == null)) {
                this.GetTotalUnprocessedJobsInQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTotalUnprocessedJobsInQueueOperationCompleted);
            }
            this.InvokeAsync("GetTotalUnprocessedJobsInQueue", new object[] {
                        queueId}, this.GetTotalUnprocessedJobsInQueueOperationCompleted, userState);
        }
        
        private void OnGetTotalUnprocessedJobsInQueueOperationCompleted(object arg) {
            if ((this.GetTotalUnprocessedJobsInQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTotalUnprocessedJobsInQueueCompleted(this, new GetTotalUnprocessedJobsInQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ListUs" +
            "erAssignableResources", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResourceDataSet ListUserAssignableResources() {
            object[] results = this.Invoke("ListUserAssignableResources", new object[0]);
            return ((ResourceDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginListUserAssignableResources(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListUserAssignableResources", new object[0], callback, asyncState);
        }
        
        public ResourceDataSet EndListUserAssignableResources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResourceDataSet)(results[0]));
        }
        
        public void ListUserAssignableResourcesAsync() {
            this.ListUserAssignableResourcesAsync(null);
        }
        
        public void ListUserAssignableResourcesAsync(object userState) {
            if ((this.ListUserAssignableResourcesOperationCompleted == null)) {
                this.ListUserAssignableResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListUserAssignableResourcesOperationCompleted);
            }
            this.InvokeAsync("ListUserAssignableResources", new object[0], this.ListUserAssignableResourcesOperationCompleted, userState);
        }
        
        private void OnListUserAssignableResourcesOperationCompleted(object arg) {
            if ((this.ListUserAssignableResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListUserAssignableResourcesCompleted(this, new ListUserAssignableResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetMat" +
            "chingResources", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMatchingResources(string[] resNames, System.Guid[] resGuids) {
            object[] results = this.Invoke("GetMatchingResources", new object[] {
                        resNames,
                        resGuids});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMatchingResources(string[] resNames, System.Guid[] resGuids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMatchingResources", new object[] {
                        resNames,
                        resGuids}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetMatchingResources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetMatchingResourcesAsync(string[] resNames, System.Guid[] resGuids) {
            this.GetMatchingResourcesAsync(resNames, resGuids, null);
        }
        
        public void GetMatchingResourcesAsync(string[] resNames, System.Guid[] resGuids, object userState) {
            if ((this.GetMatchingResourcesOperationCompleted == null)) {
                this.GetMatchingResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMatchingResourcesOperationCompleted);
            }
            this.InvokeAsync("GetMatchingResources", new object[] {
                        resNames,
                        resGuids}, this.GetMatchingResourcesOperationCompleted, userState);
        }
        
        private void OnGetMatchingResourcesOperationCompleted(object arg) {
            if ((this.GetMatchingResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMatchingResourcesCompleted(this, new GetMatchingResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetTea" +
            "mBuilderEntResourcesAndAvailability", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResourceDataSet GetTeamBuilderEntResourcesAndAvailability(bool includeProposedBookings, bool getAvailability, string resName, int resTest, System.Guid[] customFieldGuids, int[] cfTests, string[] customFieldValues, int[] cfOps, int numResources, System.Guid projectUid, string filter, string projTeam, uint startDate, uint endDate) {
            object[] results = this.Invoke("GetTeamBuilderEntResourcesAndAvailability", new object[] {
                        includeProposedBookings,
                        getAvailability,
                        resName,
                        resTest,
                        customFieldGuids,
                        cfTests,
                        customFieldValues,
                        cfOps,
                        numResources,
                        projectUid,
                        filter,
                        projTeam,
                        startDate,
                        endDate});
            return ((ResourceDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTeamBuilderEntResourcesAndAvailability(bool includeProposedBookings, bool getAvailability, string resName, int resTest, System.Guid[] customFieldGuids, int[] cfTests, string[] customFieldValues, int[] cfOps, int numResources, System.Guid projectUid, string filter, string projTeam, uint startDate, uint endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTeamBuilderEntResourcesAndAvailability", new object[] {
                        includeProposedBookings,
                        getAvailability,
                        resName,
                        resTest,
                        customFieldGuids,
                        cfTests,
                        customFieldValues,
                        cfOps,
                        numResources,
                        projectUid,
                        filter,
                        projTeam,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public ResourceDataSet EndGetTeamBuilderEntResourcesAndAvailability(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResourceDataSet)(results[0]));
        }
        
        public void GetTeamBuilderEntResourcesAndAvailabilityAsync(bool includeProposedBookings, bool getAvailability, string resName, int resTest, System.Guid[] customFieldGuids, int[] cfTests, string[] customFieldValues, int[] cfOps, int numResources, System.Guid projectUid, string filter, string projTeam, uint startDate, uint endDate) {
            this.GetTeamBuilderEntResourcesAndAvailabilityAsync(includeProposedBookings, getAvailability, resName, resTest, customFieldGuids, cfTests, customFieldValues, cfOps, numResources, projectUid, filter, projTeam, startDate, endDate, null);
        }
        
        public void GetTeamBuilderEntResourcesAndAvailabilityAsync(bool includeProposedBookings, bool getAvailability, string resName, int resTest, System.Guid[] customFieldGuids, int[] cfTests, string[] customFieldValues, int[] cfOps, int numResources, System.Guid projectUid, string filter, string projTeam, uint startDate, uint endDate, object userState) {
            if ((this.GetTeamBuilderEntResourcesAndAvailabilityOperationCompleted == null)) {
                this.GetTeamBuilderEntResourcesAndAvailabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTeamBuilderEntResourcesAndAvailabilityOperationCompleted);
            }
            this.InvokeAsync("GetTeamBuilderEntResourcesAndAvailability", new object[] {
                        includeProposedBookings,
                        getAvailability,
                        resName,
                        resTest,
                        customFieldGuids,
                        cfTests,
                        customFieldValues,
                        cfOps,
                        numResources,
                        projectUid,
                        filter,
                        projTeam,
                        startDate,
                        endDate}, this.GetTeamBuilderEntResourcesAndAvailabilityOperationCompleted, userState);
        }
        
        private void OnGetTeamBuilderEntResourcesAndAvailabilityOperationCompleted(object arg) {
            if ((this.GetTeamBuilderEntResourcesAndAvailabilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTeamBuilderEntResourcesAndAvailabilityCompleted(this, new GetTeamBuilderEntResourcesAndAvailabilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetRes" +
            "ourceUids", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid[] GetResourceUids(int[] resIDs) {
            object[] results = this.Invoke("GetResourceUids", new object[] {
                        resIDs});
            return ((System.Guid[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetResourceUids(int[] resIDs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResourceUids", new object[] {
                        resIDs}, callback, asyncState);
        }
        
        public System.Guid[] EndGetResourceUids(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid[])(results[0]));
        }
        
        public void GetResourceUidsAsync(int[] resIDs) {
            this.GetResourceUidsAsync(resIDs, null);
        }
        
        public void GetResourceUidsAsync(int[] resIDs, object userState) {
            if ((this.GetResourceUidsOperationCompleted == null)) {
                this.GetResourceUidsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResourceUidsOperationCompleted);
            }
            this.InvokeAsync("GetResourceUids", new object[] {
                        resIDs}, this.GetResourceUidsOperationCompleted, userState);
        }
        
        private void OnGetResourceUidsOperationCompleted(object arg) {
            if ((this.GetResourceUidsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResourceUidsCompleted(this, new GetResourceUidsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/IsMemb" +
            "erOfGroup", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsMemberOfGroup(System.Guid groupGuid) {
            object[] results = this.Invoke("IsMemberOfGroup", new object[] {
                        groupGuid});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsMemberOfGroup(System.Guid groupGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsMemberOfGroup", new object[] {
                        groupGuid}, callback, asyncState);
        }
        
        public bool EndIsMemberOfGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsMemberOfGroupAsync(System.Guid groupGuid) {
            this.IsMemberOfGroupAsync(groupGuid, null);
        }
        
        public void IsMemberOfGroupAsync(System.Guid groupGuid, object userState) {
            if ((this.IsMemberOfGroupOperationCompleted == null)) {
                this.IsMemberOfGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsMemberOfGroupOperationCompleted);
            }
            this.InvokeAsync("IsMemberOfGroup", new object[] {
                        groupGuid}, this.IsMemberOfGroupOperationCompleted, userState);
        }
        
        private void OnIsMemberOfGroupOperationCompleted(object arg) {
            if ((this.IsMemberOfGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsMemberOfGroupCompleted(this, new IsMemberOfGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/SetUs" +
            "erNTAccount", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetUserNTAccount(System.Guid resGuid, string ntAccount) {
            this.Invoke("SetUserNTAccount", new object[] {
                        resGuid,
                        ntAccount});
        }
        
        public System.IAsyncResult BeginSetUserNTAccount(System.Guid resGuid, string ntAccount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserNTAccount", new object[] {
                        resGuid,
                        ntAccount}, callback, asyncState);
        }
        
        public void EndSetUserNTAccount(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetUserNTAccountAsync(System.Guid resGuid, string ntAccount) {
            this.SetUserNTAccountAsync(resGuid, ntAccount, null);
        }
        
        public void SetUserNTAccountAsync(System.Guid resGuid, string ntAccount, object userState) {
            if ((this.SetUserNTAccountOperationCompleted == null)) {
                this.SetUserNTAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserNTAccountOperationCompleted);
            }
            this.InvokeAsync("SetUserNTAccount", new object[] {
                        resGuid,
                        ntAccount}, this.SetUserNTAccountOperationCompleted, userState);
        }
        
        private void OnSetUserNTAccountOperationCompleted(object arg) {
            if ((this.SetUserNTAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUserNTAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "OutResources", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckOutResources(System.Guid[] array) {
            this.Invoke("CheckOutResources", new object[] {
                        array});
        }
        
        public System.IAsyncResult BeginCheckOutResources(System.Guid[] array, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckOutResources", new object[] {
                        array}, callback, asyncState);
        }
        
        public void EndCheckOutResources(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckOutResourcesAsync(System.Guid[] array) {
            this.CheckOutResourcesAsync(array, null);
        }
        
        public void CheckOutResourcesAsync(System.Guid[] array, object userState) {
            if ((this.CheckOutResourcesOperationCompleted == null)) {
                this.CheckOutResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOutResourcesOperationCompleted);
            }
            this.InvokeAsync("CheckOutResources", new object[] {
                        array}, this.CheckOutResourcesOperationCompleted, userState);
        }
        
        private void OnCheckOutResourcesOperationCompleted(object arg) {
            if ((this.CheckOutResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOutResourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "InResources", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckInResources(System.Guid[] array, bool force) {
            this.Invoke("CheckInResources", new object[] {
                        array,
                        force});
        }
        
        public System.IAsyncResult BeginCheckInResources(System.Guid[] array, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckInResources", new object[] {
                        array,
                        force}, callback, asyncState);
        }
        
        public void EndCheckInResources(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckInResourcesAsync(System.Guid[] array, bool force) {
            this.CheckInResourcesAsync(array, force, null);
        }
        
        public void CheckInResourcesAsync(System.Guid[] array, bool force, object userState) {
            if ((this.CheckInResourcesOperationCompleted == null)) {
                this.CheckInResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInResourcesOperationCompleted);
            }
            this.InvokeAsync("CheckInResources", new object[] {
                        array,
                        force}, this.CheckInResourcesOperationCompleted, userState);
        }
        
        private void OnCheckInResourcesOperationCompleted(object arg) {
            if ((this.CheckInResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInResourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/CheckU" +
            "serGlobalPermission", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckUserGlobalPermission(System.Guid globalPermissionUid) {
            object[] results = this.Invoke("CheckUserGlobalPermission", new object[] {
                        globalPermissionUid});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckUserGlobalPermission(System.Guid globalPermissionUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserGlobalPermission", new object[] {
                        globalPermissionUid}, callback, asyncState);
        }
        
        public bool EndCheckUserGlobalPermission(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void CheckUserGlobalPermissionAsync(System.Guid globalPermissionUid) {
            this.CheckUserGlobalPermissionAsync(globalPermissionUid, null);
        }
        
        public void CheckUserGlobalPermissionAsync(System.Guid globalPermissionUid, object userState) {
            if ((this.CheckUserGlobalPermissionOperationCompleted == null)) {
                this.CheckUserGlobalPermissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserGlobalPermissionOperationCompleted);
            }
            this.InvokeAsync("CheckUserGlobalPermission", new object[] {
                        globalPermissionUid}, this.CheckUserGlobalPermissionOperationCompleted, userState);
        }
        
        private void OnCheckUserGlobalPermissionOperationCompleted(object arg) {
            if ((this.CheckUserGlobalPermissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserGlobalPermissionCompleted(this, new CheckUserGlobalPermissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/IsGlob" +
            "alPermissionDeniedOnUser", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsGlobalPermissionDeniedOnUser(System.Guid globalPermissionUid) {
            object[] results = this.Invoke("IsGlobalPermissionDeniedOnUser", new object[] {
                        globalPermissionUid});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsGlobalPermissionDeniedOnUser(System.Guid globalPermissionUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsGlobalPermissionDeniedOnUser", new object[] {
                        globalPermissionUid}, callback, asyncState);
        }
        
        public bool EndIsGlobalPermissionDeniedOnUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsGlobalPermissionDeniedOnUserAsync(System.Guid globalPermissionUid) {
            this.IsGlobalPermissionDeniedOnUserAsync(globalPermissionUid, null);
        }
        
        public void IsGlobalPermissionDeniedOnUserAsync(System.Guid globalPermissionUid, object userState) {
            if ((this.IsGlobalPermissionDeniedOnUserOperationCompleted == null)) {
                this.IsGlobalPermissionDeniedOnUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsGlobalPermissionDeniedOnUserOperationCompleted);
            }
            this.InvokeAsync("IsGlobalPermissionDeniedOnUser", new object[] {
                        globalPermissionUid}, this.IsGlobalPermissionDeniedOnUserOperationCompleted, userState);
        }
        
        private void OnIsGlobalPermissionDeniedOnUserOperationCompleted(object arg) {
            if ((this.IsGlobalPermissionDeniedOnUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsGlobalPermissionDeniedOnUserCompleted(this, new IsGlobalPermissionDeniedOnUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "UserProjectPermissions", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool[] CheckUserProjectPermissions(System.Guid projectUid, System.Guid[] categoryPermissionUids) {
            object[] results = this.Invoke("CheckUserProjectPermissions", new object[] {
                        projectUid,
                        categoryPermissionUids});
            return ((bool[])(results[0]));
        }
        
        public System.IAsyncResult BeginCheckUserProjectPermissions(System.Guid projectUid, System.Guid[] categoryPermissionUids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserProjectPermissions", new object[] {
                        projectUid,
                        categoryPermissionUids}, callback, asyncState);
        }
        
        public bool[] EndCheckUserProjectPermissions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool[])(results[0]));
        }
        
        public void CheckUserProjectPermissionsAsync(System.Guid projectUid, System.Guid[] categoryPermissionUids) {
            this.CheckUserProjectPermissionsAsync(projectUid, categoryPermissionUids, null);
        }
        
        public void CheckUserProjectPermissionsAsync(System.Guid projectUid, System.Guid[] categoryPermissionUids, object userState) {
            if ((this.CheckUserProjectPermissionsOperationCompleted == null)) {
                this.CheckUserProjectPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserProjectPermissionsOperationCompleted);
            }
            this.InvokeAsync("CheckUserProjectPermissions", new object[] {
                        projectUid,
                        categoryPermissionUids}, this.CheckUserProjectPermissionsOperationCompleted, userState);
        }
        
        private void OnCheckUserProjectPermissionsOperationCompleted(object arg) {
            if ((this.CheckUserProjectPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserProjectPermissionsCompleted(this, new CheckUserProjectPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "SubmittedStatusApprovals", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckSubmittedStatusApprovals(System.Guid projectUid, out int submittedCount, out int processingCount) {
            object[] results = this.Invoke("CheckSubmittedStatusApprovals", new object[] {
                        projectUid});
            submittedCount = ((int)(results[1]));
            processingCount = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckSubmittedStatusApprovals(System.Guid projectUid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckSubmittedStatusApprovals", new object[] {
                        projectUid}, callback, asyncState);
        }
        
        public bool EndCheckSubmittedStatusApprovals(System.IAsyncResult asyncResult, out int submittedCount, out int processingCount) {
            object[] results = this.EndInvoke(asyncResult);
            submittedCount = ((int)(results[1]));
            processingCount = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void CheckSubmittedStatusApprovalsAsync(System.Guid projectUid) {
            this.CheckSubmittedStatusApprovalsAsync(projectUid, null);
        }
        
        public void CheckSubmittedStatusApprovalsAsync(System.Guid projectUid, object userState) {
            if ((this.CheckSubmittedStatusApprovalsOperationCompleted == null)) {
                this.CheckSubmittedStatusApprovalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckSubmittedStatusApprovalsOperationCompleted);
            }
            this.InvokeAsync("CheckSubmittedStatusApprovals", new object[] {
                        projectUid}, this.CheckSubmittedStatusApprovalsOperationCompleted, userState);
        }
        
        private void OnCheckSubmittedStatusApprovalsOperationCompleted(object arg) {
            if ((this.CheckSubmittedStatusApprovalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckSubmittedStatusApprovalsCompleted(this, new CheckSubmittedStatusApprovalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Reque" +
            "stProgressInformation", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RequestProgressInformation(System.Guid[] assignmentID, string message) {
            object[] results = this.Invoke("RequestProgressInformation", new object[] {
                        assignmentID,
                        message});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginRequestProgressInformation(System.Guid[] assignmentID, string message, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RequestProgressInformation", new object[] {
                        assignmentID,
                        message}, callback, asyncState);
        }
        
        public bool EndRequestProgressInformation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void RequestProgressInformationAsync(System.Guid[] assignmentID, string message) {
            this.RequestProgressInformationAsync(assignmentID, message, null);
        }
        
        public void RequestProgressInformationAsync(System.Guid[] assignmentID, string message, object userState) {
            if ((this.RequestProgressInformationOperationCompleted == null)) {
                this.RequestProgressInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestProgressInformationOperationCompleted);
            }
            this.InvokeAsync("RequestProgressInformation", new object[] {
                        assignmentID,
                        message}, this.RequestProgressInformationOperationCompleted, userState);
        }
        
        private void OnRequestProgressInformationOperationCompleted(object arg) {
            if ((this.RequestProgressInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestProgressInformationCompleted(this, new RequestProgressInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Queue" +
            "ApplyStatusApprovalsForProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void QueueApplyStatusApprovalsForProject(System.Guid jobID, System.Guid projectID, string comment) {
            this.Invoke("QueueApplyStatusApprovalsForProject", new object[] {
                        jobID,
                        projectID,
                        comment});
        }
        
        public System.IAsyncResult BeginQueueApplyStatusApprovalsForProject(System.Guid jobID, System.Guid projectID, string comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueueApplyStatusApprovalsForProject", new object[] {
                        jobID,
                        projectID,
                        comment}, callback, asyncState);
        }

        public void EndQueueApplyStatusApprovalsForProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void QueueApplyStatusApprovalsForProjectAsync(System.Guid jobID, System.Guid projectID, string comment) {
            this.QueueApplyStatusApprovalsForProjectAsync(jobID, projectID, comment, null);
        }
        
        public void QueueApplyStatusApprovalsForProjectAsync(System.Guid jobID, System.Guid projectID, string comment, object userState) {
            if ((this.QueueApplyStatusApprovalsForProjectOperationCompleted == null)) {
                this.QueueApplyStatusApprovalsForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueueApplyStatusApprovalsForProjectOperationCompleted);
            }
            this.InvokeAsync("QueueApplyStatusApprovalsForProject", new object[] {
                        jobID,
                        projectID,
                        comment}, this.QueueApplyStatusApprovalsForProjectOperationCompleted, userState);
        }
        
        private void OnQueueApplyStatusApprovalsForProjectOperationCompleted(object arg) {
            if ((this.QueueApplyStatusApprovalsForProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueueApplyStatusApprovalsForProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Ping" +
            "", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Ping() {
            this.Invoke("Ping", new object[0]);
        }
        
        public System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Ping", new object[0], callback, asyncState);
        }
        
        public void EndPing(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[0], this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetSup" +
            "portedDataFormatVersions", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public short[] GetSupportedDataFormatVersions() {
            object[] results = this.Invoke("GetSupportedDataFormatVersions", new object[0]);
            return ((short[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetSupportedDataFormatVersions(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSupportedDataFormatVersions", new object[0], callback, asyncState);
        }
        
        public short[] EndGetSupportedDataFormatVersions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((short[])(results[0]));
        }
        
        public void GetSupportedDataFormatVersionsAsync() {
            this.GetSupportedDataFormatVersionsAsync(null);
        }
        
        public void GetSupportedDataFormatVersionsAsync(object userState) {
            if ((this.GetSupportedDataFormatVersionsOperationCompleted == null)) {
                this.GetSupportedDataFormatVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedDataFormatVersionsOperationCompleted);
            }
            this.InvokeAsync("GetSupportedDataFormatVersions", new object[0], this.GetSupportedDataFormatVersionsOperationCompleted, userState);
        }
        
        private void OnGetSupportedDataFormatVersionsOperationCompleted(object arg) {
            if ((this.GetSupportedDataFormatVersionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedDataFormatVersionsCompleted(this, new GetSupportedDataFormatVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetQue" +
            "uedJobStatus", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueueStatusDataSet GetQueuedJobStatus(System.Guid[] jobGuids, bool includeWaitTime) {
            object[] results = this.Invoke("GetQueuedJobStatus", new object[] {
                        jobGuids,
                        includeWaitTime});
            return ((QueueStatusDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetQueuedJobStatus(System.Guid[] jobGuids, bool includeWaitTime, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetQueuedJobStatus", new object[] {
                        jobGuids,
                        includeWaitTime}, callback, asyncState);
        }
        
        public QueueStatusDataSet EndGetQueuedJobStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((QueueStatusDataSet)(results[0]));
        }
        
        public void GetQueuedJobStatusAsync(System.Guid[] jobGuids, bool includeWaitTime) {
            this.GetQueuedJobStatusAsync(jobGuids, includeWaitTime, null);
        }
        
        public void GetQueuedJobStatusAsync(System.Guid[] jobGuids, bool includeWaitTime, object userState) {
            if ((this.GetQueuedJobStatusOperationCompleted == null)) {
                this.GetQueuedJobStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQueuedJobStatusOperationCompleted);
            }
            this.InvokeAsync("GetQueuedJobStatus", new object[] {
                        jobGuids,
                        includeWaitTime}, this.GetQueuedJobStatusOperationCompleted, userState);
        }
        
        private void OnGetQueuedJobStatusOperationCompleted(object arg) {
            if ((this.GetQueuedJobStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQueuedJobStatusCompleted(this, new GetQueuedJobStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetEGl" +
            "obalProjectGuid", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid GetEGlobalProjectGuid() {
            object[] results = this.Invoke("GetEGlobalProjectGuid", new object[0]);
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEGlobalProjectGuid(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEGlobalProjectGuid", new object[0], callback, asyncState);
        }
        
        public System.Guid EndGetEGlobalProjectGuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        public void GetEGlobalProjectGuidAsync() {
            this.GetEGlobalProjectGuidAsync(null);
        }
        
        public void GetEGlobalProjectGuidAsync(object userState) {
            if ((this.GetEGlobalProjectGuidOperationCompleted == null)) {
                this.GetEGlobalProjectGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEGlobalProjectGuidOperationCompleted);
            }
            this.InvokeAsync("GetEGlobalProjectGuid", new object[0], this.GetEGlobalProjectGuidOperationCompleted, userState);
        }
        
        private void OnGetEGlobalProjectGuidOperationCompleted(object arg) {
            if ((this.GetEGlobalProjectGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEGlobalProjectGuidCompleted(this, new GetEGlobalProjectGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetWin" +
            "ProjInitializationData", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWinProjInitializationData() {
            object[] results = this.Invoke("GetWinProjInitializationData", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetWinProjInitializationData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWinProjInitializationData", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndGetWinProjInitializationData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetWinProjInitializationDataAsync() {
            this.GetWinProjInitializationDataAsync(null);
        }
        
        public void GetWinProjInitializationDataAsync(object userState) {
            if ((this.GetWinProjInitializationDataOperationCompleted == null)) {
                this.GetWinProjInitializationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWinProjInitializationDataOperationCompleted);
            }
            this.InvokeAsync("GetWinProjInitializationData", new object[0], this.GetWinProjInitializationDataOperationCompleted, userState);
        }
        
        private void OnGetWinProjInitializationDataOperationCompleted(object arg) {
            if ((this.GetWinProjInitializationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWinProjInitializationDataCompleted(this, new GetWinProjInitializationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetPro" +
            "jectLookupTableValues", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WinProjProjectLookupTableValuesDataSet GetProjectLookupTableValues(int customFieldPropId, int lcid, DataStoreEnum dataStore, System.Guid sessionGuid, string sessionDescr) {
            object[] results = this.Invoke("GetProjectLookupTableValues", new object[] {
                        customFieldPropId,
                        lcid,
                        dataStore,
                        sessionGuid,
                        sessionDescr});
            return ((WinProjProjectLookupTableValuesDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjectLookupTableValues(int customFieldPropId, int lcid, DataStoreEnum dataStore, System.Guid sessionGuid, string sessionDescr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectLookupTableValues", new object[] {
                        customFieldPropId,
                        lcid,
                        dataStore,
                        sessionGuid,
                        sessionDescr}, callback, asyncState);
        }
        
        public WinProjProjectLookupTableValuesDataSet EndGetProjectLookupTableValues(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WinProjProjectLookupTableValuesDataSet)(results[0]));
        }
        
        public void GetProjectLookupTableValuesAsync(int customFieldPropId, int lcid, DataStoreEnum dataStore, System.Guid sessionGuid, string sessionDescr) {
            this.GetProjectLookupTableValuesAsync(customFieldPropId, lcid, dataStore, sessionGuid, sessionDescr, null);
        }
        
        public void GetProjectLookupTableValuesAsync(int customFieldPropId, int lcid, DataStoreEnum dataStore, System.Guid sessionGuid, string sessionDescr, object userState) {
            if ((this.GetProjectLookupTableValuesOperationCompleted == null)) {
                this.GetProjectLookupTableValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectLookupTableValuesOperationCompleted);
            }
            this.InvokeAsync("GetProjectLookupTableValues", new object[] {
                        customFieldPropId,
                        lcid,
                        dataStore,
                        sessionGuid,
                        sessionDescr}, this.GetProjectLookupTableValuesOperationCompleted, userState);
        }
        
        private void OnGetProjectLookupTableValuesOperationCompleted(object arg) {
            if ((this.GetProjectLookupTableValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectLookupTableValuesCompleted(this, new GetProjectLookupTableValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetPro" +
            "posedJobWaitTime", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetProposedJobWaitTime(QueueMsgType messageType) {
            object[] results = this.Invoke("GetProposedJobWaitTime", new object[] {
                        messageType});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProposedJobWaitTime(QueueMsgType messageType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProposedJobWaitTime", new object[] {
                        messageType}, callback, asyncState);
        }
        
        public int EndGetProposedJobWaitTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetProposedJobWaitTimeAsync(QueueMsgType messageType) {
            this.GetProposedJobWaitTimeAsync(messageType, null);
        }
        
        public void GetProposedJobWaitTimeAsync(QueueMsgType messageType, object userState) {
            if ((this.GetProposedJobWaitTimeOperationCompleted == null)) {
                this.GetProposedJobWaitTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProposedJobWaitTimeOperationCompleted);
            }
            this.InvokeAsync("GetProposedJobWaitTime", new object[] {
                        messageType}, this.GetProposedJobWaitTimeOperationCompleted, userState);
        }
        
        private void OnGetProposedJobWaitTimeOperationCompleted(object arg) {
            if ((this.GetProposedJobWaitTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProposedJobWaitTimeCompleted(this, new GetProposedJobWaitTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetAll" +
            "Projects", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectDataSet GetAllProjects(DataStoreEnum dataStore) {
            object[] results = this.Invoke("GetAllProjects", new object[] {
                        dataStore});
            return ((ProjectDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllProjects(DataStoreEnum dataStore, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllProjects", new object[] {
                        dataStore}, callback, asyncState);
        }
        
        public ProjectDataSet EndGetAllProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProjectDataSet)(results[0]));
        }
        
        public void GetAllProjectsAsync(DataStoreEnum dataStore) {
            this.GetAllProjectsAsync(dataStore, null);
        }
        
        public void GetAllProjectsAsync(DataStoreEnum dataStore, object userState) {
            if ((this.GetAllProjectsOperationCompleted == null)) {
                this.GetAllProjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllProjectsOperationCompleted);
            }
            this.InvokeAsync("GetAllProjects", new object[] {
                        dataStore}, this.GetAllProjectsOperationCompleted, userState);
        }
        
        private void OnGetAllProjectsOperationCompleted(object arg) {
            if ((this.GetAllProjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllProjectsCompleted(this, new GetAllProjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/PreSa" +
            "veProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("jobGuid")]
        public System.Guid PreSaveProject(ref System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid sessionGuid, string sessionDescr, string oldVersionStampStr, bool overwriteProject, bool isResubmit, System.Guid winprojJobGuid, out string newVersionStampStr, out int chunkSize) {
            object[] results = this.Invoke("PreSaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        sessionGuid,
                        sessionDescr,
                        oldVersionStampStr,
                        overwriteProject,
                        isResubmit,
                        winprojJobGuid});
            projGuid = ((System.Guid)(results[1]));
            newVersionStampStr = ((string)(results[2]));
            chunkSize = ((int)(results[3]));
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginPreSaveProject(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid sessionGuid, string sessionDescr, string oldVersionStampStr, bool overwriteProject, bool isResubmit, System.Guid winprojJobGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreSaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        sessionGuid,
                        sessionDescr,
                        oldVersionStampStr,
                        overwriteProject,
                        isResubmit,
                        winprojJobGuid}, callback, asyncState);
        }
        
        public System.Guid EndPreSaveProject(System.IAsyncResult asyncResult, out System.Guid projGuid, out string newVersionStampStr, out int chunkSize) {
            object[] results = this.EndInvoke(asyncResult);
            projGuid = ((System.Guid)(results[1]));
            newVersionStampStr = ((string)(results[2]));
            chunkSize = ((int)(results[3]));
            return ((System.Guid)(results[0]));
        }

        public void PreSaveProjectAsync(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid sessionGuid, string sessionDescr, string oldVersionStampStr, bool overwriteProject, bool isResubmit, System.Guid winprojJobGuid) {
            this.PreSaveProjectAsync(projGuid, projName, projType, isNewProj, sessionGuid, sessionDescr, oldVersionStampStr, overwriteProject, isResubmit, winprojJobGuid, null);
        }
        
        public void PreSaveProjectAsync(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid sessionGuid, string sessionDescr, string oldVersionStampStr, bool overwriteProject, bool isResubmit, System.Guid winprojJobGuid, object userState) {
            if ((this.PreSaveProjectOperationCompleted == null)) {
                this.PreSaveProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreSaveProjectOperationCompleted);
            }
            this.InvokeAsync("PreSaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        sessionGuid,
                        sessionDescr,
                        oldVersionStampStr,
                        overwriteProject,
                        isResubmit,
                        winprojJobGuid}, this.PreSaveProjectOperationCompleted, userState);
        }
        
        private void OnPreSaveProjectOperationCompleted(object arg) {
            if ((this.PreSaveProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreSaveProjectCompleted(this, new PreSaveProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/PostS" +
            "aveProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostSaveProject(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, string newVersionStamp, int projFlags, System.Guid[] insertedProjects, bool overwriteProject) {
            this.Invoke("PostSaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        jobGuid,
                        sessionGuid,
                        sessionDescr,
                        newVersionStamp,
                        projFlags,
                        insertedProjects,
                        overwriteProject});
        }
        
        public System.IAsyncResult BeginPostSaveProject(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, string newVersionStamp, int projFlags, System.Guid[] insertedProjects, bool overwriteProject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostSaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        jobGuid,
                        sessionGuid,
                        sessionDescr,
                        newVersionStamp,
                        projFlags,
                        insertedProjects,
                        overwriteProject}, callback, asyncState);
        }
        
        public void EndPostSaveProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void PostSaveProjectAsync(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, string newVersionStamp, int projFlags, System.Guid[] insertedProjects, bool overwriteProject) {
            this.PostSaveProjectAsync(projGuid, projName, projType, isNewProj, jobGuid, sessionGuid, sessionDescr, newVersionStamp, projFlags, insertedProjects, overwriteProject, null);
        }
        
        public void PostSaveProjectAsync(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, string newVersionStamp, int projFlags, System.Guid[] insertedProjects, bool overwriteProject, object userState) {
            if ((this.PostSaveProjectOperationCompleted == null)) {
                this.PostSaveProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostSaveProjectOperationCompleted);
            }
            this.InvokeAsync("PostSaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        jobGuid,
                        sessionGuid,
                        sessionDescr,
                        newVersionStamp,
                        projFlags,
                        insertedProjects,
                        overwriteProject}, this.PostSaveProjectOperationCompleted, userState);
        }
        
        private void OnPostSaveProjectOperationCompleted(object arg) {
            if ((this.PostSaveProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostSaveProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/SaveP" +
            "roject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveProject(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, bool isFirstPacket, bool isLastPacket, string newVersionStamp, short dataFormatVersion, bool isDataCompressed, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] projectData) {
            this.Invoke("SaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        jobGuid,
                        sessionGuid,
                        sessionDescr,
                        isFirstPacket,
                        isLastPacket,
                        newVersionStamp,
                        dataFormatVersion,
                        isDataCompressed,
                        projectData});
        }
        
        public System.IAsyncResult BeginSaveProject(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, bool isFirstPacket, bool isLastPacket, string newVersionStamp, short dataFormatVersion, bool isDataCompressed, byte[] projectData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        jobGuid,
                        sessionGuid,
                        sessionDescr,
                        isFirstPacket,
                        isLastPacket,
                        newVersionStamp,
                        dataFormatVersion,
                        isDataCompressed,
                        projectData}, callback, asyncState);
        }
        
        public void EndSaveProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SaveProjectAsync(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, bool isFirstPacket, bool isLastPacket, string newVersionStamp, short dataFormatVersion, bool isDataCompressed, byte[] projectData) {
            this.SaveProjectAsync(projGuid, projName, projType, isNewProj, jobGuid, sessionGuid, sessionDescr, isFirstPacket, isLastPacket, newVersionStamp, dataFormatVersion, isDataCompressed, projectData, null);
        }
        
        public void SaveProjectAsync(System.Guid projGuid, string projName, int projType, bool isNewProj, System.Guid jobGuid, System.Guid sessionGuid, string sessionDescr, bool isFirstPacket, bool isLastPacket, string newVersionStamp, short dataFormatVersion, bool isDataCompressed, byte[] projectData, object userState) {
            if ((this.SaveProjectOperationCompleted == null)) {
                this.SaveProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveProjectOperationCompleted);
            }
            this.InvokeAsync("SaveProject", new object[] {
                        projGuid,
                        projName,
                        projType,
                        isNewProj,
                        jobGuid,
                        sessionGuid,
                        sessionDescr,
                        isFirstPacket,
                        isLastPacket,
                        newVersionStamp,
                        dataFormatVersion,
                        isDataCompressed,
                        projectData}, this.SaveProjectOperationCompleted, userState);
        }
        
        private void OnSaveProjectOperationCompleted(object arg) {
            if ((this.SaveProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetPro" +
            "jectServerSettings", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProjectServerSettings(System.Guid projGuid) {
            object[] results = this.Invoke("GetProjectServerSettings", new object[] {
                        projGuid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjectServerSettings(System.Guid projGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectServerSettings", new object[] {
                        projGuid}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetProjectServerSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetProjectServerSettingsAsync(System.Guid projGuid) {
            this.GetProjectServerSettingsAsync(projGuid, null);
        }
        
        public void GetProjectServerSettingsAsync(System.Guid projGuid, object userState) {
            if ((this.GetProjectServerSettingsOperationCompleted == null)) {
                this.GetProjectServerSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectServerSettingsOperationCompleted);
            }
            this.InvokeAsync("GetProjectServerSettings", new object[] {
                        projGuid}, this.GetProjectServerSettingsOperationCompleted, userState);
        }
        
        private void OnGetProjectServerSettingsOperationCompleted(object arg) {
            if ((this.GetProjectServerSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectServerSettingsCompleted(this, new GetProjectServerSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/PreRe" +
            "adProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PreReadProject(System.Guid projGuid, int projType, int datastore, bool checkout, bool isCheckedOutEglobal, System.Guid sessionGuid, string sessionDescr, uint flags, int lcid) {
            object[] results = this.Invoke("PreReadProject", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        checkout,
                        isCheckedOutEglobal,
                        sessionGuid,
                        sessionDescr,
                        flags,
                        lcid});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginPreReadProject(System.Guid projGuid, int projType, int datastore, bool checkout, bool isCheckedOutEglobal, System.Guid sessionGuid, string sessionDescr, uint flags, int lcid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreReadProject", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        checkout,
                        isCheckedOutEglobal,
                        sessionGuid,
                        sessionDescr,
                        flags,
                        lcid}, callback, asyncState);
        }
        
        public string EndPreReadProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void PreReadProjectAsync(System.Guid projGuid, int projType, int datastore, bool checkout, bool isCheckedOutEglobal, System.Guid sessionGuid, string sessionDescr, uint flags, int lcid) {
            this.PreReadProjectAsync(projGuid, projType, datastore, checkout, isCheckedOutEglobal, sessionGuid, sessionDescr, flags, lcid, null);
        }
        
        public void PreReadProjectAsync(System.Guid projGuid, int projType, int datastore, bool checkout, bool isCheckedOutEglobal, System.Guid sessionGuid, string sessionDescr, uint flags, int lcid, object userState) {
            if ((this.PreReadProjectOperationCompleted == null)) {
                this.PreReadProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreReadProjectOperationCompleted);
            }
            this.InvokeAsync("PreReadProject", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        checkout,
                        isCheckedOutEglobal,
                        sessionGuid,
                        sessionDescr,
                        flags,
                        lcid}, this.PreReadProjectOperationCompleted, userState);
        }
        
        private void OnPreReadProjectOperationCompleted(object arg) {
            if ((this.PreReadProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreReadProjectCompleted(this, new PreReadProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/PostR" +
            "eadProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostReadProject(System.Guid projGuid, int projType, int datastore, System.Guid sessionGuid, string sessionDescr) {
            this.Invoke("PostReadProject", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        sessionGuid,
                        sessionDescr});
        }
        
        public System.IAsyncResult BeginPostReadProject(System.Guid projGuid, int projType, int datastore, System.Guid sessionGuid, string sessionDescr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostReadProject", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        sessionGuid,
                        sessionDescr}, callback, asyncState);
        }
        
        public void EndPostReadProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void PostReadProjectAsync(System.Guid projGuid, int projType, int datastore, System.Guid sessionGuid, string sessionDescr) {
            this.PostReadProjectAsync(projGuid, projType, datastore, sessionGuid, sessionDescr, null);
        }
        
        public void PostReadProjectAsync(System.Guid projGuid, int projType, int datastore, System.Guid sessionGuid, string sessionDescr, object userState) {
            if ((this.PostReadProjectOperationCompleted == null)) {
                this.PostReadProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostReadProjectOperationCompleted);
            }
            this.InvokeAsync("PostReadProject", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        sessionGuid,
                        sessionDescr}, this.PostReadProjectOperationCompleted, userState);
        }
        
        private void OnPostReadProjectOperationCompleted(object arg) {
            if ((this.PostReadProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostReadProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadPr" +
            "ojectCoreData", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReadProjectCoreData(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed) {
            object[] results = this.Invoke("ReadProjectCoreData", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        oldVersionStampStr,
                        dataFormatVersion,
                        containerIds,
                        lcid,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginReadProjectCoreData(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadProjectCoreData", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        oldVersionStampStr,
                        dataFormatVersion,
                        containerIds,
                        lcid,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed}, callback, asyncState);
        }
        
        public byte[] EndReadProjectCoreData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void ReadProjectCoreDataAsync(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed) {
            this.ReadProjectCoreDataAsync(projGuid, projType, datastore, oldVersionStampStr, dataFormatVersion, containerIds, lcid, sessionGuid, sessionDescr, isDataCompressed, null);
        }
        
        public void ReadProjectCoreDataAsync(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, object userState) {
            if ((this.ReadProjectCoreDataOperationCompleted == null)) {
                this.ReadProjectCoreDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadProjectCoreDataOperationCompleted);
            }
            this.InvokeAsync("ReadProjectCoreData", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        oldVersionStampStr,
                        dataFormatVersion,
                        containerIds,
                        lcid,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed}, this.ReadProjectCoreDataOperationCompleted, userState);
        }
        
        private void OnReadProjectCoreDataOperationCompleted(object arg) {
            if ((this.ReadProjectCoreDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadProjectCoreDataCompleted(this, new ReadProjectCoreDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadPr" +
            "ojectNonCoreData", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReadProjectNonCoreData(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed) {
            object[] results = this.Invoke("ReadProjectNonCoreData", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        oldVersionStampStr,
                        dataFormatVersion,
                        containerIds,
                        lcid,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginReadProjectNonCoreData(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadProjectNonCoreData", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        oldVersionStampStr,
                        dataFormatVersion,
                        containerIds,
                        lcid,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed}, callback, asyncState);
        }
        
        public byte[] EndReadProjectNonCoreData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void ReadProjectNonCoreDataAsync(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed) {
            this.ReadProjectNonCoreDataAsync(projGuid, projType, datastore, oldVersionStampStr, dataFormatVersion, containerIds, lcid, sessionGuid, sessionDescr, isDataCompressed, null);
        }
        
        public void ReadProjectNonCoreDataAsync(System.Guid projGuid, int projType, int datastore, string oldVersionStampStr, short dataFormatVersion, ushort[] containerIds, int lcid, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, object userState) {
            if ((this.ReadProjectNonCoreDataOperationCompleted == null)) {
                this.ReadProjectNonCoreDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadProjectNonCoreDataOperationCompleted);
            }
            this.InvokeAsync("ReadProjectNonCoreData", new object[] {
                        projGuid,
                        projType,
                        datastore,
                        oldVersionStampStr,
                        dataFormatVersion,
                        containerIds,
                        lcid,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed}, this.ReadProjectNonCoreDataOperationCompleted, userState);
        }
        
        private void OnReadProjectNonCoreDataOperationCompleted(object arg) {
            if ((this.ReadProjectNonCoreDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadProjectNonCoreDataCompleted(this, new ReadProjectNonCoreDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Check" +
            "InProject", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckInProject(System.Guid projGuid, System.Guid sessionGuid, string sessionDescr, System.Guid jobGuid, int projType) {
            this.Invoke("CheckInProject", new object[] {
                        projGuid,
                        sessionGuid,
                        sessionDescr,
                        jobGuid,
                        projType});
        }
        
        public System.IAsyncResult BeginCheckInProject(System.Guid projGuid, System.Guid sessionGuid, string sessionDescr, System.Guid jobGuid, int projType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckInProject", new object[] {
                        projGuid,
                        sessionGuid,
                        sessionDescr,
                        jobGuid,
                        projType}, callback, asyncState);
        }
        
        public void EndCheckInProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckInProjectAsync(System.Guid projGuid, System.Guid sessionGuid, string sessionDescr, System.Guid jobGuid, int projType) {
            this.CheckInProjectAsync(projGuid, sessionGuid, sessionDescr, jobGuid, projType, null);
        }
        
        public void CheckInProjectAsync(System.Guid projGuid, System.Guid sessionGuid, string sessionDescr, System.Guid jobGuid, int projType, object userState) {
            if ((this.CheckInProjectOperationCompleted == null)) {
                this.CheckInProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInProjectOperationCompleted);
            }
            this.InvokeAsync("CheckInProject", new object[] {
                        projGuid,
                        sessionGuid,
                        sessionDescr,
                        jobGuid,
                        projType}, this.CheckInProjectOperationCompleted, userState);
        }
        
        private void OnCheckInProjectOperationCompleted(object arg) {
            if ((this.CheckInProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/ReadEn" +
            "terpriseResourceAndSRAData", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReadEnterpriseResourceAndSRAData(System.Guid projGuid, short dataFormatVersion, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, int flags, ref ResourceRevCountersDataSet resCounters, out System.Guid[] projGuidsNoPermission, out System.Guid[] resGuidsRolledOver) {
            object[] results = this.Invoke("ReadEnterpriseResourceAndSRAData", new object[] {
                        projGuid,
                        dataFormatVersion,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed,
                        flags,
                        resCounters});
            resCounters = ((ResourceRevCountersDataSet)(results[1]));
            projGuidsNoPermission = ((System.Guid[])(results[2]));
            resGuidsRolledOver = ((System.Guid[])(results[3]));
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginReadEnterpriseResourceAndSRAData(System.Guid projGuid, short dataFormatVersion, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, int flags, ResourceRevCountersDataSet resCounters, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadEnterpriseResourceAndSRAData", new object[] {
                        projGuid,
                        dataFormatVersion,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed,
                        flags,
                        resCounters}, callback, asyncState);
        }
        
        public byte[] EndReadEnterpriseResourceAndSRAData(System.IAsyncResult asyncResult, out ResourceRevCountersDataSet resCounters, out System.Guid[] projGuidsNoPermission, out System.Guid[] resGuidsRolledOver) {
            object[] results = this.EndInvoke(asyncResult);
            resCounters = ((ResourceRevCountersDataSet)(results[1]));
            projGuidsNoPermission = ((System.Guid[])(results[2]));
            resGuidsRolledOver = ((System.Guid[])(results[3]));
            return ((byte[])(results[0]));
        }
        
        public void ReadEnterpriseResourceAndSRADataAsync(System.Guid projGuid, short dataFormatVersion, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, int flags, ResourceRevCountersDataSet resCounters) {
            this.ReadEnterpriseResourceAndSRADataAsync(projGuid, dataFormatVersion, sessionGuid, sessionDescr, isDataCompressed, flags, resCounters, null);
        }
        
        public void ReadEnterpriseResourceAndSRADataAsync(System.Guid projGuid, short dataFormatVersion, System.Guid sessionGuid, string sessionDescr, bool isDataCompressed, int flags, ResourceRevCountersDataSet resCounters, object userState) {
            if ((this.ReadEnterpriseResourceAndSRADataOperationCompleted == null)) {
                this.ReadEnterpriseResourceAndSRADataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadEnterpriseResourceAndSRADataOperationCompleted);
            }
            this.InvokeAsync("ReadEnterpriseResourceAndSRAData", new object[] {
                        projGuid,
                        dataFormatVersion,
                        sessionGuid,
                        sessionDescr,
                        isDataCompressed,
                        flags,
                        resCounters}, this.ReadEnterpriseResourceAndSRADataOperationCompleted, userState);
        }
        
        private void OnReadEnterpriseResourceAndSRADataOperationCompleted(object arg) {
            if ((this.ReadEnterpriseResourceAndSRADataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadEnterpriseResourceAndSRADataCompleted(this, new ReadEnterpriseResourceAndSRADataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/Update" +
            "Resources", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResourceDataSet UpdateResources(ResourceDataSet rds, bool validateOnly, bool autoCheckIn, bool isMigration) {
            object[] results = this.Invoke("UpdateResources", new object[] {
                        rds,
                        validateOnly,
                        autoCheckIn,
                        isMigration});
            return ((ResourceDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateResources(ResourceDataSet rds, bool validateOnly, bool autoCheckIn, bool isMigration, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateResources", new object[] {
                        rds,
                        validateOnly,
                        autoCheckIn,
                        isMigration}, callback, asyncState);
        }
        
        public ResourceDataSet EndUpdateResources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResourceDataSet)(results[0]));
        }
        
        public void UpdateResourcesAsync(ResourceDataSet rds, bool validateOnly, bool autoCheckIn, bool isMigration) {
            this.UpdateResourcesAsync(rds, validateOnly, autoCheckIn, isMigration, null);
        }
        
        public void UpdateResourcesAsync(ResourceDataSet rds, bool validateOnly, bool autoCheckIn, bool isMigration, object userState) {
            if ((this.UpdateResourcesOperationCompleted == null)) {
                this.UpdateResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateResourcesOperationCompleted);
            }
            this.InvokeAsync("UpdateResources", new object[] {
                        rds,
                        validateOnly,
                        autoCheckIn,
                        isMigration}, this.UpdateResourcesOperationCompleted, userState);
        }
        
        private void OnUpdateResourcesOperationCompleted(object arg) {
            if ((this.UpdateResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateResourcesCompleted(this, new UpdateResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/SyncRep" +
            "ortingDBWithGlobalData", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SyncReportingDBWithGlobalData(ReportingDBSynchronizationPhase syncPhase) {
            this.Invoke("SyncReportingDBWithGlobalData", new object[] {
                        syncPhase});
        }
        
        public System.IAsyncResult BeginSyncReportingDBWithGlobalData(ReportingDBSynchronizationPhase syncPhase, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncReportingDBWithGlobalData", new object[] {
                        syncPhase}, callback, asyncState);
        }
        
        public void EndSyncReportingDBWithGlobalData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SyncReportingDBWithGlobalDataAsync(ReportingDBSynchronizationPhase syncPhase) {
            this.SyncReportingDBWithGlobalDataAsync(syncPhase, null);
        }
        
        public void SyncReportingDBWithGlobalDataAsync(ReportingDBSynchronizationPhase syncPhase, object userState) {
            if ((this.SyncReportingDBWithGlobalDataOperationCompleted == null)) {
                this.SyncReportingDBWithGlobalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncReportingDBWithGlobalDataOperationCompleted);
            }
            this.InvokeAsync("SyncReportingDBWithGlobalData", new object[] {
                        syncPhase}, this.SyncReportingDBWithGlobalDataOperationCompleted, userState);
        }
        
        private void OnSyncReportingDBWithGlobalDataOperationCompleted(object arg) {
            if ((this.SyncReportingDBWithGlobalDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncReportingDBWithGlobalDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/WinProj/GetWin" +
            "projURLs", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/WinProj/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WinprojURLsDataSet GetWinprojURLs() {
            object[] results = this.Invoke("GetWinprojURLs", new object[0]);
            return ((WinprojURLsDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetWinprojURLs(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWinprojURLs", new object[0], callback, asyncState);
        }
        
        public WinprojURLsDataSet EndGetWinprojURLs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WinprojURLsDataSet)(results[0]));
        }
        
        public void GetWinprojURLsAsync() {
            this.GetWinprojURLsAsync(null);
        }
        
        public void GetWinprojURLsAsync(object userState) {
            if ((this.GetWinprojURLsOperationCompleted == null)) {
                this.GetWinprojURLsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWinprojURLsOperationCompleted);
            }
            this.InvokeAsync("GetWinprojURLs", new object[0], this.GetWinprojURLsOperationCompleted, userState);
        }
        
        private void OnGetWinprojURLsOperationCompleted(object arg) {
            if ((this.GetWinprojURLsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWinprojURLsCompleted(this, new GetWinprojURLsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
