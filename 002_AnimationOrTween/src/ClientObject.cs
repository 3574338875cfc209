/*
 * Drives a mobile session. On start it initializes the Muse SDK, registers logout and generic
 * callback listeners, and requests an SDK login. A successful login runs StartGame on the main
 * thread. StartGame arms touch-triggered logout and sends the session key to WebServices.Login
 * with LoginCompleted subscribed. Each frame, Update copies the WebServices session key, game
 * service URL and OTP into the GUIText; while logout is armed, the first frame with a finger on
 * the screen calls PreGameLogout and disarms it. The SDK's logout notification arrives separately
 * through MuseLogoutCallback, which only logs.
 */
using UnityEngine;
using System;
using muse;

public class ClientObject : MonoBehaviour {

    int AppID = 2;
    public GUIText gt;
    /// <summary>
    /// StartGame arms this flag, and Update clears it right after starting a logout, so each arming
    /// produces at most one logout request.
    /// </summary>
    bool logoutFlag = false;

	// Use this for initialization
	void Start () {
        StartMobileGame();

    }
	
	// Update is called once per frame
	void Update () {
        gt.text = WebServices.Instance.sessionKey + "\n" + WebServices.Instance.mGameService.Url + "\n" + WebServices.Instance.OTP;
        if (logoutFlag)
        {
            // Counts only touches still on the screen. With two touches, one Ended and one Moved,
            // the count is 1 and logout starts.
            int touchCount = 0;
            foreach (Touch touch in Input.touches)
            {
                if ((touch.phase != TouchPhase.Ended) && (touch.phase != TouchPhase.Canceled))
                {
                    touchCount++;
                }
            }
            if (touchCount > 0)
            {
                Debug.Log("User has " + touchCount + " finger(s) touching the screen");
                PreGameLogout();
                logoutFlag = false;
            }
        }
	}

    void StartMobileGame()
    {
        Debug.Log("StartMobileGame");
        /**
         * Muse初始化
         */
        Debug.Log(Application.persistentDataPath);
        Muse.initialize();
        Muse.attachMenubar();
        Debug.Log("----------setting:" + Muse.getSettings());

        // 设置游戏参数 begin
        // 设置游戏客户端请求服务器domain 
        WebServices.Instance.updateDomain(muse.Muse.getEnvironment());
        // 设置游戏参数 end

        //设置sdk logout回调监听函数,因为sdklogout是异步方式，因此需要一个logout回调
        Muse.setOnLogoutListener(new Muse.onLogoutListener(MuseLogoutCallback));

        Muse.setOnCallbackListener(new muse.Muse.onCallbackListener(this.OnMuseCallback));

        /**
		 * 登陆 根据返回值,检查是否成功
		 */
        Muse.doLogin(delegate(CancelableResult status, String error)
        {
            switch (status)
            {
                case CancelableResult.SUCCESS:
                    Debug.Log("Login success, key = " + Muse.getSessionKey());
                    // Unity objects should be used from the main thread, so StartGame is queued
                    // through Muse.runOnMainThread instead of running inside the login callback.
                    Muse.runOnMainThread(delegate
                    {
                        StartGame(Muse.getSessionKey(), int.Parse(Muse.getAppId()));
                    });
                    break;
                case CancelableResult.FAILED:
                    Debug.Log("Login error, msg = " + error);
                    break;
                case CancelableResult.CANCELLED:
                    Debug.Log("Login canceled");
                    break;
            }
        });
        
    }

    private void OnMuseCallback(string name, string param)
    {
        Debug.Log("unity got callback, name = " + name + ", param = " + param);
    }

    void PreGameLogout()
    {
        Debug.Log("PreGameLogout....");
        // The outcome is only logged here; game-side handling is left to the listener registered
        // with setOnLogoutListener.
        Muse.doLogout(delegate(SimpleResult status, String error)
        {
            switch (status)
            {
                case SimpleResult.SUCCESS:
                    Debug.Log("logout success");
                    break;
                case SimpleResult.FAILED:
                    Debug.Log("logout failed error:" + error);
                    break;
            }
        });
    }

    void GameLogout()
    {
        Debug.Log("game logout....");
    }

    //sdk logout回调,根据参数,response 确定是否成功，可以反馈游戏播放登陆界面
    private void MuseLogoutCallback()
    {
        Debug.Log("SDKLogoutCallback....");
        GameLogout();
    }

    //游戏登陆客户端

    void StartGame(string LCCode, int appID)
    {
        Debug.Log("StartGame:" + LCCode);
        // This is set before the WebServices login is sent, so touch logout is armed whatever
        // LoginCompleted later reports.
        logoutFlag = true;
        
        // 1. 使用WebService访问服务器Login服务，验证玩家身份
        WebServices.Instance.LoginCompleted += new WebServices.networkCallback(LoginCompleted);
        WebServices.Instance.Login(LCCode, appID, 123456);
    }

    public void LoginCompleted(int errCode, System.Object result, System.Object userObject)
    {
        Debug.Log("Login finish:" + errCode + "," + result + "," + userObject);
        Debug.Log("Game Service URL:" + WebServices.Instance.mGameService.Url);
    }

    public void HelloWorldCompleted(int errCode, System.Object result, System.Object userObject)
    {
        // The result is cast to String only on success; on an error, only the code is logged.
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Debug.Log("HelloWorld result:" + (String)result);
        }
        else
        {
            Debug.Log("HelloWorld error:" + errCode);
        }
        // Each HelloWorldCompleted call adds one more GetOTPCompleted subscription, since += does
        // not replace earlier handlers.
        WebServices.Instance.GetOTPCompleted += new WebServices.networkCallback(GetOTPCompleted);
        WebServices.Instance.GetOTP(null);
    }

    public void GetOTPCompleted(int errCode, System.Object result, System.Object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Debug.Log("GetOTPCompleted result:" + (String)result);
        }
        else
        {
            Debug.Log("GetOTPCompleted error:" + errCode);
        }
    }
}
