/*
 * Holds one shared client for a login SOAP service and a player service, and keeps the session
 * data that a login reply carries. Login has to finish first: its handler stores the session key
 * and one-time password and points the player service at the URL in the reply, and GetOTP then
 * uses all of these. updateDomain picks the login host and reads the app version that Login sends,
 * so it belongs before Login. Results reach callers through the LoginCompleted and GetOTPCompleted
 * events, after the shared state has been updated.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Net.Security;
using System.Web.Services.Protocols;
using nsPlayerService;

using UnityEngine;

public class WebServices
{
	private static WebServices _Instance;

    public delegate void networkCallback(int errorCode,object result,object userState);
	public LoginService mLoginService;
    public PlayerService mGameService;

    string mSessionKey;
    string mOTP;
    string[] mDLUrl;
    int mComeFrom;

    public event networkCallback LoginCompleted;
    public event networkCallback GetOTPCompleted;

    /// <summary>
    /// Each flag is set once its completion handler is attached, so repeated Login or GetOTP calls
    /// don't add the handler again and raise the event several times.
    /// </summary>
    bool mLoginEventAdd = false;
    bool mGetOTPEventAdd = false;
    string version;
    // The development login host; the environment variable LOGIN_SERVER points it at another one.
    static string devLoginHost = Environment.GetEnvironmentVariable("LOGIN_SERVER") ?? "http://10.51.1.3/";
    #region mobile version private funcs
    /// <summary>
    /// Both proxies are created here and the login proxy starts on the development host. The player
    /// service URL is replaced by the one that a successful login supplies.
    /// </summary>
    public WebServices()
	{
		mLoginService = new LoginService();
        mGameService = new PlayerService();
        Debug.Log("Mobile mode");
        mLoginService.Url = devLoginHost+"WebService/LoginService.asmx";
    }

    public string sessionKey 
    { 
        get {
            return mSessionKey;
        } 
    }

    public string OTP
    {
        get
        {
            return mOTP;
        } 
    }

    public string[] DLUrl 
    {
        get
        {
            return mDLUrl;
        }
    }

    public int ComeFrom 
    {
        get
        {
            return mComeFrom;
        }
    }

    /// <summary>
    /// Maps 0, 1 and 2 to the development, test and production login hosts; any other value leaves
    /// the URL unchanged. This is the only place that sets version.
    /// </summary>
    public void updateDomain(int domain)
    {
        version = muse.Muse.getAppVersion();
        Debug.Log("Domain:" + domain + ",version:" + version);
        if (domain == 0)
        {
            mLoginService.Url = devLoginHost + "WebService/LoginService.asmx";
        }
        else if (domain == 1)
        {
            mLoginService.Url = "https://" + "test-server.example/" + "LoginService/LoginService.asmx";
        }
        else if (domain == 2)//true product server
        {
            mLoginService.Url = "https://" + "product-server.example/" + "LoginService/LoginService.asmx";
        }
    }
    #endregion
    #region public funcs
    public static void CreateInstance()
    {
        // if instance existed, keep the old one
        if (_Instance!=null)
        {
            return;
        }

        _Instance = new WebServices();

	    // These process-wide settings are applied only when the first instance is created.
	    // Requests don't wait for a 100-Continue reply, and a server certificate passes only when
	    // the TLS check reports no policy errors.
	    ServicePointManager.Expect100Continue=false;
	    ServicePointManager.ServerCertificateValidationCallback=new RemoteCertificateValidationCallback(Validator);
        if (_Instance == null)
        {
            Debug.LogError("ERROR: failed to create an instance : WebServices");
        }
    }

    public static WebServices Instance
    {
        get
        {
            // if there was no instance, create a new one
            if (_Instance == null)
            {
                CreateInstance();
            }
            return _Instance;
        }
    }

    public static bool Validator(object sender,X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {  //设置用户验证方法
        Debug.Log("enter validator");
        return sslPolicyErrors == SslPolicyErrors.None;
    } 
    #endregion

    #region login&update OTP
    /// <summary>
    /// try login
    /// </summary>
    /// <param name="LCCode">server generated code</param>
    /// <param name="AppID">application id</param>
    /// <param name="userObject">user object</param>
    public void Login(string LCCode, int AppID,object userObject)
    {
        Debug.Log("Login URL:"+mLoginService.Url+",AppID:"+AppID+",version:"+version);
        Debug.Log("Login start "+DateTime.Now.ToString());
        if(mLoginEventAdd==false)
        {
            mLoginEventAdd = true;
            // The reply is a semicolon-separated record. For example, "k;u;o;a|b;3" gives session
            // key k, player service URL u, OTP o, download URLs a and b, and ComeFrom 3. A reply
            // with no semicolon leaves the stored values as they were, but LoginCompleted is still
            // raised.
            mLoginService.LoginCompletedEX += (errorCode, result, userState) => {
                Debug.Log("login result 1:" + errorCode + ",userState:" + userState);
                string login_reply = (string)result;
                if (errorCode == WebServiceErrDefine.Err_Success && login_reply.Contains(";"))
                {
                    string[] login_fields = login_reply.Split(';');
                    mSessionKey = login_fields[0];
                    mGameService.Url = login_fields[1];
                    mOTP = login_fields[2];
                    mDLUrl = login_fields[3].Split('|');
                    mComeFrom = Int32.Parse(login_fields[4]);
                }
                LoginCompleted(errorCode,result, userState);
            };
        }
        mLoginService.LoginAsyncEX(LCCode, AppID, version, userObject);
    }
    public void GetOTP(object userObject)
    {
        Debug.Log("GetOTP start");
        if (mGetOTPEventAdd == false)
        {
            mGetOTPEventAdd = true;
            mGameService.CBToGetNewOTPCompletedEX += (errorCode, result, userState) => {
                Debug.Log("GetOTP result:" + errorCode + ",userState:" + userState);
                if (errorCode == WebServiceErrDefine.Err_Success)
                {
                    mOTP = (string)result;
                }
                GetOTPCompleted(errorCode, result, userState);
            };
            
        }
        // Sends the current session key and OTP. On success the new OTP replaces the stored one
        // before GetOTPCompleted is raised.
        mGameService.CBToGetNewOTPAsyncEX(sessionKey,OTP,userObject);
    }
	#endregion
}
