namespace nsPlayerService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using UnityEngine;
    using Object = System.Object;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PlayerServiceSoap", Namespace="http://10.51.1.29/")]
    public partial class PlayerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CBToGetNewOTPOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBToGetNewLCOperationCompleted;
        
        private System.Threading.SendOrPostCallback BBToGetFriendOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetPlayerFBOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetAppleVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBSelectStageRandom3SongsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBUseMoneyRestoreAllPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBAddStageRandomMoreSongOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBWantNewSongsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBUpdatePlayerMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetPlayerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetSectionDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBSetFinalGameDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBCreatePlayerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBSetCloseUnknownFriendFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetAndUpdatePlayerPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBInviteFBFriendGetPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBAddPendingFriendOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBReceiveFriendPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGiveFriendPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBAuditFriendOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBDeleteGameFriendPairOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetStageFriendBillBoardListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetSendDataListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBAwardSendDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetRandomFriendListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetNonAPFriendListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetPendingFriendListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetCanGivePowerFriendListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBGetReceivePowerFriendListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBPreparePlaySectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBPreparePlaySectionAgainOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestFriendOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestBBGetMuseicSDKRetrieveInventoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestBBGetInviteFBFriendCountOperationCompleted;
        
        public int serviceTimeout = 10000;
        public PlayerService() {
            this.Url = "http://192.168.44.176/9TapService/PlayerService.asmx";
        }

        private class UserStateObj
        {
            public Object userState;
            public System.Timers.Timer serviceTimer;
            public UserStateObj(Object state, System.Timers.Timer svTimer) {
                userState = state;
                serviceTimer = svTimer;
            }
        }

        public void HandleResult<T>(T e, string methodName, out int errorCode) where T : System.ComponentModel.AsyncCompletedEventArgs
        {
            errorCode = 0;
            string ServerMsg = string.Empty;
            string ServerErrorMessage = string.Empty;
            string ServerErrorException = string.Empty;
            if (e.Error is System.Web.Services.Protocols.SoapException)
            {
                try
                {
                    SoapExceptionInfo info = new SoapExceptionInfo((System.Web.Services.Protocols.SoapException)e.Error);
                    errorCode = int.Parse(info.ErrorNumber);
                    ServerErrorMessage = info.ErrorMessage;
                    ServerErrorException = info.ErrorSource;
                }
                catch
                {
                    Debug.LogError(e.Error);
                    errorCode = -1001;
                }
            }
            else if(e.Error is System.Net.WebException)
            {
                Debug.LogError(e.Error);
                errorCode = -1;
            }
            else if (e.Error != null)
            {
                Debug.LogError(e.Error);
                errorCode = -1002;
            }
            if (errorCode != 0)
            {
                Singleton<ErrorFlagSingleton>.instance().errorFlag = errorCode;
                Singleton<ErrorFlagSingleton>.instance().errorClickFlag = errorCode;
                Singleton<ErrorFlagSingleton>.instance().errorMessage = ServerErrorMessage;
                Singleton<ErrorFlagSingleton>.instance().errorSource = ServerErrorException;
                Singleton<ErrorFlagSingleton>.instance().methodName = methodName;
            }
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBToGetNewOTP", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBToGetNewOTP(string sessionKey, string OTP) {
            object[] results = this.Invoke("CBToGetNewOTP", new object[] {
                        sessionKey,
                        OTP});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBToGetNewOTP(string sessionKey, string OTP, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBToGetNewOTP", new object[] {
                        sessionKey,
                        OTP}, callback, asyncState);
        }
        
        public string EndCBToGetNewOTP(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBToGetNewOTPAsync(string sessionKey, string OTP) {
            this.CBToGetNewOTPAsync(sessionKey, OTP, null);
        }

        public void CBToGetNewOTPAsyncEX(string sessionKey, string OTP, Object userState) 
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBToGetNewOTPCompleted == null)
                {
                    this.CBToGetNewOTPCompleted += delegate(object sender, CBToGetNewOTPCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBToGetNewOTPAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBToGetNewOTPCompletedEX != null)
                            {
                                this.CBToGetNewOTPCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBToGetNewOTPAsync(sessionKey, OTP, userStateObj);
        }
        
        private void CBToGetNewOTPAsync(string sessionKey, string OTP, object userState) {
            if ((this.CBToGetNewOTPOperationCompleted == null)) {
                this.CBToGetNewOTPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBToGetNewOTPOperationCompleted);
            }
            this.InvokeAsync("CBToGetNewOTP", new object[] {
                        sessionKey,
                        OTP}, this.CBToGetNewOTPOperationCompleted, userState);
        }
        
        private void OnCBToGetNewOTPOperationCompleted(object arg) {
            if ((this.CBToGetNewOTPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBToGetNewOTPCompleted(this, new CBToGetNewOTPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBToGetNewLC", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBToGetNewLC(string sessionKey, string OTP) {
            object[] results = this.Invoke("CBToGetNewLC", new object[] {
                        sessionKey,
                        OTP});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBToGetNewLC(string sessionKey, string OTP, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBToGetNewLC", new object[] {
                        sessionKey,
                        OTP}, callback, asyncState);
        }
        
        public string EndCBToGetNewLC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBToGetNewLCAsync(string sessionKey, string OTP) {
            this.CBToGetNewLCAsync(sessionKey, OTP, null);
        }

        public void CBToGetNewLCAsyncEX(string sessionKey, string OTP, Object userState) 
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBToGetNewLCCompleted == null)
                {
                    this.CBToGetNewLCCompleted += delegate(object sender, CBToGetNewLCCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBToGetNewLCAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBToGetNewLCCompletedEX != null)
                            {
                                this.CBToGetNewLCCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBToGetNewLCAsync(sessionKey, OTP, userStateObj);
        }
        
        private void CBToGetNewLCAsync(string sessionKey, string OTP, object userState) {
            if ((this.CBToGetNewLCOperationCompleted == null)) {
                this.CBToGetNewLCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBToGetNewLCOperationCompleted);
            }
            this.InvokeAsync("CBToGetNewLC", new object[] {
                        sessionKey,
                        OTP}, this.CBToGetNewLCOperationCompleted, userState);
        }
        
        private void OnCBToGetNewLCOperationCompleted(object arg) {
            if ((this.CBToGetNewLCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBToGetNewLCCompleted(this, new CBToGetNewLCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/BBToGetFriend", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BBToGetFriend(int gameID, int apNumber, string lastTouch) {
            object[] results = this.Invoke("BBToGetFriend", new object[] {
                        gameID,
                        apNumber,
                        lastTouch});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginBBToGetFriend(int gameID, int apNumber, string lastTouch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BBToGetFriend", new object[] {
                        gameID,
                        apNumber,
                        lastTouch}, callback, asyncState);
        }
        
        public string EndBBToGetFriend(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void BBToGetFriendAsync(int gameID, int apNumber, string lastTouch) {
            this.BBToGetFriendAsync(gameID, apNumber, lastTouch, null);
        }

        public void BBToGetFriendAsyncEX(int gameID, int apNumber, string lastTouch, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.BBToGetFriendCompleted == null)
                {
                    this.BBToGetFriendCompleted += delegate(object sender, BBToGetFriendCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "BBToGetFriendAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.BBToGetFriendCompletedEX != null)
                            {
                                this.BBToGetFriendCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.BBToGetFriendAsync(gameID, apNumber, lastTouch, userStateObj);
        } 

        private void BBToGetFriendAsync(int gameID, int apNumber, string lastTouch, object userState) {
            if ((this.BBToGetFriendOperationCompleted == null)) {
                this.BBToGetFriendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBBToGetFriendOperationCompleted);
            }
            this.InvokeAsync("BBToGetFriend", new object[] {
                        gameID,
                        apNumber,
                        lastTouch}, this.BBToGetFriendOperationCompleted, userState);
        }
        
        private void OnBBToGetFriendOperationCompleted(object arg) {
            if ((this.BBToGetFriendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BBToGetFriendCompleted(this, new BBToGetFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetPlayerFB", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CBGetPlayerFB(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetPlayerFB", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((long)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetPlayerFB(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetPlayerFB", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public long EndCBGetPlayerFB(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        private void CBGetPlayerFBAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetPlayerFBAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetPlayerFBAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetPlayerFBCompleted == null)
                {
                    this.CBGetPlayerFBCompleted += delegate(object sender, CBGetPlayerFBCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetPlayerFBAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetPlayerFBCompletedEX != null)
                            {
                                this.CBGetPlayerFBCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetPlayerFBAsync(strInputSessionKey, strInputOTPKey, userStateObj);

        } 
        
        private void CBGetPlayerFBAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetPlayerFBOperationCompleted == null)) {
                this.CBGetPlayerFBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetPlayerFBOperationCompleted);
            }
            this.InvokeAsync("CBGetPlayerFB", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetPlayerFBOperationCompleted, userState);
        }
        
        private void OnCBGetPlayerFBOperationCompleted(object arg) {
            if ((this.CBGetPlayerFBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetPlayerFBCompleted(this, new CBGetPlayerFBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetAppleVersion", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetAppleVersion() {
            object[] results = this.Invoke("CBGetAppleVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetAppleVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetAppleVersion", new object[0], callback, asyncState);
        }
        
        public string EndCBGetAppleVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetAppleVersionAsync() {
            this.CBGetAppleVersionAsync(null);
        }

        public void CBGetAppleVersionAsyncEX(Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetAppleVersionCompleted == null)
                {
                    this.CBGetAppleVersionCompleted += delegate(object sender, CBGetAppleVersionCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetAppleVersionAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetAppleVersionCompletedEX != null)
                            {
                                this.CBGetAppleVersionCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetAppleVersionAsync(userStateObj);
        }
        
        private void CBGetAppleVersionAsync(object userState) {
            if ((this.CBGetAppleVersionOperationCompleted == null)) {
                this.CBGetAppleVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetAppleVersionOperationCompleted);
            }
            this.InvokeAsync("CBGetAppleVersion", new object[0], this.CBGetAppleVersionOperationCompleted, userState);
        }
        
        private void OnCBGetAppleVersionOperationCompleted(object arg) {
            if ((this.CBGetAppleVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetAppleVersionCompleted(this, new CBGetAppleVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBSelectStageRandom3Songs", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBSelectStageRandom3Songs(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBSelectStageRandom3Songs", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBSelectStageRandom3Songs(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBSelectStageRandom3Songs", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBSelectStageRandom3Songs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBSelectStageRandom3SongsAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBSelectStageRandom3SongsAsync(strInputSessionKey, strInputOTPKey, null);
        }
         
        public void CBSelectStageRandom3SongsAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBSelectStageRandom3SongsCompleted == null)
                {
                    this.CBSelectStageRandom3SongsCompleted += delegate(object sender, CBSelectStageRandom3SongsCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBSelectStageRandom3SongsAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBSelectStageRandom3SongsCompletedEX != null)
                            {
                                this.CBSelectStageRandom3SongsCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBSelectStageRandom3SongsAsync(strInputSessionKey, strInputOTPKey, userStateObj); 
        } 
        
        private void CBSelectStageRandom3SongsAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBSelectStageRandom3SongsOperationCompleted == null)) {
                this.CBSelectStageRandom3SongsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBSelectStageRandom3SongsOperationCompleted);
            }
            this.InvokeAsync("CBSelectStageRandom3Songs", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBSelectStageRandom3SongsOperationCompleted, userState);
        }
        
        private void OnCBSelectStageRandom3SongsOperationCompleted(object arg) {
            if ((this.CBSelectStageRandom3SongsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBSelectStageRandom3SongsCompleted(this, new CBSelectStageRandom3SongsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBUseMoneyRestoreAllPower", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBUseMoneyRestoreAllPower(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBUseMoneyRestoreAllPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBUseMoneyRestoreAllPower(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBUseMoneyRestoreAllPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBUseMoneyRestoreAllPower(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBUseMoneyRestoreAllPowerAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBUseMoneyRestoreAllPowerAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBUseMoneyRestoreAllPowerAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

            if (this.CBUseMoneyRestoreAllPowerCompleted == null)
                {
                    this.CBUseMoneyRestoreAllPowerCompleted += delegate(object sender, CBUseMoneyRestoreAllPowerCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBUseMoneyRestoreAllPowerAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBUseMoneyRestoreAllPowerCompletedEX != null)
                            {
                                this.CBUseMoneyRestoreAllPowerCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBUseMoneyRestoreAllPowerAsync(strInputSessionKey, strInputOTPKey, userStateObj);

        } 
        
        private void CBUseMoneyRestoreAllPowerAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBUseMoneyRestoreAllPowerOperationCompleted == null)) {
                this.CBUseMoneyRestoreAllPowerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBUseMoneyRestoreAllPowerOperationCompleted);
            }
            this.InvokeAsync("CBUseMoneyRestoreAllPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBUseMoneyRestoreAllPowerOperationCompleted, userState);
        }
        
        private void OnCBUseMoneyRestoreAllPowerOperationCompleted(object arg) {
            if ((this.CBUseMoneyRestoreAllPowerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBUseMoneyRestoreAllPowerCompleted(this, new CBUseMoneyRestoreAllPowerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBAddStageRandomMoreSong", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBAddStageRandomMoreSong(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBAddStageRandomMoreSong", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBAddStageRandomMoreSong(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBAddStageRandomMoreSong", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBAddStageRandomMoreSong(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBAddStageRandomMoreSongAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBAddStageRandomMoreSongAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBAddStageRandomMoreSongAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBAddStageRandomMoreSongCompleted == null)
                {
                    this.CBAddStageRandomMoreSongCompleted += delegate(object sender, CBAddStageRandomMoreSongCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBAddStageRandomMoreSongAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBAddStageRandomMoreSongCompletedEX != null)
                            {
                                this.CBAddStageRandomMoreSongCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBAddStageRandomMoreSongAsync(strInputSessionKey, strInputOTPKey, userStateObj);
        }
        
        private void CBAddStageRandomMoreSongAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBAddStageRandomMoreSongOperationCompleted == null)) {
                this.CBAddStageRandomMoreSongOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBAddStageRandomMoreSongOperationCompleted);
            }
            this.InvokeAsync("CBAddStageRandomMoreSong", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBAddStageRandomMoreSongOperationCompleted, userState);
        }
        
        private void OnCBAddStageRandomMoreSongOperationCompleted(object arg) {
            if ((this.CBAddStageRandomMoreSongCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBAddStageRandomMoreSongCompleted(this, new CBAddStageRandomMoreSongCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBWantNewSongs", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBWantNewSongs(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBWantNewSongs", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBWantNewSongs(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBWantNewSongs", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBWantNewSongs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBWantNewSongsAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBWantNewSongsAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBWantNewSongsAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBWantNewSongsCompleted == null)
                {
                    this.CBWantNewSongsCompleted += delegate(object sender, CBWantNewSongsCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBWantNewSongsAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBWantNewSongsCompletedEX != null)
                            {
                                this.CBWantNewSongsCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBWantNewSongsAsync(strInputSessionKey, strInputOTPKey, userStateObj); 
        } 
        
        private void CBWantNewSongsAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBWantNewSongsOperationCompleted == null)) {
                this.CBWantNewSongsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBWantNewSongsOperationCompleted);
            }
            this.InvokeAsync("CBWantNewSongs", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBWantNewSongsOperationCompleted, userState);
        }
        
        private void OnCBWantNewSongsOperationCompleted(object arg) {
            if ((this.CBWantNewSongsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBWantNewSongsCompleted(this, new CBWantNewSongsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBUpdatePlayerMoney", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBUpdatePlayerMoney(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBUpdatePlayerMoney", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBUpdatePlayerMoney(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBUpdatePlayerMoney", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBUpdatePlayerMoney(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBUpdatePlayerMoneyAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBUpdatePlayerMoneyAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBUpdatePlayerMoneyAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBUpdatePlayerMoneyCompleted == null)
                {
                    this.CBUpdatePlayerMoneyCompleted += delegate(object sender, CBUpdatePlayerMoneyCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBUpdatePlayerMoneyAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBUpdatePlayerMoneyCompletedEX != null)
                            {
                                this.CBUpdatePlayerMoneyCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBUpdatePlayerMoneyAsync(strInputSessionKey, strInputOTPKey, userStateObj);
        }
        
        private void CBUpdatePlayerMoneyAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBUpdatePlayerMoneyOperationCompleted == null)) {
                this.CBUpdatePlayerMoneyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBUpdatePlayerMoneyOperationCompleted);
            }
            this.InvokeAsync("CBUpdatePlayerMoney", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBUpdatePlayerMoneyOperationCompleted, userState);
        }
        
        private void OnCBUpdatePlayerMoneyOperationCompleted(object arg) {
            if ((this.CBUpdatePlayerMoneyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBUpdatePlayerMoneyCompleted(this, new CBUpdatePlayerMoneyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetPlayerInfo", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetPlayerInfo(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetPlayerInfo", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetPlayerInfo(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetPlayerInfo", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetPlayerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetPlayerInfoAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetPlayerInfoAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetPlayerInfoAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetPlayerInfoCompleted == null)
                {
                    this.CBGetPlayerInfoCompleted += delegate(object sender, CBGetPlayerInfoCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetPlayerInfoAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetPlayerInfoCompletedEX != null)
                            {
                                this.CBGetPlayerInfoCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetPlayerInfoAsync(strInputSessionKey, strInputOTPKey, userStateObj);

        } 
        
        private void CBGetPlayerInfoAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetPlayerInfoOperationCompleted == null)) {
                this.CBGetPlayerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetPlayerInfoOperationCompleted);
            }
            this.InvokeAsync("CBGetPlayerInfo", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetPlayerInfoOperationCompleted, userState);
        }
        
        private void OnCBGetPlayerInfoOperationCompleted(object arg) {
            if ((this.CBGetPlayerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetPlayerInfoCompleted(this, new CBGetPlayerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetSectionData", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetSectionData(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetSectionData", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetSectionData(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetSectionData", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetSectionData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetSectionDataAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetSectionDataAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetSectionDataAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetSectionDataCompleted == null)
                {
                    this.CBGetSectionDataCompleted += delegate(object sender, CBGetSectionDataCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetSectionDataAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetSectionDataCompletedEX != null)
                            {
                                this.CBGetSectionDataCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetSectionDataAsync(strInputSessionKey, strInputOTPKey, userStateObj); 
        } 
        
        private void CBGetSectionDataAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetSectionDataOperationCompleted == null)) {
                this.CBGetSectionDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetSectionDataOperationCompleted);
            }
            this.InvokeAsync("CBGetSectionData", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetSectionDataOperationCompleted, userState);
        }
        
        private void OnCBGetSectionDataOperationCompleted(object arg) {
            if ((this.CBGetSectionDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetSectionDataCompleted(this, new CBGetSectionDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBSetFinalGameData", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBSetFinalGameData(string strInputSectionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, string inputstringSectionInfo, string strPlayerScore) {
            object[] results = this.Invoke("CBSetFinalGameData", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        inputPrepareSection,
                        inputPrepareStage,
                        inputstringSectionInfo,
                        strPlayerScore});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBSetFinalGameData(string strInputSectionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, string inputstringSectionInfo, string strPlayerScore, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBSetFinalGameData", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        inputPrepareSection,
                        inputPrepareStage,
                        inputstringSectionInfo,
                        strPlayerScore}, callback, asyncState);
        }
        
        public int EndCBSetFinalGameData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBSetFinalGameDataAsync(string strInputSectionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, string inputstringSectionInfo, string strPlayerScore) {
            this.CBSetFinalGameDataAsync(strInputSectionKey, strInputOTPKey, inputPrepareSection, inputPrepareStage, inputstringSectionInfo, strPlayerScore, null);
        }

        public void CBSetFinalGameDataAsyncEX(string strInputSectionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, string inputstringSectionInfo, string strPlayerScore, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBSetFinalGameDataCompleted == null)
                {
                    this.CBSetFinalGameDataCompleted += delegate(object sender, CBSetFinalGameDataCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBSetFinalGameDataAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBSetFinalGameDataCompletedEX != null)
                            {
                                this.CBSetFinalGameDataCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBSetFinalGameDataAsync(strInputSectionKey, strInputOTPKey, inputPrepareSection, inputPrepareStage, inputstringSectionInfo, strPlayerScore, userStateObj); 
        } 
        
        private void CBSetFinalGameDataAsync(string strInputSectionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, string inputstringSectionInfo, string strPlayerScore, object userState) {
            if ((this.CBSetFinalGameDataOperationCompleted == null)) {
                this.CBSetFinalGameDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBSetFinalGameDataOperationCompleted);
            }
            this.InvokeAsync("CBSetFinalGameData", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        inputPrepareSection,
                        inputPrepareStage,
                        inputstringSectionInfo,
                        strPlayerScore}, this.CBSetFinalGameDataOperationCompleted, userState);
        }
        
        private void OnCBSetFinalGameDataOperationCompleted(object arg) {
            if ((this.CBSetFinalGameDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBSetFinalGameDataCompleted(this, new CBSetFinalGameDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBCreatePlayer", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBCreatePlayer(string strInputSectionKey, string strInputOTPKey, string playerName) {
            object[] results = this.Invoke("CBCreatePlayer", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        playerName});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBCreatePlayer(string strInputSectionKey, string strInputOTPKey, string playerName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBCreatePlayer", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        playerName}, callback, asyncState);
        }
        
        public int EndCBCreatePlayer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBCreatePlayerAsync(string strInputSectionKey, string strInputOTPKey, string playerName) {
            this.CBCreatePlayerAsync(strInputSectionKey, strInputOTPKey, playerName, null);
        }

        public void CBCreatePlayerAsyncEX(string strInputSectionKey, string strInputOTPKey, string playerName, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBCreatePlayerCompleted == null)
                {
                    this.CBCreatePlayerCompleted += delegate(object sender, CBCreatePlayerCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBCreatePlayerAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBCreatePlayerCompletedEX != null)
                            {
                                this.CBCreatePlayerCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBCreatePlayerAsync(strInputSectionKey, strInputOTPKey, playerName, userStateObj); 
        } 
        
        private void CBCreatePlayerAsync(string strInputSectionKey, string strInputOTPKey, string playerName, object userState) {
            if ((this.CBCreatePlayerOperationCompleted == null)) {
                this.CBCreatePlayerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBCreatePlayerOperationCompleted);
            }
            this.InvokeAsync("CBCreatePlayer", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        playerName}, this.CBCreatePlayerOperationCompleted, userState);
        }
        
        private void OnCBCreatePlayerOperationCompleted(object arg) {
            if ((this.CBCreatePlayerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBCreatePlayerCompleted(this, new CBCreatePlayerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBSetCloseUnknownFriendFlag", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBSetCloseUnknownFriendFlag(string strInputSectionKey, string strInputOTPKey, bool ischeck) {
            object[] results = this.Invoke("CBSetCloseUnknownFriendFlag", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        ischeck});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBSetCloseUnknownFriendFlag(string strInputSectionKey, string strInputOTPKey, bool ischeck, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBSetCloseUnknownFriendFlag", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        ischeck}, callback, asyncState);
        }
        
        public int EndCBSetCloseUnknownFriendFlag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBSetCloseUnknownFriendFlagAsync(string strInputSectionKey, string strInputOTPKey, bool ischeck) {
            this.CBSetCloseUnknownFriendFlagAsync(strInputSectionKey, strInputOTPKey, ischeck, null);
        }

        public void CBSetCloseUnknownFriendFlagAsyncEX(string strInputSectionKey, string strInputOTPKey, bool ischeck, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBSetCloseUnknownFriendFlagCompleted == null)
                {
                    this.CBSetCloseUnknownFriendFlagCompleted += delegate(object sender, CBSetCloseUnknownFriendFlagCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBSetCloseUnknownFriendFlagAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBSetCloseUnknownFriendFlagCompletedEX != null)
                            {
                                this.CBSetCloseUnknownFriendFlagCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBSetCloseUnknownFriendFlagAsync(strInputSectionKey, strInputOTPKey, ischeck, userStateObj);
        } 
        
        private void CBSetCloseUnknownFriendFlagAsync(string strInputSectionKey, string strInputOTPKey, bool ischeck, object userState) {
            if ((this.CBSetCloseUnknownFriendFlagOperationCompleted == null)) {
                this.CBSetCloseUnknownFriendFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBSetCloseUnknownFriendFlagOperationCompleted);
            }
            this.InvokeAsync("CBSetCloseUnknownFriendFlag", new object[] {
                        strInputSectionKey,
                        strInputOTPKey,
                        ischeck}, this.CBSetCloseUnknownFriendFlagOperationCompleted, userState);
        }
        
        private void OnCBSetCloseUnknownFriendFlagOperationCompleted(object arg) {
            if ((this.CBSetCloseUnknownFriendFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBSetCloseUnknownFriendFlagCompleted(this, new CBSetCloseUnknownFriendFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetAndUpdatePlayerPower", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetAndUpdatePlayerPower(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetAndUpdatePlayerPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetAndUpdatePlayerPower(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetAndUpdatePlayerPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetAndUpdatePlayerPower(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetAndUpdatePlayerPowerAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetAndUpdatePlayerPowerAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetAndUpdatePlayerPowerAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetAndUpdatePlayerPowerCompleted == null)
                {
                    this.CBGetAndUpdatePlayerPowerCompleted += delegate(object sender, CBGetAndUpdatePlayerPowerCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetAndUpdatePlayerPowerAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetAndUpdatePlayerPowerCompletedEX != null)
                            {
                                this.CBGetAndUpdatePlayerPowerCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetAndUpdatePlayerPowerAsync(strInputSessionKey, strInputOTPKey, userStateObj); 
        } 
        
        private void CBGetAndUpdatePlayerPowerAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetAndUpdatePlayerPowerOperationCompleted == null)) {
                this.CBGetAndUpdatePlayerPowerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetAndUpdatePlayerPowerOperationCompleted);
            }
            this.InvokeAsync("CBGetAndUpdatePlayerPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetAndUpdatePlayerPowerOperationCompleted, userState);
        }
        
        private void OnCBGetAndUpdatePlayerPowerOperationCompleted(object arg) {
            if ((this.CBGetAndUpdatePlayerPowerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetAndUpdatePlayerPowerCompleted(this, new CBGetAndUpdatePlayerPowerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBInviteFBFriendGetPower", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBInviteFBFriendGetPower(string strInputSessionKey, string strInputOTPKey, string FBID) {
            object[] results = this.Invoke("CBInviteFBFriendGetPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        FBID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBInviteFBFriendGetPower(string strInputSessionKey, string strInputOTPKey, string FBID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBInviteFBFriendGetPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        FBID}, callback, asyncState);
        }
        
        public string EndCBInviteFBFriendGetPower(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBInviteFBFriendGetPowerAsync(string strInputSessionKey, string strInputOTPKey, string FBID) {
            this.CBInviteFBFriendGetPowerAsync(strInputSessionKey, strInputOTPKey, FBID, null);
        }

        public void CBInviteFBFriendGetPowerAsyncEX(string strInputSessionKey, string strInputOTPKey, string FBID, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBInviteFBFriendGetPowerCompleted == null)
                {
                    this.CBInviteFBFriendGetPowerCompleted += delegate(object sender, CBInviteFBFriendGetPowerCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBInviteFBFriendGetPowerAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBInviteFBFriendGetPowerCompletedEX != null)
                            {
                                this.CBInviteFBFriendGetPowerCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBInviteFBFriendGetPowerAsync(strInputSessionKey, strInputOTPKey, FBID, userStateObj); 
        } 
        
        private void CBInviteFBFriendGetPowerAsync(string strInputSessionKey, string strInputOTPKey, string FBID, object userState) {
            if ((this.CBInviteFBFriendGetPowerOperationCompleted == null)) {
                this.CBInviteFBFriendGetPowerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBInviteFBFriendGetPowerOperationCompleted);
            }
            this.InvokeAsync("CBInviteFBFriendGetPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        FBID}, this.CBInviteFBFriendGetPowerOperationCompleted, userState);
        }
        
        private void OnCBInviteFBFriendGetPowerOperationCompleted(object arg) {
            if ((this.CBInviteFBFriendGetPowerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBInviteFBFriendGetPowerCompleted(this, new CBInviteFBFriendGetPowerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBAddPendingFriend", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBAddPendingFriend(string strInputSessionKey, string strInputOTPKey, int AddAccountNum) {
            object[] results = this.Invoke("CBAddPendingFriend", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBAddPendingFriend(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBAddPendingFriend", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum}, callback, asyncState);
        }
        
        public int EndCBAddPendingFriend(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBAddPendingFriendAsync(string strInputSessionKey, string strInputOTPKey, int AddAccountNum) {
            this.CBAddPendingFriendAsync(strInputSessionKey, strInputOTPKey, AddAccountNum, null);
        }

        public void CBAddPendingFriendAsyncEX(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBAddPendingFriendCompleted == null)
                {
                    this.CBAddPendingFriendCompleted += delegate(object sender, CBAddPendingFriendCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBAddPendingFriendAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBAddPendingFriendCompletedEX != null)
                            {
                                this.CBAddPendingFriendCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBAddPendingFriendAsync(strInputSessionKey, strInputOTPKey, AddAccountNum, userStateObj); 
        } 
        
        private void CBAddPendingFriendAsync(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, object userState) {
            if ((this.CBAddPendingFriendOperationCompleted == null)) {
                this.CBAddPendingFriendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBAddPendingFriendOperationCompleted);
            }
            this.InvokeAsync("CBAddPendingFriend", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum}, this.CBAddPendingFriendOperationCompleted, userState);
        }
        
        private void OnCBAddPendingFriendOperationCompleted(object arg) {
            if ((this.CBAddPendingFriendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBAddPendingFriendCompleted(this, new CBAddPendingFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBReceiveFriendPower", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBReceiveFriendPower(string strInputSessionKey, string strInputOTPKey, int AddAccountNum) {
            object[] results = this.Invoke("CBReceiveFriendPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBReceiveFriendPower(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBReceiveFriendPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum}, callback, asyncState);
        }
        
        public int EndCBReceiveFriendPower(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBReceiveFriendPowerAsync(string strInputSessionKey, string strInputOTPKey, int AddAccountNum) {
            this.CBReceiveFriendPowerAsync(strInputSessionKey, strInputOTPKey, AddAccountNum, null);
        }

        public void CBReceiveFriendPowerAsyncEX(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBReceiveFriendPowerCompleted == null)
                {
                    this.CBReceiveFriendPowerCompleted += delegate(object sender, CBReceiveFriendPowerCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBReceiveFriendPowerAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBReceiveFriendPowerCompletedEX != null)
                            {
                                this.CBReceiveFriendPowerCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBReceiveFriendPowerAsync(strInputSessionKey, strInputOTPKey, AddAccountNum, userStateObj); 
        } 
        
        private void CBReceiveFriendPowerAsync(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, object userState) {
            if ((this.CBReceiveFriendPowerOperationCompleted == null)) {
                this.CBReceiveFriendPowerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBReceiveFriendPowerOperationCompleted);
            }
            this.InvokeAsync("CBReceiveFriendPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum}, this.CBReceiveFriendPowerOperationCompleted, userState);
        }
        
        private void OnCBReceiveFriendPowerOperationCompleted(object arg) {
            if ((this.CBReceiveFriendPowerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBReceiveFriendPowerCompleted(this, new CBReceiveFriendPowerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGiveFriendPower", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBGiveFriendPower(string strInputSessionKey, string strInputOTPKey, int AddAccountNum) {
            object[] results = this.Invoke("CBGiveFriendPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGiveFriendPower(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGiveFriendPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum}, callback, asyncState);
        }
        
        public int EndCBGiveFriendPower(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBGiveFriendPowerAsync(string strInputSessionKey, string strInputOTPKey, int AddAccountNum) {
            this.CBGiveFriendPowerAsync(strInputSessionKey, strInputOTPKey, AddAccountNum, null);
        }

        public void CBGiveFriendPowerAsyncEX(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGiveFriendPowerCompleted == null)
                {
                    this.CBGiveFriendPowerCompleted += delegate(object sender, CBGiveFriendPowerCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGiveFriendPowerAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGiveFriendPowerCompletedEX != null)
                            {
                                this.CBGiveFriendPowerCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGiveFriendPowerAsync(strInputSessionKey, strInputOTPKey, AddAccountNum, userStateObj); 
        } 
        
        private void CBGiveFriendPowerAsync(string strInputSessionKey, string strInputOTPKey, int AddAccountNum, object userState) {
            if ((this.CBGiveFriendPowerOperationCompleted == null)) {
                this.CBGiveFriendPowerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGiveFriendPowerOperationCompleted);
            }
            this.InvokeAsync("CBGiveFriendPower", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        AddAccountNum}, this.CBGiveFriendPowerOperationCompleted, userState);
        }
        
        private void OnCBGiveFriendPowerOperationCompleted(object arg) {
            if ((this.CBGiveFriendPowerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGiveFriendPowerCompleted(this, new CBGiveFriendPowerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBAuditFriend", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBAuditFriend(string strInputSessionKey, string strInputOTPKey, int inputFromNumber, int inputIsAgree) {
            object[] results = this.Invoke("CBAuditFriend", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        inputFromNumber,
                        inputIsAgree});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBAuditFriend(string strInputSessionKey, string strInputOTPKey, int inputFromNumber, int inputIsAgree, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBAuditFriend", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        inputFromNumber,
                        inputIsAgree}, callback, asyncState);
        }
        
        public string EndCBAuditFriend(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBAuditFriendAsync(string strInputSessionKey, string strInputOTPKey, int inputFromNumber, int inputIsAgree) {
            this.CBAuditFriendAsync(strInputSessionKey, strInputOTPKey, inputFromNumber, inputIsAgree, null);
        }

        public void CBAuditFriendAsyncEX(string strInputSessionKey, string strInputOTPKey, int inputFromNumber, int inputIsAgree, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBAuditFriendCompleted == null)
                {
                    this.CBAuditFriendCompleted += delegate(object sender, CBAuditFriendCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBAuditFriendAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBAuditFriendCompletedEX != null)
                            {
                                this.CBAuditFriendCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBAuditFriendAsync(strInputSessionKey, strInputOTPKey, inputFromNumber, inputIsAgree, userStateObj); 
        } 
        
        private void CBAuditFriendAsync(string strInputSessionKey, string strInputOTPKey, int inputFromNumber, int inputIsAgree, object userState) {
            if ((this.CBAuditFriendOperationCompleted == null)) {
                this.CBAuditFriendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBAuditFriendOperationCompleted);
            }
            this.InvokeAsync("CBAuditFriend", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        inputFromNumber,
                        inputIsAgree}, this.CBAuditFriendOperationCompleted, userState);
        }
        
        private void OnCBAuditFriendOperationCompleted(object arg) {
            if ((this.CBAuditFriendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBAuditFriendCompleted(this, new CBAuditFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBDeleteGameFriendPair", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CBDeleteGameFriendPair(string strInputSessionKey, string strInputOTPKey, int DeleteAccountNum) {
            object[] results = this.Invoke("CBDeleteGameFriendPair", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        DeleteAccountNum});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCBDeleteGameFriendPair(string strInputSessionKey, string strInputOTPKey, int DeleteAccountNum, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBDeleteGameFriendPair", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        DeleteAccountNum}, callback, asyncState);
        }
        
        public int EndCBDeleteGameFriendPair(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void CBDeleteGameFriendPairAsync(string strInputSessionKey, string strInputOTPKey, int DeleteAccountNum) {
            this.CBDeleteGameFriendPairAsync(strInputSessionKey, strInputOTPKey, DeleteAccountNum, null);
        }

        public void CBDeleteGameFriendPairAsyncEX(string strInputSessionKey, string strInputOTPKey, int DeleteAccountNum, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBDeleteGameFriendPairCompleted == null)
                {
                    this.CBDeleteGameFriendPairCompleted += delegate(object sender, CBDeleteGameFriendPairCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBDeleteGameFriendPairAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBDeleteGameFriendPairCompletedEX != null)
                            {
                                this.CBDeleteGameFriendPairCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBDeleteGameFriendPairAsync(strInputSessionKey, strInputOTPKey, DeleteAccountNum, userStateObj); 
        } 
        
        private void CBDeleteGameFriendPairAsync(string strInputSessionKey, string strInputOTPKey, int DeleteAccountNum, object userState) {
            if ((this.CBDeleteGameFriendPairOperationCompleted == null)) {
                this.CBDeleteGameFriendPairOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBDeleteGameFriendPairOperationCompleted);
            }
            this.InvokeAsync("CBDeleteGameFriendPair", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        DeleteAccountNum}, this.CBDeleteGameFriendPairOperationCompleted, userState);
        }
        
        private void OnCBDeleteGameFriendPairOperationCompleted(object arg) {
            if ((this.CBDeleteGameFriendPairCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBDeleteGameFriendPairCompleted(this, new CBDeleteGameFriendPairCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetStageFriendBillBoardList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetStageFriendBillBoardList(string strInputSessionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage) {
            object[] results = this.Invoke("CBGetStageFriendBillBoardList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        inputPrepareSection,
                        inputPrepareStage});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetStageFriendBillBoardList(string strInputSessionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetStageFriendBillBoardList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        inputPrepareSection,
                        inputPrepareStage}, callback, asyncState);
        }
        
        public string EndCBGetStageFriendBillBoardList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetStageFriendBillBoardListAsync(string strInputSessionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage) {
            this.CBGetStageFriendBillBoardListAsync(strInputSessionKey, strInputOTPKey, inputPrepareSection, inputPrepareStage, null);
        }

        public void CBGetStageFriendBillBoardListAsyncEX(string strInputSessionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetStageFriendBillBoardListCompleted == null)
                {
                    this.CBGetStageFriendBillBoardListCompleted += delegate(object sender, CBGetStageFriendBillBoardListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetStageFriendBillBoardListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetStageFriendBillBoardListCompletedEX != null)
                            {
                                this.CBGetStageFriendBillBoardListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetStageFriendBillBoardListAsync(strInputSessionKey, strInputOTPKey, inputPrepareSection, inputPrepareStage, userStateObj); 
        } 
        
        private void CBGetStageFriendBillBoardListAsync(string strInputSessionKey, string strInputOTPKey, byte inputPrepareSection, short inputPrepareStage, object userState) {
            if ((this.CBGetStageFriendBillBoardListOperationCompleted == null)) {
                this.CBGetStageFriendBillBoardListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetStageFriendBillBoardListOperationCompleted);
            }
            this.InvokeAsync("CBGetStageFriendBillBoardList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        inputPrepareSection,
                        inputPrepareStage}, this.CBGetStageFriendBillBoardListOperationCompleted, userState);
        }
        
        private void OnCBGetStageFriendBillBoardListOperationCompleted(object arg) {
            if ((this.CBGetStageFriendBillBoardListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetStageFriendBillBoardListCompleted(this, new CBGetStageFriendBillBoardListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetSendDataList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetSendDataList(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetSendDataList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetSendDataList(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetSendDataList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetSendDataList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetSendDataListAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetSendDataListAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetSendDataListAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetSendDataListCompleted == null)
                {
                    this.CBGetSendDataListCompleted += delegate(object sender, CBGetSendDataListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetSendDataListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetSendDataListCompletedEX != null)
                            {
                                this.CBGetSendDataListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetSendDataListAsync(strInputSessionKey, strInputOTPKey, userStateObj);

        } 
        
        private void CBGetSendDataListAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetSendDataListOperationCompleted == null)) {
                this.CBGetSendDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetSendDataListOperationCompleted);
            }
            this.InvokeAsync("CBGetSendDataList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetSendDataListOperationCompleted, userState);
        }
        
        private void OnCBGetSendDataListOperationCompleted(object arg) {
            if ((this.CBGetSendDataListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetSendDataListCompleted(this, new CBGetSendDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBAwardSendData", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBAwardSendData(string strInputSessionKey, string strInputOTPKey, int SendDataID, int ItemNo, int ItemAmount) {
            object[] results = this.Invoke("CBAwardSendData", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        SendDataID,
                        ItemNo,
                        ItemAmount});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBAwardSendData(string strInputSessionKey, string strInputOTPKey, int SendDataID, int ItemNo, int ItemAmount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBAwardSendData", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        SendDataID,
                        ItemNo,
                        ItemAmount}, callback, asyncState);
        }
        
        public string EndCBAwardSendData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBAwardSendDataAsync(string strInputSessionKey, string strInputOTPKey, int SendDataID, int ItemNo, int ItemAmount) {
            this.CBAwardSendDataAsync(strInputSessionKey, strInputOTPKey, SendDataID, ItemNo, ItemAmount, null);
        }

        public void CBAwardSendDataAsyncEX(string strInputSessionKey, string strInputOTPKey, int SendDataID, int ItemNo, int ItemAmount, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBAwardSendDataCompleted == null)
                {
                    this.CBAwardSendDataCompleted += delegate(object sender, CBAwardSendDataCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBAwardSendDataAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBAwardSendDataCompletedEX != null)
                            {
                                this.CBAwardSendDataCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBAwardSendDataAsync(strInputSessionKey, strInputOTPKey, SendDataID, ItemNo, ItemAmount, userStateObj);
        }
        
        private void CBAwardSendDataAsync(string strInputSessionKey, string strInputOTPKey, int SendDataID, int ItemNo, int ItemAmount, object userState) {
            if ((this.CBAwardSendDataOperationCompleted == null)) {
                this.CBAwardSendDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBAwardSendDataOperationCompleted);
            }
            this.InvokeAsync("CBAwardSendData", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        SendDataID,
                        ItemNo,
                        ItemAmount}, this.CBAwardSendDataOperationCompleted, userState);
        }
        
        private void OnCBAwardSendDataOperationCompleted(object arg) {
            if ((this.CBAwardSendDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBAwardSendDataCompleted(this, new CBAwardSendDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetRandomFriendList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetRandomFriendList(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetRandomFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetRandomFriendList(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetRandomFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetRandomFriendList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetRandomFriendListAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetRandomFriendListAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetRandomFriendListAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetRandomFriendListCompleted == null)
                {
                    this.CBGetRandomFriendListCompleted += delegate(object sender, CBGetRandomFriendListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetRandomFriendListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetRandomFriendListCompletedEX != null)
                            {
                                this.CBGetRandomFriendListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetRandomFriendListAsync(strInputSessionKey, strInputOTPKey, userStateObj);
        }
        
        private void CBGetRandomFriendListAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetRandomFriendListOperationCompleted == null)) {
                this.CBGetRandomFriendListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetRandomFriendListOperationCompleted);
            }
            this.InvokeAsync("CBGetRandomFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetRandomFriendListOperationCompleted, userState);
        }
        
        private void OnCBGetRandomFriendListOperationCompleted(object arg) {
            if ((this.CBGetRandomFriendListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetRandomFriendListCompleted(this, new CBGetRandomFriendListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetNonAPFriendList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetNonAPFriendList(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetNonAPFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetNonAPFriendList(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetNonAPFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetNonAPFriendList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetNonAPFriendListAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetNonAPFriendListAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetNonAPFriendListAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetNonAPFriendListCompleted == null)
                {
                    this.CBGetNonAPFriendListCompleted += delegate(object sender, CBGetNonAPFriendListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetNonAPFriendListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetNonAPFriendListCompletedEX != null)
                            {
                                this.CBGetNonAPFriendListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetNonAPFriendListAsync(strInputSessionKey, strInputOTPKey, userStateObj); 
        } 
        
        private void CBGetNonAPFriendListAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetNonAPFriendListOperationCompleted == null)) {
                this.CBGetNonAPFriendListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetNonAPFriendListOperationCompleted);
            }
            this.InvokeAsync("CBGetNonAPFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetNonAPFriendListOperationCompleted, userState);
        }
        
        private void OnCBGetNonAPFriendListOperationCompleted(object arg) {
            if ((this.CBGetNonAPFriendListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetNonAPFriendListCompleted(this, new CBGetNonAPFriendListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetPendingFriendList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetPendingFriendList(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetPendingFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetPendingFriendList(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetPendingFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetPendingFriendList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetPendingFriendListAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetPendingFriendListAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetPendingFriendListAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetPendingFriendListCompleted == null)
                {
                    this.CBGetPendingFriendListCompleted += delegate(object sender, CBGetPendingFriendListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetPendingFriendListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetPendingFriendListCompletedEX != null)
                            {
                                this.CBGetPendingFriendListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetPendingFriendListAsync(strInputSessionKey, strInputOTPKey, userStateObj); 
        } 
        
        private void CBGetPendingFriendListAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetPendingFriendListOperationCompleted == null)) {
                this.CBGetPendingFriendListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetPendingFriendListOperationCompleted);
            }
            this.InvokeAsync("CBGetPendingFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetPendingFriendListOperationCompleted, userState);
        }
        
        private void OnCBGetPendingFriendListOperationCompleted(object arg) {
            if ((this.CBGetPendingFriendListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetPendingFriendListCompleted(this, new CBGetPendingFriendListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetCanGivePowerFriendList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetCanGivePowerFriendList(string strInputSessionKey, string strInputOTPKey, int index) {
            object[] results = this.Invoke("CBGetCanGivePowerFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        index});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetCanGivePowerFriendList(string strInputSessionKey, string strInputOTPKey, int index, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetCanGivePowerFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        index}, callback, asyncState);
        }
        
        public string EndCBGetCanGivePowerFriendList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetCanGivePowerFriendListAsync(string strInputSessionKey, string strInputOTPKey, int index) {
            this.CBGetCanGivePowerFriendListAsync(strInputSessionKey, strInputOTPKey, index, null);
        }
        
        public void CBGetCanGivePowerFriendListAsyncEX(string strInputSessionKey, string strInputOTPKey, int index, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetCanGivePowerFriendListCompleted == null)
                {
                    this.CBGetCanGivePowerFriendListCompleted += delegate(object sender, CBGetCanGivePowerFriendListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetCanGivePowerFriendListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetCanGivePowerFriendListCompletedEX != null)
                            {
                                this.CBGetCanGivePowerFriendListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetCanGivePowerFriendListAsync(strInputSessionKey, strInputOTPKey, index, userStateObj); 
        } 
        
        private void CBGetCanGivePowerFriendListAsync(string strInputSessionKey, string strInputOTPKey, int index, object userState) {
            if ((this.CBGetCanGivePowerFriendListOperationCompleted == null)) {
                this.CBGetCanGivePowerFriendListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetCanGivePowerFriendListOperationCompleted);
            }
            this.InvokeAsync("CBGetCanGivePowerFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey,
                        index}, this.CBGetCanGivePowerFriendListOperationCompleted, userState);
        }
        
        private void OnCBGetCanGivePowerFriendListOperationCompleted(object arg) {
            if ((this.CBGetCanGivePowerFriendListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetCanGivePowerFriendListCompleted(this, new CBGetCanGivePowerFriendListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBGetReceivePowerFriendList", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBGetReceivePowerFriendList(string strInputSessionKey, string strInputOTPKey) {
            object[] results = this.Invoke("CBGetReceivePowerFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBGetReceivePowerFriendList(string strInputSessionKey, string strInputOTPKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBGetReceivePowerFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, callback, asyncState);
        }
        
        public string EndCBGetReceivePowerFriendList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBGetReceivePowerFriendListAsync(string strInputSessionKey, string strInputOTPKey) {
            this.CBGetReceivePowerFriendListAsync(strInputSessionKey, strInputOTPKey, null);
        }

        public void CBGetReceivePowerFriendListAsyncEX(string strInputSessionKey, string strInputOTPKey, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBGetReceivePowerFriendListCompleted == null)
                {
                    this.CBGetReceivePowerFriendListCompleted += delegate(object sender, CBGetReceivePowerFriendListCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBGetReceivePowerFriendListAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBGetReceivePowerFriendListCompletedEX != null)
                            {
                                this.CBGetReceivePowerFriendListCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBGetReceivePowerFriendListAsync(strInputSessionKey, strInputOTPKey, userStateObj);
        }
        
        private void CBGetReceivePowerFriendListAsync(string strInputSessionKey, string strInputOTPKey, object userState) {
            if ((this.CBGetReceivePowerFriendListOperationCompleted == null)) {
                this.CBGetReceivePowerFriendListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBGetReceivePowerFriendListOperationCompleted);
            }
            this.InvokeAsync("CBGetReceivePowerFriendList", new object[] {
                        strInputSessionKey,
                        strInputOTPKey}, this.CBGetReceivePowerFriendListOperationCompleted, userState);
        }
        
        private void OnCBGetReceivePowerFriendListOperationCompleted(object arg) {
            if ((this.CBGetReceivePowerFriendListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBGetReceivePowerFriendListCompleted(this, new CBGetReceivePowerFriendListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBPreparePlaySection", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBPreparePlaySection(string sessionKey, string OTP, string InputJSONStr) {
            object[] results = this.Invoke("CBPreparePlaySection", new object[] {
                        sessionKey,
                        OTP,
                        InputJSONStr});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBPreparePlaySection(string sessionKey, string OTP, string InputJSONStr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBPreparePlaySection", new object[] {
                        sessionKey,
                        OTP,
                        InputJSONStr}, callback, asyncState);
        }
        
        public string EndCBPreparePlaySection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBPreparePlaySectionAsync(string sessionKey, string OTP, string InputJSONStr) {
            this.CBPreparePlaySectionAsync(sessionKey, OTP, InputJSONStr, null);
        }

        public void CBPreparePlaySectionAsyncEX(string sessionKey, string OTP, string InputJSONStr, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBPreparePlaySectionCompleted == null)
                {
                    this.CBPreparePlaySectionCompleted += delegate(object sender, CBPreparePlaySectionCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBPreparePlaySectionAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBPreparePlaySectionCompletedEX != null)
                            {
                                this.CBPreparePlaySectionCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBPreparePlaySectionAsync(sessionKey, OTP, InputJSONStr, userStateObj); 
        } 
        
        private void CBPreparePlaySectionAsync(string sessionKey, string OTP, string InputJSONStr, object userState) {
            if ((this.CBPreparePlaySectionOperationCompleted == null)) {
                this.CBPreparePlaySectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBPreparePlaySectionOperationCompleted);
            }
            this.InvokeAsync("CBPreparePlaySection", new object[] {
                        sessionKey,
                        OTP,
                        InputJSONStr}, this.CBPreparePlaySectionOperationCompleted, userState);
        }
        
        private void OnCBPreparePlaySectionOperationCompleted(object arg) {
            if ((this.CBPreparePlaySectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBPreparePlaySectionCompleted(this, new CBPreparePlaySectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/CBPreparePlaySectionAgain", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CBPreparePlaySectionAgain(string sessionKey, string OTP, string InputJSONStr) {
            object[] results = this.Invoke("CBPreparePlaySectionAgain", new object[] {
                        sessionKey,
                        OTP,
                        InputJSONStr});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCBPreparePlaySectionAgain(string sessionKey, string OTP, string InputJSONStr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CBPreparePlaySectionAgain", new object[] {
                        sessionKey,
                        OTP,
                        InputJSONStr}, callback, asyncState);
        }
        
        public string EndCBPreparePlaySectionAgain(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void CBPreparePlaySectionAgainAsync(string sessionKey, string OTP, string InputJSONStr) {
            this.CBPreparePlaySectionAgainAsync(sessionKey, OTP, InputJSONStr, null);
        }

        public void CBPreparePlaySectionAgainAsyncEX(string sessionKey, string OTP, string InputJSONStr, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.CBPreparePlaySectionAgainCompleted == null)
                {
                    this.CBPreparePlaySectionAgainCompleted += delegate(object sender, CBPreparePlaySectionAgainCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "CBPreparePlaySectionAgainAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.CBPreparePlaySectionAgainCompletedEX != null)
                            {
                                this.CBPreparePlaySectionAgainCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.CBPreparePlaySectionAgainAsync(sessionKey, OTP, InputJSONStr, userStateObj); 
        } 
        
        private void CBPreparePlaySectionAgainAsync(string sessionKey, string OTP, string InputJSONStr, object userState) {
            if ((this.CBPreparePlaySectionAgainOperationCompleted == null)) {
                this.CBPreparePlaySectionAgainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCBPreparePlaySectionAgainOperationCompleted);
            }
            this.InvokeAsync("CBPreparePlaySectionAgain", new object[] {
                        sessionKey,
                        OTP,
                        InputJSONStr}, this.CBPreparePlaySectionAgainOperationCompleted, userState);
        }
        
        private void OnCBPreparePlaySectionAgainOperationCompleted(object arg) {
            if ((this.CBPreparePlaySectionAgainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CBPreparePlaySectionAgainCompleted(this, new CBPreparePlaySectionAgainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/TestFriend", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestFriend(int gameID, int apNumber, string lastTouch) {
            object[] results = this.Invoke("TestFriend", new object[] {
                        gameID,
                        apNumber,
                        lastTouch});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginTestFriend(int gameID, int apNumber, string lastTouch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestFriend", new object[] {
                        gameID,
                        apNumber,
                        lastTouch}, callback, asyncState);
        }
        
        public string EndTestFriend(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void TestFriendAsync(int gameID, int apNumber, string lastTouch) {
            this.TestFriendAsync(gameID, apNumber, lastTouch, null);
        }

        public void TestFriendAsyncEX(int gameID, int apNumber, string lastTouch, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.TestFriendCompleted == null)
                {
                    this.TestFriendCompleted += delegate(object sender, TestFriendCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "TestFriendAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.TestFriendCompletedEX != null)
                            {
                                this.TestFriendCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.TestFriendAsync(gameID, apNumber, lastTouch, userStateObj);
        }
        
        private void TestFriendAsync(int gameID, int apNumber, string lastTouch, object userState) {
            if ((this.TestFriendOperationCompleted == null)) {
                this.TestFriendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestFriendOperationCompleted);
            }
            this.InvokeAsync("TestFriend", new object[] {
                        gameID,
                        apNumber,
                        lastTouch}, this.TestFriendOperationCompleted, userState);
        }
        
        private void OnTestFriendOperationCompleted(object arg) {
            if ((this.TestFriendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestFriendCompleted(this, new TestFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/TestBBGetMuseicSDKRetrieveInventory", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestBBGetMuseicSDKRetrieveInventory(int gameID, int apNumber) {
            object[] results = this.Invoke("TestBBGetMuseicSDKRetrieveInventory", new object[] {
                        gameID,
                        apNumber});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginTestBBGetMuseicSDKRetrieveInventory(int gameID, int apNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestBBGetMuseicSDKRetrieveInventory", new object[] {
                        gameID,
                        apNumber}, callback, asyncState);
        }
        
        public string EndTestBBGetMuseicSDKRetrieveInventory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void TestBBGetMuseicSDKRetrieveInventoryAsync(int gameID, int apNumber) {
            this.TestBBGetMuseicSDKRetrieveInventoryAsync(gameID, apNumber, null);
        }

        public void TestBBGetMuseicSDKRetrieveInventoryAsyncEX(int gameID, int apNumber, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.TestBBGetMuseicSDKRetrieveInventoryCompleted == null)
                {
                    this.TestBBGetMuseicSDKRetrieveInventoryCompleted += delegate(object sender, TestBBGetMuseicSDKRetrieveInventoryCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "TestBBGetMuseicSDKRetrieveInventoryAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.TestBBGetMuseicSDKRetrieveInventoryCompletedEX != null)
                            {
                                this.TestBBGetMuseicSDKRetrieveInventoryCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.TestBBGetMuseicSDKRetrieveInventoryAsync(gameID, apNumber, userStateObj); 
        } 
        
        private void TestBBGetMuseicSDKRetrieveInventoryAsync(int gameID, int apNumber, object userState) {
            if ((this.TestBBGetMuseicSDKRetrieveInventoryOperationCompleted == null)) {
                this.TestBBGetMuseicSDKRetrieveInventoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestBBGetMuseicSDKRetrieveInventoryOperationCompleted);
            }
            this.InvokeAsync("TestBBGetMuseicSDKRetrieveInventory", new object[] {
                        gameID,
                        apNumber}, this.TestBBGetMuseicSDKRetrieveInventoryOperationCompleted, userState);
        }
        
        private void OnTestBBGetMuseicSDKRetrieveInventoryOperationCompleted(object arg) {
            if ((this.TestBBGetMuseicSDKRetrieveInventoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestBBGetMuseicSDKRetrieveInventoryCompleted(this, new TestBBGetMuseicSDKRetrieveInventoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/Test", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Test(int inputAccountNumber) {
            object[] results = this.Invoke("Test", new object[] {
                        inputAccountNumber});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginTest(int inputAccountNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Test", new object[] {
                        inputAccountNumber}, callback, asyncState);
        }
        
        public string EndTest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        private void TestAsync(int inputAccountNumber) {
            this.TestAsync(inputAccountNumber, null);
        }

        public void TestAsyncEX(int inputAccountNumber, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.TestCompleted == null)
                {
                    this.TestCompleted += delegate(object sender, TestCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "TestAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.TestCompletedEX != null)
                            {
                                this.TestCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.TestAsync(inputAccountNumber, userStateObj);
        }
        
        private void TestAsync(int inputAccountNumber, object userState) {
            if ((this.TestOperationCompleted == null)) {
                this.TestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestOperationCompleted);
            }
            this.InvokeAsync("Test", new object[] {
                        inputAccountNumber}, this.TestOperationCompleted, userState);
        }
        
        private void OnTestOperationCompleted(object arg) {
            if ((this.TestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestCompleted(this, new TestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://10.51.1.29/TestBBGetInviteFBFriendCount", RequestNamespace="http://10.51.1.29/", ResponseNamespace="http://10.51.1.29/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TestBBGetInviteFBFriendCount(int inputAccountNumber) {
            object[] results = this.Invoke("TestBBGetInviteFBFriendCount", new object[] {
                        inputAccountNumber});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginTestBBGetInviteFBFriendCount(int inputAccountNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestBBGetInviteFBFriendCount", new object[] {
                        inputAccountNumber}, callback, asyncState);
        }
        
        public int EndTestBBGetInviteFBFriendCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        private void TestBBGetInviteFBFriendCountAsync(int inputAccountNumber) {
            this.TestBBGetInviteFBFriendCountAsync(inputAccountNumber, null);
        }

        public void TestBBGetInviteFBFriendCountAsyncEX(int inputAccountNumber, Object userState)
        {
            System.Timers.Timer tm = new System.Timers.Timer(this.serviceTimeout);

            tm.AutoReset = false;
            tm.Elapsed += delegate
            {
                Abort();
            };
            tm.Enabled = true;

            UserStateObj userStateObj = new UserStateObj(userState, tm);

                if (this.TestBBGetInviteFBFriendCountCompleted == null)
                {
                    this.TestBBGetInviteFBFriendCountCompleted += delegate(object sender, TestBBGetInviteFBFriendCountCompletedEventArgs e)
                    {
                        UserStateObj reUserStateObj = (UserStateObj)e.UserState;
                        reUserStateObj.serviceTimer.Stop();

                        int errorCode;
                        Object result = null;
                        HandleResult(e, "TestBBGetInviteFBFriendCountAsyncEX", out errorCode);
                        if (errorCode == 0)
                        {
                            result = e.Result;
                            if (this.TestBBGetInviteFBFriendCountCompletedEX != null)
                            {
                                this.TestBBGetInviteFBFriendCountCompletedEX(errorCode, result, reUserStateObj.userState);
                            }
                        }

                    };
                }
                this.TestBBGetInviteFBFriendCountAsync(inputAccountNumber, userStateObj); 
        } 
        
        private void TestBBGetInviteFBFriendCountAsync(int inputAccountNumber, object userState) {
            if ((this.TestBBGetInviteFBFriendCountOperationCompleted == null)) {
                this.TestBBGetInviteFBFriendCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestBBGetInviteFBFriendCountOperationCompleted);
            }
            this.InvokeAsync("TestBBGetInviteFBFriendCount", new object[] {
                        inputAccountNumber}, this.TestBBGetInviteFBFriendCountOperationCompleted, userState);
        }
        
        private void OnTestBBGetInviteFBFriendCountOperationCompleted(object arg) {
            if ((this.TestBBGetInviteFBFriendCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestBBGetInviteFBFriendCountCompleted(this, new TestBBGetInviteFBFriendCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private event CBToGetNewOTPCompletedEventHandler CBToGetNewOTPCompleted;

        public event CBToGetNewOTPCompletedEventHandlerEX CBToGetNewOTPCompletedEX;
  
        private event CBToGetNewLCCompletedEventHandler CBToGetNewLCCompleted;

        public event CBToGetNewLCCompletedEventHandlerEX CBToGetNewLCCompletedEX;
  
        private event BBToGetFriendCompletedEventHandler BBToGetFriendCompleted;

        public event BBToGetFriendCompletedEventHandlerEX BBToGetFriendCompletedEX;
  
        private event CBGetPlayerFBCompletedEventHandler CBGetPlayerFBCompleted;

        public event CBGetPlayerFBCompletedEventHandlerEX CBGetPlayerFBCompletedEX;
  
        private event CBGetAppleVersionCompletedEventHandler CBGetAppleVersionCompleted;

        public event CBGetAppleVersionCompletedEventHandlerEX CBGetAppleVersionCompletedEX;
  
        private event CBSelectStageRandom3SongsCompletedEventHandler CBSelectStageRandom3SongsCompleted;

        public event CBSelectStageRandom3SongsCompletedEventHandlerEX CBSelectStageRandom3SongsCompletedEX;
  
        private event CBUseMoneyRestoreAllPowerCompletedEventHandler CBUseMoneyRestoreAllPowerCompleted;

        public event CBUseMoneyRestoreAllPowerCompletedEventHandlerEX CBUseMoneyRestoreAllPowerCompletedEX;
  
        private event CBAddStageRandomMoreSongCompletedEventHandler CBAddStageRandomMoreSongCompleted;

        public event CBAddStageRandomMoreSongCompletedEventHandlerEX CBAddStageRandomMoreSongCompletedEX;
  
        private event CBWantNewSongsCompletedEventHandler CBWantNewSongsCompleted;

        public event CBWantNewSongsCompletedEventHandlerEX CBWantNewSongsCompletedEX;
  
        private event CBUpdatePlayerMoneyCompletedEventHandler CBUpdatePlayerMoneyCompleted;

        public event CBUpdatePlayerMoneyCompletedEventHandlerEX CBUpdatePlayerMoneyCompletedEX;
  
        private event CBGetPlayerInfoCompletedEventHandler CBGetPlayerInfoCompleted;

        public event CBGetPlayerInfoCompletedEventHandlerEX CBGetPlayerInfoCompletedEX;
  
        private event CBGetSectionDataCompletedEventHandler CBGetSectionDataCompleted;

        public event CBGetSectionDataCompletedEventHandlerEX CBGetSectionDataCompletedEX;
  
        private event CBSetFinalGameDataCompletedEventHandler CBSetFinalGameDataCompleted;

        public event CBSetFinalGameDataCompletedEventHandlerEX CBSetFinalGameDataCompletedEX;
  
        private event CBCreatePlayerCompletedEventHandler CBCreatePlayerCompleted;

        public event CBCreatePlayerCompletedEventHandlerEX CBCreatePlayerCompletedEX;
  
        private event CBSetCloseUnknownFriendFlagCompletedEventHandler CBSetCloseUnknownFriendFlagCompleted;

        public event CBSetCloseUnknownFriendFlagCompletedEventHandlerEX CBSetCloseUnknownFriendFlagCompletedEX;
  
        private event CBGetAndUpdatePlayerPowerCompletedEventHandler CBGetAndUpdatePlayerPowerCompleted;

        public event CBGetAndUpdatePlayerPowerCompletedEventHandlerEX CBGetAndUpdatePlayerPowerCompletedEX;
  
        private event CBInviteFBFriendGetPowerCompletedEventHandler CBInviteFBFriendGetPowerCompleted;

        public event CBInviteFBFriendGetPowerCompletedEventHandlerEX CBInviteFBFriendGetPowerCompletedEX;
  
        private event CBAddPendingFriendCompletedEventHandler CBAddPendingFriendCompleted;

        public event CBAddPendingFriendCompletedEventHandlerEX CBAddPendingFriendCompletedEX;
  
        private event CBReceiveFriendPowerCompletedEventHandler CBReceiveFriendPowerCompleted;

        public event CBReceiveFriendPowerCompletedEventHandlerEX CBReceiveFriendPowerCompletedEX;
  
        private event CBGiveFriendPowerCompletedEventHandler CBGiveFriendPowerCompleted;

        public event CBGiveFriendPowerCompletedEventHandlerEX CBGiveFriendPowerCompletedEX;
  
        private event CBAuditFriendCompletedEventHandler CBAuditFriendCompleted;

        public event CBAuditFriendCompletedEventHandlerEX CBAuditFriendCompletedEX;
  
        private event CBDeleteGameFriendPairCompletedEventHandler CBDeleteGameFriendPairCompleted;

        public event CBDeleteGameFriendPairCompletedEventHandlerEX CBDeleteGameFriendPairCompletedEX;
  
        private event CBGetStageFriendBillBoardListCompletedEventHandler CBGetStageFriendBillBoardListCompleted;

        public event CBGetStageFriendBillBoardListCompletedEventHandlerEX CBGetStageFriendBillBoardListCompletedEX;
  
        private event CBGetSendDataListCompletedEventHandler CBGetSendDataListCompleted;

        public event CBGetSendDataListCompletedEventHandlerEX CBGetSendDataListCompletedEX;
  
        private event CBAwardSendDataCompletedEventHandler CBAwardSendDataCompleted;

        public event CBAwardSendDataCompletedEventHandlerEX CBAwardSendDataCompletedEX;
  
        private event CBGetRandomFriendListCompletedEventHandler CBGetRandomFriendListCompleted;

        public event CBGetRandomFriendListCompletedEventHandlerEX CBGetRandomFriendListCompletedEX;
  
        private event CBGetNonAPFriendListCompletedEventHandler CBGetNonAPFriendListCompleted;

        public event CBGetNonAPFriendListCompletedEventHandlerEX CBGetNonAPFriendListCompletedEX;
  
        private event CBGetPendingFriendListCompletedEventHandler CBGetPendingFriendListCompleted;

        public event CBGetPendingFriendListCompletedEventHandlerEX CBGetPendingFriendListCompletedEX;
  
        private event CBGetCanGivePowerFriendListCompletedEventHandler CBGetCanGivePowerFriendListCompleted;

        public event CBGetCanGivePowerFriendListCompletedEventHandlerEX CBGetCanGivePowerFriendListCompletedEX;
  
        private event CBGetReceivePowerFriendListCompletedEventHandler CBGetReceivePowerFriendListCompleted;

        public event CBGetReceivePowerFriendListCompletedEventHandlerEX CBGetReceivePowerFriendListCompletedEX;
  
        private event CBPreparePlaySectionCompletedEventHandler CBPreparePlaySectionCompleted;

        public event CBPreparePlaySectionCompletedEventHandlerEX CBPreparePlaySectionCompletedEX;
  
        private event CBPreparePlaySectionAgainCompletedEventHandler CBPreparePlaySectionAgainCompleted;

        public event CBPreparePlaySectionAgainCompletedEventHandlerEX CBPreparePlaySectionAgainCompletedEX;
  
        private event TestFriendCompletedEventHandler TestFriendCompleted;

        public event TestFriendCompletedEventHandlerEX TestFriendCompletedEX;
  
        private event TestBBGetMuseicSDKRetrieveInventoryCompletedEventHandler TestBBGetMuseicSDKRetrieveInventoryCompleted;

        public event TestBBGetMuseicSDKRetrieveInventoryCompletedEventHandlerEX TestBBGetMuseicSDKRetrieveInventoryCompletedEX;
  
        private event TestCompletedEventHandler TestCompleted;

        public event TestCompletedEventHandlerEX TestCompletedEX;

        private event TestBBGetInviteFBFriendCountCompletedEventHandler TestBBGetInviteFBFriendCountCompleted;

        public event TestBBGetInviteFBFriendCountCompletedEventHandlerEX TestBBGetInviteFBFriendCountCompletedEX;
    }
}
