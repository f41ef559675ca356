namespace ZENRETIX.TorreLia {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TorreLiaSoap", Namespace="http://vendor.example/")]
    public partial class TorreLia : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetProgressValuesOperationCompleted;

        private System.Threading.SendOrPostCallback AbortOperationCompleted;

        private System.Threading.SendOrPostCallback CancelOperationCompleted;

        private System.Threading.SendOrPostCallback FlagCompletedOperationCompleted;

        private System.Threading.SendOrPostCallback InitializeSessionOperationCompleted;

        private System.Threading.SendOrPostCallback LoadCourseDataOperationCompleted;

        private System.Threading.SendOrPostCallback BuildAnalysisArraysOperationCompleted;

        private System.Threading.SendOrPostCallback BackupScheduleGradesOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleIntoClassesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public TorreLia() {
            this.Url = global::ZENRETIX.Properties.Settings.Default.ZENRETIX_TorreLia_TorreLia;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url 
        {
            get 
            {
                return base.Url;
            }
            set 
            {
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
        
        /// <remarks/>
        public event GetProgressValuesCompletedEventHandler GetProgressValuesCompleted;
        
        /// <remarks/>
        public event AbortCompletedEventHandler AbortCompleted;
        
        /// <remarks/>
        public event CancelCompletedEventHandler CancelCompleted;
        
        /// <remarks/>
        public event FlagCompletedCompletedEventHandler FlagCompletedCompleted;
        
        /// <remarks/>
        public event InitializeSessionCompletedEventHandler InitializeSessionCompleted;
        
        /// <remarks/>
        public event LoadCourseDataCompletedEventHandler LoadCourseDataCompleted;

        /// <remarks/>
        public event BuildAnalysisArraysCompletedEventHandler BuildAnalysisArraysCompleted;
        
        /// <remarks/>
        public event BackupScheduleGradesCompletedEventHandler BackupScheduleGradesCompleted;

        /// <remarks/>
        public event ScheduleIntoClassesCompletedEventHandler ScheduleIntoClassesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/GetProgressValues", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProgressValues GetProgressValues(string UID) {
            object[] results = this.Invoke("GetProgressValues", new object[] {
                        UID});
            return ((ProgressValues)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProgressValues(string UID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProgressValues", new object[] {
                        UID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ProgressValues EndGetProgressValues(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProgressValues)(results[0]));
        }
        
        /// <remarks/>
        public void GetProgressValuesAsync(string UID) {
            this.GetProgressValuesAsync(UID, null);
        }
        
        /// <remarks/>
        public void GetProgressValuesAsync(string UID, object userState) {
            if ((this.GetProgressValuesOperationCompleted == null)) {
                this.GetProgressValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProgressValuesOperationCompleted);
            }
            this.InvokeAsync("GetProgressValues", new object[] {
                        UID}, this.GetProgressValuesOperationCompleted, userState);
        }
        
        private void OnGetProgressValuesOperationCompleted(object arg) {
            if ((this.GetProgressValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProgressValuesCompleted(this, new GetProgressValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/Abort", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Abort(string UID) {
            this.Invoke("Abort", new object[] {
                        UID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAbort(string UID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Abort", new object[] {
                        UID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAbort(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AbortAsync(string UID) {
            this.AbortAsync(UID, null);
        }
        
        /// <remarks/>
        public void AbortAsync(string UID, object userState) {
            if ((this.AbortOperationCompleted == null)) {
                this.AbortOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAbortOperationCompleted);
            }
            this.InvokeAsync("Abort", new object[] {
                        UID}, this.AbortOperationCompleted, userState);
        }
        
        private void OnAbortOperationCompleted(object arg) {
            if ((this.AbortCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AbortCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/Cancel", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Cancel(string UID, int stu_id) {
            this.Invoke("Cancel", new object[] {
                        UID,
                        stu_id});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancel(string UID, int stu_id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Cancel", new object[] {
                        UID,
                        stu_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCancel(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void CancelAsync(string UID, int stu_id) {
            this.CancelAsync(UID, stu_id, null);
        }
        
        /// <remarks/>
        public void CancelAsync(string UID, int stu_id, object userState) {
            if ((this.CancelOperationCompleted == null)) {
                this.CancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelOperationCompleted);
            }
            this.InvokeAsync("Cancel", new object[] {
                        UID,
                        stu_id}, this.CancelOperationCompleted, userState);
        }
        
        private void OnCancelOperationCompleted(object arg) {
            if ((this.CancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/FlagCompleted", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FlagCompleted(string UID) {
            this.Invoke("FlagCompleted", new object[] {
                        UID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFlagCompleted(string UID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FlagCompleted", new object[] {
                        UID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndFlagCompleted(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void FlagCompletedAsync(string UID) {
            this.FlagCompletedAsync(UID, null);
        }
        
        /// <remarks/>
        public void FlagCompletedAsync(string UID, object userState) {
            if ((this.FlagCompletedOperationCompleted == null)) {
                this.FlagCompletedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFlagCompletedOperationCompleted);
            }
            this.InvokeAsync("FlagCompleted", new object[] {
                        UID}, this.FlagCompletedOperationCompleted, userState);
        }
        
        private void OnFlagCompletedOperationCompleted(object arg) {
            if ((this.FlagCompletedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FlagCompletedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/InitializeSession", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitializeSession(string yr, string bldg) {
            object[] results = this.Invoke("InitializeSession", new object[] {
                        yr,
                        bldg});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInitializeSession(string yr, string bldg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InitializeSession", new object[] {
                        yr,
                        bldg}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndInitializeSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InitializeSessionAsync(string yr, string bldg) {
            this.InitializeSessionAsync(yr, bldg, null);
        }
        
        /// <remarks/>
        public void InitializeSessionAsync(string yr, string bldg, object userState) {
            if ((this.InitializeSessionOperationCompleted == null)) {
                this.InitializeSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitializeSessionOperationCompleted);
            }
            this.InvokeAsync("InitializeSession", new object[] {
                        yr,
                        bldg}, this.InitializeSessionOperationCompleted, userState);
        }
        
        private void OnInitializeSessionOperationCompleted(object arg) {
            if ((this.InitializeSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InitializeSessionCompleted(this, new InitializeSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/LoadCourseData", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LoadCourseData(bool force_reload, int schedchc, int numdays, int numperiods, string connection_string) {
            this.Invoke("LoadCourseData", new object[] {
                        force_reload,
                        schedchc,
                        numdays,
                        numperiods,
                        connection_string});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLoadCourseData(bool force_reload, int schedchc, int numdays, int numperiods, string connection_string, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadCourseData", new object[] {
                        force_reload,
                        schedchc,
                        numdays,
                        numperiods,
                        connection_string}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLoadCourseData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LoadCourseDataAsync(bool force_reload, int schedchc, int numdays, int numperiods, string connection_string) {
            this.LoadCourseDataAsync(force_reload, schedchc, numdays, numperiods, connection_string, null);
        }
        
        /// <remarks/>
        public void LoadCourseDataAsync(bool force_reload, int schedchc, int numdays, int numperiods, string connection_string, object userState) {
            if ((this.LoadCourseDataOperationCompleted == null)) {
                this.LoadCourseDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadCourseDataOperationCompleted);
            }
            this.InvokeAsync("LoadCourseData", new object[] {
                        force_reload,
                        schedchc,
                        numdays,
                        numperiods,
                        connection_string}, this.LoadCourseDataOperationCompleted, userState);
        }
        
        private void OnLoadCourseDataOperationCompleted(object arg) {
            if ((this.LoadCourseDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadCourseDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BuildAnalysisArrays", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet BuildAnalysisArrays(string UID, System.Data.DataSet ds_in, string connection_string) {
            object[] results = this.Invoke("BuildAnalysisArrays", new object[] {
                        UID,
                        ds_in,
                        connection_string});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginBuildAnalysisArrays(string UID, System.Data.DataSet ds_in, string connection_string, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BuildAnalysisArrays", new object[] {
                        UID,
                        ds_in,
                        connection_string}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndBuildAnalysisArrays(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void BuildAnalysisArraysAsync(string UID, System.Data.DataSet ds_in, string connection_string)
        {
            this.BuildAnalysisArraysAsync(UID, ds_in, connection_string, null);
        }
        
        /// <remarks/>
        public void BuildAnalysisArraysAsync(string UID, System.Data.DataSet ds_in, string connection_string, object userState) {
            if ((this.BuildAnalysisArraysOperationCompleted == null)) {
                this.BuildAnalysisArraysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuildAnalysisArraysOperationCompleted);
            }
            this.InvokeAsync("BuildAnalysisArrays", new object[] {
                        UID,
                        ds_in,
                        connection_string}, this.BuildAnalysisArraysOperationCompleted, userState);
        }
        
        private void OnBuildAnalysisArraysOperationCompleted(object arg) {
            if ((this.BuildAnalysisArraysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuildAnalysisArraysCompleted(this, new BuildAnalysisArraysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BackupScheduleGrades", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BackupScheduleGrades(string UID, string source_table_name, string dest_table_name, string connection_string) {
            object[] results = this.Invoke("BackupScheduleGrades", new object[] {
                        UID,
                        source_table_name,
                        dest_table_name,
                        connection_string});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginBackupScheduleGrades(string UID, string source_table_name, string dest_table_name, string connection_string, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BackupScheduleGrades", new object[] {
                        UID,
                        source_table_name,
                        dest_table_name,
                        connection_string}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndBackupScheduleGrades(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void BackupScheduleGradesAsync(string UID, string source_table_name, string dest_table_name, string connection_string) {
            this.BackupScheduleGradesAsync(UID, source_table_name, dest_table_name, connection_string, null);
        }
        
        /// <remarks/>
        public void BackupScheduleGradesAsync(string UID, string source_table_name, string dest_table_name, string connection_string, object userState) {
            if ((this.BackupScheduleGradesOperationCompleted == null)) {
                this.BackupScheduleGradesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBackupScheduleGradesOperationCompleted);
            }
            this.InvokeAsync("BackupScheduleGrades", new object[] {
                        UID,
                        source_table_name,
                        dest_table_name,
                        connection_string}, this.BackupScheduleGradesOperationCompleted, userState);
        }
        
        private void OnBackupScheduleGradesOperationCompleted(object arg) {
            if ((this.BackupScheduleGradesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BackupScheduleGradesCompleted(this, new BackupScheduleGradesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/ScheduleIntoClasses", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ScheduleIntoClasses(string UID, System.Data.DataSet ds_in, string connection_string, string login_user) {
            object[] results = this.Invoke("ScheduleIntoClasses", new object[] {
                        UID,
                        ds_in,
                        connection_string,
                        login_user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginScheduleIntoClasses(string UID, System.Data.DataSet ds_in, string connection_string, string login_user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ScheduleIntoClasses", new object[] {
                        UID,
                        ds_in,
                        connection_string,
                        login_user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndScheduleIntoClasses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void ScheduleIntoClassesAsync(string UID, System.Data.DataSet ds_in, string connection_string, string login_user) {
            this.ScheduleIntoClassesAsync(UID, ds_in, connection_string, login_user, null);
        }
        
        /// <remarks/>
        public void ScheduleIntoClassesAsync(string UID, System.Data.DataSet ds_in, string connection_string, string login_user, object userState) {
            if ((this.ScheduleIntoClassesOperationCompleted == null)) {
                this.ScheduleIntoClassesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheduleIntoClassesOperationCompleted);
            }
            this.InvokeAsync("ScheduleIntoClasses", new object[] {
                        UID,
                        ds_in,
                        connection_string,
                        login_user}, this.ScheduleIntoClassesOperationCompleted, userState);
        }
        
        private void OnScheduleIntoClassesOperationCompleted(object arg) {
            if ((this.ScheduleIntoClassesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScheduleIntoClassesCompleted(this, new ScheduleIntoClassesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/")]
    public partial class ProgressValues {
        
        private bool abortPressedField;
        
        private bool isActiveField;

        private int cancelRequestField;

        private string currentProgressField;
        
        private int currentStepField;
        
        private int maxStepField;
        
        private bool summaryOnlyField;
        
        /// <remarks/>
        public bool AbortPressed {
            get {
                return this.abortPressedField;
            }
            set {
                this.abortPressedField = value;
            }
        }
        
        /// <remarks/>
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public int CancelRequest {
            get {
                return this.cancelRequestField;
            }
            set {
                this.cancelRequestField = value;
            }
        }
        
        /// <remarks/>
        public string CurrentProgress {
            get {
                return this.currentProgressField;
            }
            set {
                this.currentProgressField = value;
            }
        }
        
        /// <remarks/>
        public int CurrentStep {
            get {
                return this.currentStepField;
            }
            set {
                this.currentStepField = value;
            }
        }
        
        /// <remarks/>
        public int MaxStep {
            get {
                return this.maxStepField;
            }
            set {
                this.maxStepField = value;
            }
        }
        
        /// <remarks/>
        public bool SummaryOnly {
            get {
                return this.summaryOnlyField;
            }
            set {
                this.summaryOnlyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetProgressValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetProgressValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ProgressValues Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ProgressValues)(this.results[0]));
            }
        }
    }
}
