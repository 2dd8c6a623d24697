#pragma warning disable 1591

namespace albeVel.FaxService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(PropertyData))]
    [System.Web.Services.WebServiceBindingAttribute(Name="FaxServiceSoapBinding", Namespace="http://soap.model.service.www.drataren.com")]
    public class FaxService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback exampleOperationCompleted;
        
        private System.Threading.SendOrPostCallback cProvinceOperationCompleted;
        
        private System.Threading.SendOrPostCallback cTakesOperationCompleted;
        
        private System.Threading.SendOrPostCallback cReg2005OperationCompleted;
        
        private System.Threading.SendOrPostCallback cRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback cSufficientOperationCompleted;
        
        private System.Threading.SendOrPostCallback cRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback cFinallyOperationCompleted;
        
        private System.Threading.SendOrPostCallback cInquiryOperationCompleted;
        
        private System.Threading.SendOrPostCallback cTotalOperationCompleted;
        
        private System.Threading.SendOrPostCallback cGetmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback cUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback cMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback cShortOperationCompleted;
        
        private System.Threading.SendOrPostCallback cSmgOperationCompleted;
        
        private System.Threading.SendOrPostCallback cSmg_mailOperationCompleted;
        
        private System.Threading.SendOrPostCallback cResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback cPassOperationCompleted;
        
        private System.Threading.SendOrPostCallback cIntegralOperationCompleted;
        
        private System.Threading.SendOrPostCallback cIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback cInformationOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public FaxService() {
            this.Url = global::albeVel.Properties.Settings.Default.albeVel_FaxService_FaxService;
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
        
        public event exampleCompletedEventHandler exampleCompleted;
        
        public event cProvinceCompletedEventHandler cProvinceCompleted;
        
        public event cTakesCompletedEventHandler cTakesCompleted;
        
        public event cReg2005CompletedEventHandler cReg2005Completed;
        
        public event cRegisterCompletedEventHandler cRegisterCompleted;
        
        public event cSufficientCompletedEventHandler cSufficientCompleted;
        
        public event cRecordCompletedEventHandler cRecordCompleted;
        
        public event cFinallyCompletedEventHandler cFinallyCompleted;
        
        public event cInquiryCompletedEventHandler cInquiryCompleted;
        
        public event cTotalCompletedEventHandler cTotalCompleted;
        
        public event cGetmailCompletedEventHandler cGetmailCompleted;
        
        public event cUserCompletedEventHandler cUserCompleted;
        
        public event cMonthCompletedEventHandler cMonthCompleted;
        
        public event cShortCompletedEventHandler cShortCompleted;
        
        public event cSmgCompletedEventHandler cSmgCompleted;
        
        public event cSmg_mailCompletedEventHandler cSmg_mailCompleted;
        
        public event cResultCompletedEventHandler cResultCompleted;
        
        public event cPassCompletedEventHandler cPassCompleted;
        
        public event cIntegralCompletedEventHandler cIntegralCompleted;
        
        public event cIPCompletedEventHandler cIPCompleted;
        
        public event cInformationCompletedEventHandler cInformationCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("exampleReturn")]
        public string example(string in0) {
            object[] results = this.Invoke("example", new object[] {
                        in0});
            return ((string)(results[0]));
        }
        
        public void exampleAsync(string in0) {
            this.exampleAsync(in0, null);
        }
        
        public void exampleAsync(string in0, object userState) {
            if ((this.exampleOperationCompleted == null)) {
                this.exampleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexampleOperationCompleted);
            }
            this.InvokeAsync("example", new object[] {
                        in0}, this.exampleOperationCompleted, userState);
        }
        
        private void OnexampleOperationCompleted(object arg) {
            if ((this.exampleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.exampleCompleted(this, new exampleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cProvinceReturn")]
        public object cProvince(string in0) {
            object[] results = this.Invoke("cProvince", new object[] {
                        in0});
            return ((object)(results[0]));
        }
        
        public void cProvinceAsync(string in0) {
            this.cProvinceAsync(in0, null);
        }
        
        public void cProvinceAsync(string in0, object userState) {
            if ((this.cProvinceOperationCompleted == null)) {
                this.cProvinceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncProvinceOperationCompleted);
            }
            this.InvokeAsync("cProvince", new object[] {
                        in0}, this.cProvinceOperationCompleted, userState);
        }
        
        private void OncProvinceOperationCompleted(object arg) {
            if ((this.cProvinceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cProvinceCompleted(this, new cProvinceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cTakesReturn")]
        public OperateResult cTakes(string in0, string in1, int in2) {
            object[] results = this.Invoke("cTakes", new object[] {
                        in0,
                        in1,
                        in2});
            return ((OperateResult)(results[0]));
        }
        
        public void cTakesAsync(string in0, string in1, int in2) {
            this.cTakesAsync(in0, in1, in2, null);
        }
        
        public void cTakesAsync(string in0, string in1, int in2, object userState) {
            if ((this.cTakesOperationCompleted == null)) {
                this.cTakesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncTakesOperationCompleted);
            }
            this.InvokeAsync("cTakes", new object[] {
                        in0,
                        in1,
                        in2}, this.cTakesOperationCompleted, userState);
        }
        
        private void OncTakesOperationCompleted(object arg) {
            if ((this.cTakesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cTakesCompleted(this, new cTakesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cReg2005Return")]
        public OperateResult cReg2005(string in0, string in1, string in2, string in3, int in4, int in5, string in6, string in7, string in8, string in9, string in10, string in11, string in12, string in13, string in14, string in15, string in16) {
            object[] results = this.Invoke("cReg2005", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6,
                        in7,
                        in8,
                        in9,
                        in10,
                        in11,
                        in12,
                        in13,
                        in14,
                        in15,
                        in16});
            return ((OperateResult)(results[0]));
        }
        
        public void cReg2005Async(string in0, string in1, string in2, string in3, int in4, int in5, string in6, string in7, string in8, string in9, string in10, string in11, string in12, string in13, string in14, string in15, string in16) {
            this.cReg2005Async(in0, in1, in2, in3, in4, in5, in6, in7, in8, in9, in10, in11, in12, in13, in14, in15, in16, null);
        }
        
        public void cReg2005Async(string in0, string in1, string in2, string in3, int in4, int in5, string in6, string in7, string in8, string in9, string in10, string in11, string in12, string in13, string in14, string in15, string in16, object userState) {
            if ((this.cReg2005OperationCompleted == null)) {
                this.cReg2005OperationCompleted = new System.Threading.SendOrPostCallback(this.OncReg2005OperationCompleted);
            }
            this.InvokeAsync("cReg2005", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6,
                        in7,
                        in8,
                        in9,
                        in10,
                        in11,
                        in12,
                        in13,
                        in14,
                        in15,
                        in16}, this.cReg2005OperationCompleted, userState);
        }
        
        private void OncReg2005OperationCompleted(object arg) {
            if ((this.cReg2005Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cReg2005Completed(this, new cReg2005CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cRegisterReturn")]
        public OperateResult cRegister(string in0, string in1, string in2, string in3, int in4, int in5, PropertyData[] in6) {
            object[] results = this.Invoke("cRegister", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6});
            return ((OperateResult)(results[0]));
        }
        
        public void cRegisterAsync(string in0, string in1, string in2, string in3, int in4, int in5, PropertyData[] in6) {
            this.cRegisterAsync(in0, in1, in2, in3, in4, in5, in6, null);
        }
        
        public void cRegisterAsync(string in0, string in1, string in2, string in3, int in4, int in5, PropertyData[] in6, object userState) {
            if ((this.cRegisterOperationCompleted == null)) {
                this.cRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OncRegisterOperationCompleted);
            }
            this.InvokeAsync("cRegister", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6}, this.cRegisterOperationCompleted, userState);
        }
        
        private void OncRegisterOperationCompleted(object arg) {
            if ((this.cRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cRegisterCompleted(this, new cRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cSufficientReturn")]
        public OperateResult cSufficient(string in0, string in1, string in2, int in3) {
            object[] results = this.Invoke("cSufficient", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((OperateResult)(results[0]));
        }
        
        public void cSufficientAsync(string in0, string in1, string in2, int in3) {
            this.cSufficientAsync(in0, in1, in2, in3, null);
        }
        
        public void cSufficientAsync(string in0, string in1, string in2, int in3, object userState) {
            if ((this.cSufficientOperationCompleted == null)) {
                this.cSufficientOperationCompleted = new System.Threading.SendOrPostCallback(this.OncSufficientOperationCompleted);
            }
            this.InvokeAsync("cSufficient", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cSufficientOperationCompleted, userState);
        }
        
        private void OncSufficientOperationCompleted(object arg) {
            if ((this.cSufficientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cSufficientCompleted(this, new cSufficientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cRecordReturn")]
        public object cRecord(string in0, string in1, string in2, string in3, int in4) {
            object[] results = this.Invoke("cRecord", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4});
            return ((object)(results[0]));
        }
        
        public void cRecordAsync(string in0, string in1, string in2, string in3, int in4) {
            this.cRecordAsync(in0, in1, in2, in3, in4, null);
        }
        
        public void cRecordAsync(string in0, string in1, string in2, string in3, int in4, object userState) {
            if ((this.cRecordOperationCompleted == null)) {
                this.cRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OncRecordOperationCompleted);
            }
            this.InvokeAsync("cRecord", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4}, this.cRecordOperationCompleted, userState);
        }
        
        private void OncRecordOperationCompleted(object arg) {
            if ((this.cRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cRecordCompleted(this, new cRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cFinallyReturn")]
        public object cFinally(string in0, string in1, string in2, string in3, int in4) {
            object[] results = this.Invoke("cFinally", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4});
            return ((object)(results[0]));
        }
        
        public void cFinallyAsync(string in0, string in1, string in2, string in3, int in4) {
            this.cFinallyAsync(in0, in1, in2, in3, in4, null);
        }
        
        public void cFinallyAsync(string in0, string in1, string in2, string in3, int in4, object userState) {
            if ((this.cFinallyOperationCompleted == null)) {
                this.cFinallyOperationCompleted = new System.Threading.SendOrPostCallback(this.OncFinallyOperationCompleted);
            }
            this.InvokeAsync("cFinally", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4}, this.cFinallyOperationCompleted, userState);
        }
        
        private void OncFinallyOperationCompleted(object arg) {
            if ((this.cFinallyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cFinallyCompleted(this, new cFinallyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cInquiryReturn")]
        public OperateResult cInquiry(string in0, string in1, string in2, int in3) {
            object[] results = this.Invoke("cInquiry", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((OperateResult)(results[0]));
        }
        
        public void cInquiryAsync(string in0, string in1, string in2, int in3) {
            this.cInquiryAsync(in0, in1, in2, in3, null);
        }
        
        public void cInquiryAsync(string in0, string in1, string in2, int in3, object userState) {
            if ((this.cInquiryOperationCompleted == null)) {
                this.cInquiryOperationCompleted = new System.Threading.SendOrPostCallback(this.OncInquiryOperationCompleted);
            }
            this.InvokeAsync("cInquiry", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cInquiryOperationCompleted, userState);
        }
        
        private void OncInquiryOperationCompleted(object arg) {
            if ((this.cInquiryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cInquiryCompleted(this, new cInquiryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cTotalReturn")]
        public OperateResult cTotal(string in0, string in1, int in2) {
            object[] results = this.Invoke("cTotal", new object[] {
                        in0,
                        in1,
                        in2});
            return ((OperateResult)(results[0]));
        }
        
        public void cTotalAsync(string in0, string in1, int in2) {
            this.cTotalAsync(in0, in1, in2, null);
        }
        
        public void cTotalAsync(string in0, string in1, int in2, object userState) {
            if ((this.cTotalOperationCompleted == null)) {
                this.cTotalOperationCompleted = new System.Threading.SendOrPostCallback(this.OncTotalOperationCompleted);
            }
            this.InvokeAsync("cTotal", new object[] {
                        in0,
                        in1,
                        in2}, this.cTotalOperationCompleted, userState);
        }
        
        private void OncTotalOperationCompleted(object arg) {
            if ((this.cTotalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cTotalCompleted(this, new cTotalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cGetmailReturn")]
        public object cGetmail(string in0, string in1, string in2, int in3) {
            object[] results = this.Invoke("cGetmail", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((object)(results[0]));
        }
        
        public void cGetmailAsync(string in0, string in1, string in2, int in3) {
            this.cGetmailAsync(in0, in1, in2, in3, null);
        }
        
        public void cGetmailAsync(string in0, string in1, string in2, int in3, object userState) {
            if ((this.cGetmailOperationCompleted == null)) {
                this.cGetmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OncGetmailOperationCompleted);
            }
            this.InvokeAsync("cGetmail", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cGetmailOperationCompleted, userState);
        }
        
        private void OncGetmailOperationCompleted(object arg) {
            if ((this.cGetmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cGetmailCompleted(this, new cGetmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cUserReturn")]
        public object cUser(string in0, string in1, string in2, int in3) {
            object[] results = this.Invoke("cUser", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((object)(results[0]));
        }
        
        public void cUserAsync(string in0, string in1, string in2, int in3) {
            this.cUserAsync(in0, in1, in2, in3, null);
        }
        
        public void cUserAsync(string in0, string in1, string in2, int in3, object userState) {
            if ((this.cUserOperationCompleted == null)) {
                this.cUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OncUserOperationCompleted);
            }
            this.InvokeAsync("cUser", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cUserOperationCompleted, userState);
        }
        
        private void OncUserOperationCompleted(object arg) {
            if ((this.cUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cUserCompleted(this, new cUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cMonthReturn")]
        public object cMonth(string in0, string in1, int in2) {
            object[] results = this.Invoke("cMonth", new object[] {
                        in0,
                        in1,
                        in2});
            return ((object)(results[0]));
        }
        
        public void cMonthAsync(string in0, string in1, int in2) {
            this.cMonthAsync(in0, in1, in2, null);
        }
        
        public void cMonthAsync(string in0, string in1, int in2, object userState) {
            if ((this.cMonthOperationCompleted == null)) {
                this.cMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OncMonthOperationCompleted);
            }
            this.InvokeAsync("cMonth", new object[] {
                        in0,
                        in1,
                        in2}, this.cMonthOperationCompleted, userState);
        }
        
        private void OncMonthOperationCompleted(object arg) {
            if ((this.cMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cMonthCompleted(this, new cMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cShortReturn")]
        public OperateResult cShort(string in0, string in1, PropertyData[] in2, string in3) {
            object[] results = this.Invoke("cShort", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((OperateResult)(results[0]));
        }
        
        public void cShortAsync(string in0, string in1, PropertyData[] in2, string in3) {
            this.cShortAsync(in0, in1, in2, in3, null);
        }
        
        public void cShortAsync(string in0, string in1, PropertyData[] in2, string in3, object userState) {
            if ((this.cShortOperationCompleted == null)) {
                this.cShortOperationCompleted = new System.Threading.SendOrPostCallback(this.OncShortOperationCompleted);
            }
            this.InvokeAsync("cShort", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cShortOperationCompleted, userState);
        }
        
        private void OncShortOperationCompleted(object arg) {
            if ((this.cShortCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cShortCompleted(this, new cShortCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cSmgReturn")]
        public OperateResult cSmg(string in0, string in1, string in2, int in3, PropertyData[] in4, string in5, int in6) {
            object[] results = this.Invoke("cSmg", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6});
            return ((OperateResult)(results[0]));
        }
        
        public void cSmgAsync(string in0, string in1, string in2, int in3, PropertyData[] in4, string in5, int in6) {
            this.cSmgAsync(in0, in1, in2, in3, in4, in5, in6, null);
        }
        
        public void cSmgAsync(string in0, string in1, string in2, int in3, PropertyData[] in4, string in5, int in6, object userState) {
            if ((this.cSmgOperationCompleted == null)) {
                this.cSmgOperationCompleted = new System.Threading.SendOrPostCallback(this.OncSmgOperationCompleted);
            }
            this.InvokeAsync("cSmg", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6}, this.cSmgOperationCompleted, userState);
        }
        
        private void OncSmgOperationCompleted(object arg) {
            if ((this.cSmgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cSmgCompleted(this, new cSmgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cSmg_mailReturn")]
        public object cSmg_mail(string in0, string in1, string in2, int in3, string in4, string in5, int in6) {
            object[] results = this.Invoke("cSmg_mail", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6});
            return ((object)(results[0]));
        }
        
        public void cSmg_mailAsync(string in0, string in1, string in2, int in3, string in4, string in5, int in6) {
            this.cSmg_mailAsync(in0, in1, in2, in3, in4, in5, in6, null);
        }
        
        public void cSmg_mailAsync(string in0, string in1, string in2, int in3, string in4, string in5, int in6, object userState) {
            if ((this.cSmg_mailOperationCompleted == null)) {
                this.cSmg_mailOperationCompleted = new System.Threading.SendOrPostCallback(this.OncSmg_mailOperationCompleted);
            }
            this.InvokeAsync("cSmg_mail", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5,
                        in6}, this.cSmg_mailOperationCompleted, userState);
        }
        
        private void OncSmg_mailOperationCompleted(object arg) {
            if ((this.cSmg_mailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cSmg_mailCompleted(this, new cSmg_mailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cResultReturn")]
        public object cResult(string in0, string in1, string in2, string in3) {
            object[] results = this.Invoke("cResult", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((object)(results[0]));
        }
        
        public void cResultAsync(string in0, string in1, string in2, string in3) {
            this.cResultAsync(in0, in1, in2, in3, null);
        }
        
        public void cResultAsync(string in0, string in1, string in2, string in3, object userState) {
            if ((this.cResultOperationCompleted == null)) {
                this.cResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OncResultOperationCompleted);
            }
            this.InvokeAsync("cResult", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cResultOperationCompleted, userState);
        }
        
        private void OncResultOperationCompleted(object arg) {
            if ((this.cResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cResultCompleted(this, new cResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cPassReturn")]
        public OperateResult cPass(string in0, string in1, int in2, string in3, string in4) {
            object[] results = this.Invoke("cPass", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4});
            return ((OperateResult)(results[0]));
        }
        
        public void cPassAsync(string in0, string in1, int in2, string in3, string in4) {
            this.cPassAsync(in0, in1, in2, in3, in4, null);
        }
        
        public void cPassAsync(string in0, string in1, int in2, string in3, string in4, object userState) {
            if ((this.cPassOperationCompleted == null)) {
                this.cPassOperationCompleted = new System.Threading.SendOrPostCallback(this.OncPassOperationCompleted);
            }
            this.InvokeAsync("cPass", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4}, this.cPassOperationCompleted, userState);
        }
        
        private void OncPassOperationCompleted(object arg) {
            if ((this.cPassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cPassCompleted(this, new cPassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cIntegralReturn")]
        public OperateResult cIntegral(string in0, string in1, int in2, string in3, string in4, string in5) {
            object[] results = this.Invoke("cIntegral", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5});
            return ((OperateResult)(results[0]));
        }
        
        public void cIntegralAsync(string in0, string in1, int in2, string in3, string in4, string in5) {
            this.cIntegralAsync(in0, in1, in2, in3, in4, in5, null);
        }
        
        public void cIntegralAsync(string in0, string in1, int in2, string in3, string in4, string in5, object userState) {
            if ((this.cIntegralOperationCompleted == null)) {
                this.cIntegralOperationCompleted = new System.Threading.SendOrPostCallback(this.OncIntegralOperationCompleted);
            }
            this.InvokeAsync("cIntegral", new object[] {
                        in0,
                        in1,
                        in2,
                        in3,
                        in4,
                        in5}, this.cIntegralOperationCompleted, userState);
        }
        
        private void OncIntegralOperationCompleted(object arg) {
            if ((this.cIntegralCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cIntegralCompleted(this, new cIntegralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cIPReturn")]
        public OperateResult cIP(string in0, string in1, int in2) {
            object[] results = this.Invoke("cIP", new object[] {
                        in0,
                        in1,
                        in2});
            return ((OperateResult)(results[0]));
        }
        
        public void cIPAsync(string in0, string in1, int in2) {
            this.cIPAsync(in0, in1, in2, null);
        }
        
        public void cIPAsync(string in0, string in1, int in2, object userState) {
            if ((this.cIPOperationCompleted == null)) {
                this.cIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OncIPOperationCompleted);
            }
            this.InvokeAsync("cIP", new object[] {
                        in0,
                        in1,
                        in2}, this.cIPOperationCompleted, userState);
        }
        
        private void OncIPOperationCompleted(object arg) {
            if ((this.cIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cIPCompleted(this, new cIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.drataren.com", ResponseNamespace="http://soap.model.service.www.drataren.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("cInformationReturn")]
        public OperateResult cInformation(string in0, string in1, int in2, int in3) {
            object[] results = this.Invoke("cInformation", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((OperateResult)(results[0]));
        }
        
        public void cInformationAsync(string in0, string in1, int in2, int in3) {
            this.cInformationAsync(in0, in1, in2, in3, null);
        }
        
        public void cInformationAsync(string in0, string in1, int in2, int in3, object userState) {
            if ((this.cInformationOperationCompleted == null)) {
                this.cInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OncInformationOperationCompleted);
            }
            this.InvokeAsync("cInformation", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.cInformationOperationCompleted, userState);
        }
        
        private void OncInformationOperationCompleted(object arg) {
            if ((this.cInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cInformationCompleted(this, new cInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
#pragma warning restore 1591
