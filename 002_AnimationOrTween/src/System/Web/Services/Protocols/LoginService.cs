namespace System.Web.Services.Protocols {
    using System;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LoginServiceSoap", Namespace="http://tempuri.org/")]
    public class LoginService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback refreshAppGameServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;

        public int serviceTimeout = 10000;
		
		private class UserStateObj{
			public object userState;
			public System.Timers.Timer serviceTimer;
			
			public UserStateObj(object state, System.Timers.Timer svTimer){
				this.userState = state;
				this.serviceTimer = svTimer;
			}
		}

        public LoginService() {
            this.Url = "http://192.168.44.141/WebTestService/LoginService.asmx";
        }
		
        private event refreshAppGameServicesCompletedEventHandler refreshAppGameServicesCompleted;
        
        public event refreshAppGameServicesCompletedEventHandlerEX refreshAppGameServicesCompletedEX;
		
        private event LoginCompletedEventHandler LoginCompleted;
        
        public event LoginCompletedEventHandlerEX LoginCompletedEX;

        public void HandleResult<T>(T e, out int errorCode) where T : System.ComponentModel.AsyncCompletedEventArgs {
            errorCode = 0;
            if (e.Error is System.Web.Services.Protocols.SoapException){
                try{
                    SoapExceptionInfo info = new SoapExceptionInfo((SoapException)(e.Error));                    
                    errorCode = System.Int32.Parse(info.ErrorNumber);
                    UnityEngine.Debug.LogError(String.Format("source:{0},errorCode:{1},errorMsg:{2}", info.ErrorSource, info.ErrorNumber, info.ErrorMessage));		
                }catch{
                    UnityEngine.Debug.LogError(e.Error);
                    errorCode = -1001;
                }
            }else if(e.Error is System.Net.WebException){
                UnityEngine.Debug.LogError(e.Error);
                errorCode = 1;
			}else if(e.Error != null){
                UnityEngine.Debug.LogError(e.Error); 
                errorCode = -1002;				
            }
        }
           
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/refreshAppGameServices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string refreshAppGameServices(string account) {
            object[] results = this.Invoke("refreshAppGameServices", new object[] {
                        account});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginrefreshAppGameServices(string account, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("refreshAppGameServices", new object[] {
                        account}, callback, asyncState);
        }
        
        public string EndrefreshAppGameServices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void refreshAppGameServicesAsync(string account) {
            this.refreshAppGameServicesAsync(account, null);
        }
		
		public void refreshAppGameServicesAsyncEX(string account, object userState){
			System.Timers.Timer timer = new System.Timers.Timer(serviceTimeout);
			timer.AutoReset=false;
            timer.Elapsed+=new System.Timers.ElapsedEventHandler((source, e)=> {
				this.Abort();
			});
			timer.Enabled=true;
			UserStateObj userStateObj = new UserStateObj(userState, timer);

            if (this.refreshAppGameServicesCompleted == null) {
                this.refreshAppGameServicesCompleted += new refreshAppGameServicesCompletedEventHandler((sender, e)=> {
                    UserStateObj thisUserStateObj = ((UserStateObj)e.UserState);
                    thisUserStateObj.serviceTimer.Stop();
                    
                    int errorCode=0;
                            
                    object ret=null;
                    
                    this.HandleResult<refreshAppGameServicesCompletedEventArgs>(e, out errorCode);
                    
                    if(errorCode==0){
                        ret = e.Result;
                    }
                    if(this.refreshAppGameServicesCompletedEX!=null){
                        this.refreshAppGameServicesCompletedEX(errorCode, ret, thisUserStateObj.userState);
                    }
                });
            }
            
            this.refreshAppGameServicesAsync(account, userStateObj);
        }
        
        private void refreshAppGameServicesAsync(string account, object userState) {
            if ((this.refreshAppGameServicesOperationCompleted == null)) {
                this.refreshAppGameServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrefreshAppGameServicesOperationCompleted);
            }
            this.InvokeAsync("refreshAppGameServices", new object[] {
                        account}, this.refreshAppGameServicesOperationCompleted, userState);
        }
        
        private void OnrefreshAppGameServicesOperationCompleted(object arg) {
            if ((this.refreshAppGameServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.refreshAppGameServicesCompleted(this, new refreshAppGameServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Login(string LCCode, int AppID, string AppVersion) {
            object[] results = this.Invoke("Login", new object[] {
                        LCCode,
                        AppID,
                        AppVersion});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginLogin(string LCCode, int AppID, string AppVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        LCCode,
                        AppID,
                        AppVersion}, callback, asyncState);
        }
        
        public string EndLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void LoginAsync(string LCCode, int AppID, string AppVersion) {
            this.LoginAsync(LCCode, AppID, AppVersion, null);
        }
		
		public void LoginAsyncEX(string LCCode, int AppID, string AppVersion, object userState){
			System.Timers.Timer timer = new System.Timers.Timer(serviceTimeout);
			timer.AutoReset=false;
            timer.Elapsed+=new System.Timers.ElapsedEventHandler((source, e)=> {
				this.Abort();
			});
			timer.Enabled=true;
			UserStateObj userStateObj = new UserStateObj(userState, timer);

            if (this.LoginCompleted == null) {
                this.LoginCompleted += new LoginCompletedEventHandler((sender, e)=> {
                    UserStateObj thisUserStateObj = ((UserStateObj)e.UserState);
                    thisUserStateObj.serviceTimer.Stop();
                    
                    int errorCode=0;
                            
                    object ret=null;
                    
                    this.HandleResult<LoginCompletedEventArgs>(e, out errorCode);
                    
                    if(errorCode==0){
                        ret = e.Result;
                    }
                    if(this.LoginCompletedEX!=null){
                        this.LoginCompletedEX(errorCode, ret, thisUserStateObj.userState);
                    }
                });
            }
            
            this.LoginAsync(LCCode, AppID, AppVersion, userStateObj);
        }
        
        private void LoginAsync(string LCCode, int AppID, string AppVersion, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        LCCode,
                        AppID,
                        AppVersion}, this.LoginOperationCompleted, userState);
        }
        
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
