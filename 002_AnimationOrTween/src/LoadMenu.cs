/*
 * Runs the login-to-game handoff. Start attaches static handlers to the game service's completion
 * events and starts a login, and a successful login sets loginFinish so that Update requests the
 * version. The static handlers report back only through static integer flags, which Update polls
 * each frame and clears once it acts on them. After the version arrives and the sound assets are
 * loaded, a click or key press requests the profile and stamina together, and only when both have
 * arrived is the social ID fetched. The shared Avatar singleton is then reset and scene "sc003"
 * loads, while a profile reply of "-2" leads to "sc001" and a failed login waits for input to
 * retry.
 */
using UnityEngine;

public class LoadMenu : MonoBehaviour
{
  /// <summary>
  /// Set by LoginCompleted and cleared by the next Update, so each successful login sends one
  /// version request.
  /// </summary>
  public bool loginFinish = false;

	int AppID = 32001;

  /// <summary>
  /// These flags are static because the static callbacks write them. Each is set to 1 by its
  /// callback on success and reset to 0 by Update once handled.
  /// </summary>
  static int iamflag_ClientCreatePlayer = 0;
  static int iamflag_ClientGetPlayerInfo = 0;
  static int iamflag_ClientGetAndUpdatePlayerPower = 0;
  /// <summary>
  /// While this is 1, Update sets CreateName and the 20000 overlay again every frame until input
  /// loads sc001.
  /// </summary>
  static int iamflag_goToCreateAvatar = 0;  
  static int iamflag_ClientGetPlayerFB    = 0;
  static int iamflag_ClientGetAppleVersion = 0;
  /// <summary>
  /// This per-instance flag is set by CBCreateAvatar and picks which branch of the final sc003
  /// transition runs.
  /// </summary>
  int iamflag_CreateAvatarCanEnterGame = 0;
  /// <summary>
  /// Set to 1 by a failed login. Update then calls TryLogin again on the next touch or key press
  /// while "UI_EnterName" is absent.
  /// </summary>
  int LoginErrorTryAgain = 0;

  void Awake() {
    // Keeps this component's GameObject across LoadLevel calls, so its flags and handlers outlive
    // the scene change.
    DontDestroyOnLoad(this);
  }

	// Use this for initialization
	void Start ()
	{
    TryLogin();
    WebServices.Instance.mGameService.CBCreatePlayerCompletedEX += new CBCreatePlayerCompletedEventHandlerEX(ClientCreatePlayer);
    WebServices.Instance.mGameService.CBGetPlayerInfoCompletedEX += new CBGetPlayerInfoCompletedEventHandlerEX(ClientGetPlayerInfo);
    WebServices.Instance.mGameService.CBGetAndUpdatePlayerPowerCompletedEX += new CBGetAndUpdatePlayerPowerCompletedEventHandlerEX(ClientGetAndUpdatePlayerPower);
    WebServices.Instance.mGameService.CBGetPlayerFBCompletedEX += new CBGetPlayerFBCompletedEventHandlerEX(ClientGetPlayerFB);
    WebServices.Instance.mGameService.CBGetAppleVersionCompletedEX += new CBGetAppleVersionCompletedEventHandlerEX(ClientGetAppleVersion);
	}
	
	public void TryLogin()
	{
		// Clearing the shared error flag drops an overlay left by a previous failure, such as the
		// 20000 set in LoginCompleted. The app ID comes from int.Parse, which throws if the
		// platform returns a non-numeric string.
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 0;
    //這個library 要在有muse的platform上才可以用 
    StartGame(Singleton<Avatar>.instance().strLCCode, int.Parse(muse.Muse.getAppId()));
	}

  public void StartGame(string LCCode, int appID)
  {
    // The handler of an earlier attempt is taken off first, so after a retry one login result
    // runs LoginCompleted once.
    WebServices.Instance.LoginCompleted -= new WebServices.networkCallback(LoginCompleted);
    WebServices.Instance.LoginCompleted += new WebServices.networkCallback(LoginCompleted);

    //最  後  參  數  用  來  識  別  是  哪  次  的  請  求
    WebServices.Instance.Login(LCCode, appID, 123456);
  }

  /// <summary>
  /// On success, the session key and OTP are copied into Avatar, and every later service request in
  /// this class sends them. The result parameter is not read.
  /// </summary>
  public void LoginCompleted(int errCode, object result, object userObject)
  {		
    if (errCode == WebServiceErrDefine.Err_Success)
    {
	    Singleton<Avatar>.instance().strSessionKey = WebServices.Instance.sessionKey;
	    Singleton<Avatar>.instance().strOTP = WebServices.Instance.OTP;

      // The version request is not sent from here; Update sends it on its next frame.
      loginFinish = true;
		}
		else
		{
      // Update watches this flag to start another login attempt.
      LoginErrorTryAgain = 1;
			// 連線錯誤處理
			Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
      Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
    }
  }

  public void LoginUpdatePlayerBasicInfo()
  {
		// Both requests are sent without waiting, so their replies can arrive in either order. For
		// that reason Update waits for both flags, and ClientGetPlayerInfo adjusts the refill time
		// when the stamina reply came first.
		WebServices.Instance.mGameService.CBGetPlayerInfoAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
    WebServices.Instance.mGameService.CBGetAndUpdatePlayerPowerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
  }

  public void CBCreateAvatar(string name)
  {
		// The name is sent with the stored session key and OTP.
		WebServices.Instance.mGameService.CBCreatePlayerCompletedEX += new CBCreatePlayerCompletedEventHandlerEX(ClientCreatePlayer);    
		WebServices.Instance.mGameService.CBCreatePlayerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, name, null);

    // This flag is set as soon as the request is sent, not when creation succeeds.
    iamflag_CreateAvatarCanEnterGame = 1;
  }

  static void ClientGetPlayerInfo(int errCode, object result, object userObject)
  {
    if (errCode == WebServiceErrDefine.Err_Success)
    {
      // The string "-2" means no player exists. In that case no fields are read and
      // iamflag_ClientGetPlayerInfo stays 0, so the social ID fetch never starts and Update routes
      // to sc001 instead.
      if (result.Equals("-2"))
      {
        iamflag_goToCreateAvatar = 1;
      }
      else
      {
        // Every key read below except the two checked with ContainsKey is required; a missing one
        // makes the Dictionary indexer throw KeyNotFoundException.
        System.Collections.Generic.Dictionary<string, object> JsonResult = MiniJSON.Json.Deserialize(result.ToString()) as System.Collections.Generic.Dictionary<string, object>;

        Singleton<Avatar>.instance().AccNum = System.Convert.ToInt32(JsonResult["AccNum"]);
		Singleton<Avatar>.instance().name = JsonResult["strPlayerName"].ToString();
		Singleton<Avatar>.instance().version = JsonResult["version"].ToString();
		Singleton<Avatar>.instance().money = System.Convert.ToInt32(JsonResult["intPlayerMoney"]);
		Singleton<Avatar>.instance().MONEY_WANT_NEW_SONGS = System.Convert.ToInt32(JsonResult["MONEY_WANT_NEW_SONGS"]);
		Singleton<Avatar>.instance().RANDOM_SONG_NEED_POWER = System.Convert.ToInt32(JsonResult["RANDOM_SONG_NEED_POWER"]);

		Singleton<Avatar>.instance().CloseUnKnownFriend = System.Convert.ToInt32(JsonResult["bitCloseUnKnownFriend"]);

		Singleton<Avatar>.instance().TodayInviteFBFriendsTimes = System.Convert.ToInt32(JsonResult["InviteTimes"]);

		Singleton<Avatar>.instance().INVITE_FB_TOGETPOWER = System.Convert.ToInt32(JsonResult["INVITE_FB_TOGETPOWER"]);

		// Special point:活動期間補體力的上限
		if (JsonResult.ContainsKey("POWER_LIMIT")) {
			// When this key is absent, Avatar keeps its previous POWER_LIMIT.
			Singleton<Avatar>.instance().POWER_LIMIT = System.Convert.ToInt32(JsonResult["POWER_LIMIT"]);
		}
		
		// Special point:活動期間補體力的時間
		if (JsonResult.ContainsKey("POWER_RECOVER_TIME_LIMIT")) {
			int period = System.Convert.ToInt32(JsonResult["POWER_RECOVER_TIME_LIMIT"]);
			// A stamina reply that came first took the earlier period for the refill time.
			if (iamflag_ClientGetAndUpdatePlayerPower == 1)
				Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.Convert.ToDateTime(Singleton<Avatar>.instance().RepairPowerOfHeartTime).AddSeconds(period - Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT).ToString();
			// The period is stored only after the shift, so the shift uses the old value. For
			// example, an old period of 600 and a new one of 900 move the refill time 300 s later.
			Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT = period;
		}
  		
        // This flag is set only after a profile is parsed, never for "-2" or an error.
        iamflag_ClientGetPlayerInfo = 1;
      }
    }    
  }

  static void ClientCreatePlayer(int errCode, object result, object userObject)
  {
    if (errCode == WebServiceErrDefine.Err_Success)
    {
      // Update then opens the tutorial and hides the loading and name-entry objects.
      iamflag_ClientCreatePlayer = 1;
    }
  }

  static void ClientGetAppleVersion(int errCode, object result, object userObject)
  {
    if (errCode == WebServiceErrDefine.Err_Success)
    {
      //音樂版Version為字串格式
      Singleton<Avatar>.instance().version = result.ToString();
      // The version stored here is later overwritten by the profile's "version" field, because the
      // profile is requested only after this flag is handled.
      iamflag_ClientGetAppleVersion = 1;
    }
  }

  static void ClientGetAndUpdatePlayerPower(int errCode, object result, object userObject)
  {
    if (errCode == WebServiceErrDefine.Err_Success)
    {
      //value[0] - player power //value[1] - 最後一次更新體力到現在的時間差(sec)
      System.Collections.Generic.List<object> JsonResult = MiniJSON.Json.Deserialize(result.ToString()) as System.Collections.Generic.List<object>;

      // The reply is a JSON array holding the power value and the seconds elapsed since the last
      // update.
      int PowerValue = System.Convert.ToInt32(JsonResult[0]);

      // A negative power leaves both stamina and refill time unchanged. The flag below is still
      // set, so the login flow goes on.
      if (PowerValue >= 0)
      {
        Singleton<Avatar>.instance().PowerOfHeart = System.Convert.ToInt32(JsonResult[0]);
        // Next refill time = now + recovery period - seconds already elapsed; for example, a
        // period of 600 with 120 elapsed gives now + 480 s. A profile reply that comes after this
        // moves it by its own recovery period.
        Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.DateTime.Now.AddSeconds(Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT - System.Convert.ToInt32(JsonResult[1])).ToString();
      }

      iamflag_ClientGetAndUpdatePlayerPower = 1;
    }
  }

  void LoadScene_sc001()
  {
    Application.LoadLevel("sc001");
  }

  void CheckOutAvatarIdentification()
  {
    // The account number is serialized to its digit string and compared with the stored "AccNum".
    // PlayerPrefs.GetString returns "" for a missing key, so the first run always counts as a
    // change.
    string current_AccNum = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().AccNum);
    if (current_AccNum != PlayerPrefs.GetString("AccNum"))
    {
      // Only "openurl" survives the wipe: it is read before DeleteAll and written back afterwards.
      // If it was never stored, the current intOpenUrl value is written.
      if (PlayerPrefs.HasKey("openurl"))
      {
        Singleton<Avatar>.instance().intOpenUrl = PlayerPrefs.GetInt("openurl");
      }
      PlayerPrefs.DeleteAll();
      PlayerPrefs.SetString("AccNum", current_AccNum);
      PlayerPrefs.Save();

      PlayerPrefs.SetInt("openurl", Singleton<Avatar>.instance().intOpenUrl);
      PlayerPrefs.Save();
    }
  }

  public void GetPlayerFB()
  {
    // Update calls this only after both the profile and stamina flags are set.
    WebServices.Instance.mGameService.CBGetPlayerFBAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
  }

  static void ClientGetPlayerFB(int errCode, object result, object userObject)
  {
    if (errCode == WebServiceErrDefine.Err_Success)
    {
      Singleton<Avatar>.instance().myFBID = result.ToString();
      iamflag_ClientGetPlayerFB = 1;
    }
  }

	// Update is called once per frame
	void Update ()
	{
    // The flag is cleared at once, so the version request goes out once per login.
    if (loginFinish == true)
    {
      loginFinish = false;
      WebServices.Instance.mGameService.CBGetAppleVersionAsyncEX(null);
    }

    // Nothing below runs until the sound assets are loaded; flags set earlier wait and are handled
    // afterwards.
    if (LoadSoundAsset.LoadSoundFalg == true)
    {
      if (iamflag_ClientGetAppleVersion == 1)
      {
        // A left click also shows the 10000 wait overlay, while any other key only sends the
        // requests. Clearing the version flag makes sure they are sent once.
        if (Input.GetMouseButtonDown(0))
        {
          // Play sound
          AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);

          Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
          Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;

          LoginUpdatePlayerBasicInfo();
          iamflag_ClientGetAppleVersion = 0;
        }
        else
        {
          if (Input.anyKeyDown)
          {
            // Play sound
            AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);

            LoginUpdatePlayerBasicInfo();
            iamflag_ClientGetAppleVersion = 0;
          }
        }
      }

      // The touch path also sets the 10000 overlay, but the key path does not. Neither path
      // retries while "UI_EnterName" is in the scene.
      if (LoginErrorTryAgain == 1)
      {
        if (Input.touchCount > 0)
        {
          if ((GameObject.Find("UI_EnterName") == null))
          {
            LoginErrorTryAgain = 0;
            // Play sound
            AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);

            TryLogin();
            Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
          }
        }
        else
        {
          if (Input.anyKeyDown && (GameObject.Find("UI_EnterName") == null))
          {
            LoginErrorTryAgain = 0;
            // Play sound
            AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);
            TryLogin();
          }
        }
      }

      // The overlay and CreateName are reapplied every frame while this waits for input.
      if (iamflag_goToCreateAvatar == 1)
      {
        Singleton<Avatar>.instance().CreateName = false;
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;

        if (Input.touchCount > 0)
        {
          if ((GameObject.Find("UI_EnterName") == null))
          {
            iamflag_goToCreateAvatar = 0;
            // Play sound
            AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);

            Application.LoadLevel("sc001");
          }
        }
        else
        {
          if (Input.anyKeyDown && (GameObject.Find("UI_EnterName") == null))
          {
            iamflag_goToCreateAvatar = 0;
            // Play sound
            AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);

            Application.LoadLevel("sc001");
          }
        }        
      }

      if (iamflag_ClientCreatePlayer == 1)
      {
        iamflag_ClientCreatePlayer = 0;

        GameObject.Find("Torturial").GetComponent<TorturialControl>().OpenTortuiral();

        // GameObject.Find only returns active objects, so this works once per creation flow, while
        // these objects are still active.
        GameObject.Find("UI_Loading").SetActive(false);
        GameObject.Find("UI_EnterName").SetActive(false);
      }

      // Both flags are cleared together, so the social ID is requested once for each pair of
      // replies.
      if ((iamflag_ClientGetPlayerInfo == 1) && (iamflag_ClientGetAndUpdatePlayerPower == 1))
      {
        iamflag_ClientGetPlayerInfo = 0;
        iamflag_ClientGetAndUpdatePlayerPower = 0;

		GetPlayerFB();
      }

      if (iamflag_ClientGetPlayerFB == 1)
      {
        // The session lists and indexes on Avatar are reset below so that data from an earlier
        // pass does not carry into sc003.
        iamflag_ClientGetPlayerFB = 0;

				// Initialize data
        Singleton<Avatar>.instance().iChooseASongButton = false;
        Singleton<Avatar>.instance().PlayerStageInfo_New.Clear();
        Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();
        Singleton<Avatar>.instance().MailBox_RandomFriendList.Clear();
        Singleton<Avatar>.instance().MailBox_PendingFriendList.Clear();
        Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Clear();
		Singleton<Avatar>.instance().MailBox_NonAPFriendList.Clear();
		Singleton<Avatar>.instance().MailBox_AskFriendsPowerList.Clear();
       	Singleton<Avatar>.instance().MyPendingFriends.Clear();
        Singleton<Avatar>.instance().MyRandomFriends.Clear();
		Singleton<Avatar>.instance().MyTmpFriends.Clear();
        Singleton<Avatar>.instance().SystemFriendAdviseList.Clear();
        Singleton<Avatar>.instance().AskFriendsPowerIndex = 0;
        Singleton<Avatar>.instance().FBFriendsButtonIndex = 0;
        Singleton<Avatar>.instance().SystemFriendsButtonIndex = 0;
        Singleton<Avatar>.instance().intCountReloginFBGetFriendsTime = 1;
        Singleton<Avatar>.instance().iChooseASongButton = false;
        Singleton<Avatar>.instance().SendDataList.Clear();
        Singleton<Avatar>.instance().MyReceivePowerFriendsList.Clear();
		Singleton<Avatar>.instance().NowStage = -1;		//reset NowStage

		Singleton<Avatar>.instance().HintScrollDownArrowFlag = 0;  //reset是否需要閃爍

        // Both branches check the stored account, destroy "LoadMenuScenes" and load sc003. Only
        // the branch for players who did not come through creation plays the sound and leaves the
        // 20000 overlay set.
        if (iamflag_CreateAvatarCanEnterGame == 1)
        {
          // The account check runs before LoadLevel, so another account's prefs are wiped before
          // the scene changes.
          CheckOutAvatarIdentification();

          GameObject obj_LoadMenuScenes = GameObject.Find("LoadMenuScenes");
          GameObject.Destroy(obj_LoadMenuScenes);

          Application.LoadLevel("sc003");          
        }
        else
        {
          // Play sound
          AudioController.AudioMgr.PlaySound("13_EndStar", false, 0.0f, 0);

          CheckOutAvatarIdentification();

          GameObject obj_LoadMenuScenes = GameObject.Find("LoadMenuScenes");
          GameObject.Destroy(obj_LoadMenuScenes);

          Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
          Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;

          Application.LoadLevel("sc003");
        }
			}
    }
	}
}
