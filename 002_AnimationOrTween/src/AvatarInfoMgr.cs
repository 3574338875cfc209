/*
 * Connects the game's web service to its Unity UI for one player and stays alive across scene
 * loads. Public CB methods send requests that carry the session key and OTP held on the Avatar
 * singleton. The static Client handlers registered in Awake parse each JSON reply with MiniJSON,
 * store the data on the Avatar singleton and usually raise a static int flag. Update polls those
 * flags every frame, lowers each one, and only then looks up scene objects to build, hide or
 * destroy buttons, switch scenes or show messages. Some Update branches wait for several flags at
 * once, and two friend lists are cached in PlayerPrefs under date stamps so they are fetched less
 * often.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary> 唯舞獨尊記錄「玩家」資料的Component</summary>
public class AvatarInfoMgr : MonoBehaviour
{
    void Start()
    {
        // GameObject.Find only returns active objects, so the loading panel must still be active
        // when Start runs. The reference is kept because once the panel is hidden it can no longer
        // be found by name, and CloseUIwaitong depends on this field.
        UI_GameLoading = GameObject.Find("UI_LoadingAndWaiting");
        UI_GameLoading.SetActive(false);
    }

    void OnDestroy()
    {
        // Releases the log reporter that Awake initialized, so the two calls bracket this object's
        // lifetime.
        AppLogReport.Release();
    }

    #region << Awake >>

    public int iamflag_mailboxobject = 0;

    void Awake()
    {
        // DontDestroyOnLoad keeps this component's GameObject alive through Application.LoadLevel.
        // Update uses LoadLevel to move between sc003 and sc004, and the flag polling has to keep
        // running across those scenes.
        DontDestroyOnLoad(this);
        // Initialized here and released in OnDestroy.
        AppLogReport.Initialize();
        //## <-- Callback ---------------------------------------------------------------------------
        WebServices.Instance.mGameService.CBUseMoneyRestoreAllPowerCompletedEX += ClientUseMoneyRestoreAllPower;
        // Each reply event is wired to a static handler with += and nothing here removes them. If
        // Awake ran on a second instance, every reply would reach its handler twice, so only one
        // instance of this component should exist.
        WebServices.Instance.mGameService.CBUpdatePlayerMoneyCompletedEX += ClientGetPlayerMoneyInfo;
        WebServices.Instance.mGameService.CBSelectStageRandom3SongsCompletedEX += ClientGetPreParingRandomPlayGameInfo;
        WebServices.Instance.mGameService.CBGetSectionDataCompletedEX += ClientGetSectionData;
        WebServices.Instance.mGameService.CBInviteFBFriendGetPowerCompletedEX += ClientInviteFBFriendGetPower;
        WebServices.Instance.mGameService.CBAddStageRandomMoreSongCompletedEX += ClientAddStageRandomMoreSong;
        WebServices.Instance.mGameService.CBWantNewSongsCompletedEX += ClientWantNewSongs;
        WebServices.Instance.mGameService.CBGiveFriendPowerCompletedEX += ClientGiveFriendPower;
        // The can-give-power list reply goes to ClientAskFriendsForPower, which feeds the mailbox
        // gate in Update.
        WebServices.Instance.mGameService.CBGetCanGivePowerFriendListCompletedEX += ClientAskFriendsForPower;
        WebServices.Instance.mGameService.CBReceiveFriendPowerCompletedEX += ClientReceiveFriendPower;
        WebServices.Instance.mGameService.CBSetCloseUnknownFriendFlagCompletedEX += ClientSetCloseUnknownFriendFlag;
        // Replies to adding a pending friend are handled by ClientInvitetFriend.
        WebServices.Instance.mGameService.CBAddPendingFriendCompletedEX += ClientInvitetFriend;
        // Final game data replies are handled by ClientSetSectionData, not by a handler named
        // after the request.
        WebServices.Instance.mGameService.CBSetFinalGameDataCompletedEX += ClientSetSectionData;
        WebServices.Instance.mGameService.CBGetReceivePowerFriendListCompletedEX += ClientGetReceivePowerFriendList;
        WebServices.Instance.mGameService.CBGetSendDataListCompletedEX += ClientGetSendDataList;
        WebServices.Instance.mGameService.CBAwardSendDataCompletedEX += ClientAwardSendData;
        WebServices.Instance.mGameService.CBGetPendingFriendListCompletedEX += ClientGetPendingFriendList;
        WebServices.Instance.mGameService.CBGetRandomFriendListCompletedEX += ClientGetRandomFriendList;
        WebServices.Instance.mGameService.CBGetNonAPFriendListCompletedEX += ClientGetNonAPFriendList;
        WebServices.Instance.mGameService.CBPreparePlaySectionCompletedEX += ClientPreparePlaySection;
        // The replay endpoint has its own handler, but that handler raises the same flag as the
        // first preparation.
        WebServices.Instance.mGameService.CBPreparePlaySectionAgainCompletedEX += ClientPreparePlaySectionAgain;
        WebServices.Instance.mGameService.CBGetStageFriendBillBoardListCompletedEX += ClientGetStageFriendBillBoardList;
        WebServices.Instance.mGameService.CBAuditFriendCompletedEX += ClientAuditFriend;
        // Replies to deleting a game friend pair are handled by ClientDeleteSystemFriend.
        WebServices.Instance.mGameService.CBDeleteGameFriendPairCompletedEX += ClientDeleteSystemFriend;
        // Registers an award listener whose callback asks the server for the player's current
        // money total.
        muse.Muse.setOnGetAwardListener(OnGetAwardCallback);
    }
    #endregion

    #region OnGetAwardCallback
    /// <summary>
    /// Only sends the money-refresh request. The reply reaches ClientGetPlayerMoneyInfo, which
    /// stores the total, and Update then writes it into Label_Money.
    /// </summary>
    private void OnGetAwardCallback()
    {
        WebServices.Instance.mGameService.CBUpdatePlayerMoneyAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientGetPlayerMoneyInfo [static : 獲取玩家的MONEY數]
    /// <summary>
    /// Set to 1 by the handler and cleared by Update, which then refreshes the money label. It is
    /// static because the handler that sets it is static.
    /// </summary>
    static int iamflag_ClientGetPlayerMoneyInfo = 0;
    /// <summary>
    /// The result text is JSON, and its intPlayerMoney value becomes Avatar.money. Unlike most
    /// handlers, this one checks no result code inside the JSON. Any errCode other than success
    /// leaves both money and the flag untouched.
    /// </summary>
    static void ClientGetPlayerMoneyInfo(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            Singleton<Avatar>.instance().money = System.Convert.ToInt32(jsonObject["intPlayerMoney"]);
            iamflag_ClientGetPlayerMoneyInfo = 1;
        }
    }
    #endregion

    #region CBUseMoneyRestoreAllPower
    /// <summary>
    /// Asks the server to spend money to refill power. The session key and OTP must already be on
    /// the Avatar singleton.
    /// </summary>
    public void CBUseMoneyRestoreAllPower()
    {
        WebServices.Instance.mGameService.CBUseMoneyRestoreAllPowerAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientUseMoneyRestoreAllPower [static : 用MONEY補滿體力]
    static int iamflag_ClientUseMoneyRestoreAllPower = 0;
    /// <summary>
    /// The change is applied only when the JSON result is "0". Money is read from the reply, but
    /// power is set locally to POWER_LIMIT instead of being read from the reply. The flag is raised
    /// only in that case, so a refused purchase produces no message from Update.
    /// </summary>
    static void ClientUseMoneyRestoreAllPower(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                Singleton<Avatar>.instance().money = System.Convert.ToInt32(jsonObject["intPlayerMoney"]);
                Singleton<Avatar>.instance().PowerOfHeart = Singleton<Avatar>.instance().POWER_LIMIT;
                iamflag_ClientUseMoneyRestoreAllPower = 1;
            }
        }
    }
    #endregion

    #region CBGetPreParingRandomPlayGameInfo
    /// <summary>
    /// Requests the random three-song stage selection. Update also calls this after returning to
    /// the menu, to refill PlayerStageInfo_New, which ClientSetSectionData empties.
    /// </summary>
    public void CBGetPreParingRandomPlayGameInfo()
    {
        WebServices.Instance.mGameService.CBSelectStageRandom3SongsAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientGetPreParingRandomPlayGameInfo [static : 不叫遊戲的關卡車，且已是逛過的關卡車，重新取得並回傳消息]
    static int iamflag_ClientGetPreParingRandomPlayGameInfo = 0;
    /// <summary>
    /// JsonRandomSongData is a JSON string nested inside the reply. It is deserialized a second
    /// time into a list of song dictionaries, and that list replaces PlayerStageInfo_New.
    /// </summary>
    static void ClientGetPreParingRandomPlayGameInfo(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> SongsList = MiniJSON.Json.Deserialize(jsonObject["JsonRandomSongData"].ToString()) as List<object>;
                foreach (object Song in SongsList)
                    r.Add((Song as Dictionary<string, object>));
                Singleton<Avatar>.instance().PlayerStageInfo_New = r;
                // More than three songs turns on the scroll-down arrow. Four songs set
                // OpenScrollDownArrowFlag to 1, while three or fewer leave it as it was.
                if (Singleton<Avatar>.instance().PlayerStageInfo_New.Count > 3)
                {
                    Singleton<Avatar>.instance().OpenScrollDownArrowFlag = 1;
                }
            }
            // The flag is raised for any successful call, even when result is not "0" and the old
            // list is kept, so Update still rebuilds the buttons.
            iamflag_ClientGetPreParingRandomPlayGameInfo = 1;
        }
    }
    #endregion

    #region CBGetSectionData
    /// <summary>
    /// Requests the player's per-stage records. The reply goes to ClientGetSectionData.
    /// </summary>
    public void CBGetSectionData()
    {
        WebServices.Instance.mGameService.CBGetSectionDataAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientGetSectionData [取得玩家各關卡的資料]
    static int iamflag_ClientGetSectionData = 0;
    /// <summary>
    /// SectionData is a JSON string of rows: section, stage, played, won (the stage is open) and
    /// stars. They replace PlayerStageInfo.
    /// </summary>
    static void ClientGetSectionData(Int32 errCode, object result, object userObject)
    {
        // SectionData is a JSON array of arrays and is parsed in two steps. Each inner value goes
        // through Convert.ToInt32, so a row such as [1,2,1,1,3] becomes a List<int> holding those
        // five ints, and a non-numeric value would throw.
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            List<List<int>> r = new List<List<int>>();
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> StageList = MiniJSON.Json.Deserialize(jsonObject["SectionData"].ToString()) as List<object>;
                foreach (object Stage in StageList)
                {
                    List<int> Row = new List<int>();
                    foreach (object Item in (Stage as List<object>))
                        Row.Add(System.Convert.ToInt32(Item));
                    r.Add(Row);
                }
                // The whole table is replaced, not merged, and only when result is "0". The flag
                // below is raised either way.
                Singleton<Avatar>.instance().PlayerStageInfo = r;
            }
            iamflag_ClientGetSectionData = 1;
        }
    }
    #endregion

    #region CBInviteFBFriendGetPower
    /// <summary>
    /// Sends the invited Facebook friend IDs already stored in strInviteFBFriendsID. The reply can
    /// change power and the refill time.
    /// </summary>
    public void CBInviteFBFriendGetPower()
    {
        WebServices.Instance.mGameService.CBInviteFBFriendGetPowerAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            Singleton<Avatar>.instance().strInviteFBFriendsID,
            null);
    }
    #endregion

    #region ClientInviteFBFriendGetPower [static : ]
    static int iamflag_ClientInviteFBFriendGetPower = 0;
    static void ClientInviteFBFriendGetPower(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;

            if (jsonObject["result"].ToString() == "0")
            {
                Singleton<Avatar>.instance().PowerOfHeart = System.Convert.ToInt32(jsonObject["PlayerPower"]);
                // The refill time is now plus POWER_RECOVER_TIME_LIMIT minus NextPowerTime, in
                // seconds, and is stored as a string. With a limit of 300 and a reply of 120, the
                // time is set 180 seconds from now.
                Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.DateTime.Now.AddSeconds(Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT - System.Convert.ToInt32(jsonObject["NextPowerTime"])).ToString();
            }
            // This check runs whatever the result code was, against the power value held at that
            // moment. At or above POWER_LIMIT it sets error flag 9 with a message saying power is
            // full.
            if (Singleton<Avatar>.instance().PowerOfHeart >= Singleton<Avatar>.instance().POWER_LIMIT)
            {
                Singleton<ErrorFlagSingleton>.instance().errorMessage = "體力值已達上限!";
                Singleton<ErrorFlagSingleton>.instance().errorFlag = 9;
            }
            iamflag_ClientInviteFBFriendGetPower = 1;
        }
    }
    #endregion

    #region CBAddStageRandomMoreSong
    /// <summary>
    /// Asks for more songs for the random stage list. The reply updates power as well as the songs.
    /// </summary>
    public void CBAddStageRandomMoreSong()
    {
        WebServices.Instance.mGameService.CBAddStageRandomMoreSongAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientAddStageRandomMoreSong [static : 不叫遊戲的關卡車，再要求增加Songs，之後回傳消息並附歌曲車內容]
    static int iamflag_ClientAddStageRandomMoreSong = 0;
    static void ClientAddStageRandomMoreSong(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                // power is a JSON string holding a two-element array. Element 0 is the new power
                // value. Element 1 is subtracted from POWER_RECOVER_TIME_LIMIT to get the number
                // of seconds until the refill time.
                List<object> MyPower = MiniJSON.Json.Deserialize(jsonObject["power"].ToString()) as List<object>;
                Singleton<Avatar>.instance().PowerOfHeart = System.Convert.ToInt32(MyPower[0]);
                Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.DateTime.Now.AddSeconds((Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT - System.Convert.ToInt32(MyPower[1]))).ToString();
                List<object> SongsList = MiniJSON.Json.Deserialize(jsonObject["JsonRandomSongData"].ToString()) as List<object>;
                // Each song is appended to both PlayerStageInfo_New and
                // PlayerStageInfo_NewAddSongs. Neither list is cleared first, so repeated calls
                // keep growing both.
                foreach (object Song in SongsList)
                {
                    Singleton<Avatar>.instance().PlayerStageInfo_New.Add(Song as Dictionary<string, object>);
                    Singleton<Avatar>.instance().PlayerStageInfo_NewAddSongs.Add(Song as Dictionary<string, object>);
                }
                // Both scroll-arrow flags are set for any added batch, even an empty one.
                Singleton<Avatar>.instance().HintScrollDownArrowFlag = 1;
                Singleton<Avatar>.instance().OpenScrollDownArrowFlag = 1;
            }
            iamflag_ClientAddStageRandomMoreSong = 1;
        }
    }
    #endregion

    #region CBWantNewSongs
    /// <summary>
    /// Holds the number of random songs from before a swap. It is -1 until CBWantNewSongs first
    /// runs.
    /// </summary>
    int PlayerStageInfo_New_Tmp = -1;
    public void CBWantNewSongs()
    {
        // The count is captured before the request because ClientWantNewSongs replaces
        // PlayerStageInfo_New. Update needs the old count to destroy Button_RandomSong_0 up to the
        // old count minus one; with five old songs it removes indices 0 to 4.
        PlayerStageInfo_New_Tmp = Singleton<Avatar>.instance().PlayerStageInfo_New.Count;
        WebServices.Instance.mGameService.CBWantNewSongsAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientWantNewSongs [static : 不叫遊戲的關卡車，要求更換Songs，之後回傳消息並附歌曲車內容]
    static int iamflag_ClientWantNewSongs = 0;
    /// <summary>
    /// Swapping songs costs money, so money is read from the reply, and the new list replaces the
    /// old one outright. The flag is raised only when result is "0".
    /// </summary>
    static void ClientWantNewSongs(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                Singleton<Avatar>.instance().money = System.Convert.ToInt32(jsonObject["money"]);
                List<object> SongsList = MiniJSON.Json.Deserialize(jsonObject["JsonRandomSongData"].ToString()) as List<object>;
                foreach (object Song in SongsList)
                    r.Add((Song as Dictionary<string, object>));
                Singleton<Avatar>.instance().PlayerStageInfo_New = r;
                iamflag_ClientWantNewSongs = 1;
            }
        }
    }
    #endregion

    #region CBSetFinalGameData [送出玩家本次遊戲結果]
    public void CBSetFinalGameData()
    {
        // Score is serialized back to a JSON string and StarLevel is sent as text. NowSection must
        // fit a byte (0 to 255) and NowStage an Int16, or Convert throws OverflowException before
        // any request is sent.
        string sScore = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().AvatarStageInfo["Score"]);
        WebServices.Instance.mGameService.CBSetFinalGameDataAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            System.Convert.ToByte(Singleton<Avatar>.instance().NowSection),
            System.Convert.ToInt16(Singleton<Avatar>.instance().NowStage),
            Singleton<Avatar>.instance().AvatarStageInfo["StarLevel"].ToString(),
            sScore,
            null);
    }
    #endregion

    #region ClientSetSectionData
    static int iamflag_ClientSetSectionData = 0;
    /// <summary>
    /// The raw reply text is stored as NewRecord without parsing, and the random song list is
    /// emptied. Update then reads iamflag_ReturnToMenu to decide whether to go back to the menu.
    /// </summary>
    static void ClientSetSectionData(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            print("@@@@ result : " + result);
            Singleton<Avatar>.instance().NewRecord = result.ToString();
            Singleton<Avatar>.instance().PlayerStageInfo_New.Clear();
            iamflag_ClientSetSectionData = 1;
        }
    }
    #endregion

    #region ClientPreparePlaySection [即將開始遊戲, 由Server端回傳體力資訊]
    static int iamflag_ClientPreparePlaySection = 0;
    /// <summary>
    /// Handles the reply to CBSendPreParingPlayGameInfo and reads power and refill time the same
    /// way as ClientAddStageRandomMoreSong. The flag is raised for any successful call, so Update
    /// loads the play scene whatever the result code was.
    /// </summary>
    static void ClientPreparePlaySection(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> MyPower = MiniJSON.Json.Deserialize(jsonObject["power"].ToString()) as List<object>;
                Singleton<Avatar>.instance().PowerOfHeart = System.Convert.ToInt32(MyPower[0]);
                Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.DateTime.Now.AddSeconds((Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT - System.Convert.ToInt32(MyPower[1]))).ToString();
            }
            iamflag_ClientPreparePlaySection = 1;
        }
    }
    #endregion

    #region ClientGetSendDataList [向客戶端發送所有郵件表頭內容]
    static int iamflag_ClientGetSendDataList = 0;
    static void ClientGetSendDataList(Int32 errCode, object result, object userObject)
    {
        // The list is built before errCode is checked so the "444" branch can store it empty. Any
        // other result code leaves MailBox_SendDataList as it was, but the flag is still raised so
        // the mailbox gate in Update can open.
        List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> FriendsList = MiniJSON.Json.Deserialize(jsonObject["SendDataList"].ToString()) as List<object>;
                foreach (object Friends in FriendsList)
                {
                    r.Add((Friends as Dictionary<string, object>));
                }
                Singleton<Avatar>.instance().MailBox_SendDataList = r;
            }
            else if (jsonObject["result"].ToString() == "444")
            {
                Singleton<Avatar>.instance().MailBox_SendDataList = r;
            }
            iamflag_ClientGetSendDataList = 1;
        }
    }
    #endregion

    #region CBGetStageFriendBillBoardList
    public void CBGetStageFriendBillBoardList()
    {
        // Asks for friends' rankings on the current section and stage, with the same byte and
        // Int16 conversions as CBSetFinalGameData.
        WebServices.Instance.mGameService.CBGetStageFriendBillBoardListAsyncEX(
        Singleton<Avatar>.instance().strSessionKey,
        Singleton<Avatar>.instance().strOTP,
        System.Convert.ToByte(Singleton<Avatar>.instance().NowSection),
        System.Convert.ToInt16(Singleton<Avatar>.instance().NowStage),
        null);
    }
    #endregion

    #region ClientGetStageFriendBillBoardList [取得好友名次。]
    static int iamflag_ClientGetStageFriendBillBoardList = 0;
    /// <summary>
    /// The reply holds six parallel JSON arrays, and entry i of each is merged into one dictionary.
    /// The ID array sets the count: IDs [5,8] with scores [100,90] build two dictionaries. Any
    /// shorter array would throw ArgumentOutOfRangeException.
    /// </summary>
    static void ClientGetStageFriendBillBoardList(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<Dictionary<string, object>> rankingList = new List<Dictionary<string, object>>();
                //FBID、玩家名稱、積點紀錄
                List<object> List_ID = MiniJSON.Json.Deserialize(jsonObject["ID"].ToString()) as List<object>;
                List<object> List_Score = MiniJSON.Json.Deserialize(jsonObject["Score"].ToString()) as List<object>;
                List<object> List_Name = MiniJSON.Json.Deserialize(jsonObject["Name"].ToString()) as List<object>;
                List<object> List_FBID = MiniJSON.Json.Deserialize(jsonObject["FBID"].ToString()) as List<object>;
                List<object> List_Rank = MiniJSON.Json.Deserialize(jsonObject["Rank"].ToString()) as List<object>;
                List<object> List_CanGivePower = MiniJSON.Json.Deserialize(jsonObject["CanGivePower"].ToString()) as List<object>;
                for (int i = 0; i < List_ID.Count; i++)
                {
                    Dictionary<string, object> r = new Dictionary<string, object>();
                    r.Add("ID", List_ID[i]);
                    r.Add("Score", List_Score[i]);
                    r.Add("Name", List_Name[i]);
                    r.Add("FBID", List_FBID[i]);
                    r.Add("Rank", List_Rank[i]);
                    r.Add("CanGivePower", List_CanGivePower[i]);
                    rankingList.Add(r);
                }
                // Replaces the previous ranking list. On a non-"0" result the old list stays, and
                // Update still rebuilds the ranking buttons.
                Singleton<Avatar>.instance().ThisStageFriendsRankList = rankingList;
            }
            iamflag_ClientGetStageFriendBillBoardList = 1;
        }
    }
    #endregion

    #region CBGetMyTmpFriends [GET MyTmpFriends回來consoler畫面就有]
    /// <summary>
    /// Starts the three friend lists that Update waits for together. The non-AP and pending lists
    /// are always requested. The random list is fetched at most once per calendar day and is
    /// otherwise read from PlayerPrefs.
    /// </summary>
    public void CBGetMyTmpFriends()
    {
        WebServices.Instance.mGameService.CBGetNonAPFriendListAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);

        WebServices.Instance.mGameService.CBGetPendingFriendListAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);

        // The stamp is a yyMMdd string compared as an int, so a later day gives a larger number,
        // and an empty stamp means the list was never fetched. A stored stamp that is not numeric
        // would make int.Parse throw.
        if (PlayerPrefs.GetString("GetTmpFDsData_Time") == string.Empty || int.Parse(System.DateTime.Now.ToString("yyMMdd")) > int.Parse(PlayerPrefs.GetString("GetTmpFDsData_Time")))
        {
            // The stamp is saved before the reply arrives. A failed fetch therefore still counts
            // for the day, and later calls on that day use the cache.
            PlayerPrefs.SetString("GetTmpFDsData_Time", System.DateTime.Now.ToString("yyMMdd"));
            PlayerPrefs.Save();
            WebServices.Instance.mGameService.CBGetRandomFriendListAsyncEX(
                Singleton<Avatar>.instance().strSessionKey,
                Singleton<Avatar>.instance().strOTP,
                null);
        }
        else
        {
            // Cache path: reloads the list saved by WriteTodayFirstTimeGetRandomFDList or
            // DeleteMakePairFreiendBtn. An empty cache gives an empty list.
            List<Dictionary<string, object>> MyTmpSysFriendList = new List<Dictionary<string, object>>();
            if (PlayerPrefs.GetString("GetTmpFDsData") != string.Empty)
            {
                string jsonString = PlayerPrefs.GetString("GetTmpFDsData");

                List<object> MyTmpFriends = MiniJSON.Json.Deserialize(jsonString) as List<object>;
                foreach (object TmpFriends in MyTmpFriends)
                {
                    MyTmpSysFriendList.Add((TmpFriends as Dictionary<string, object>));

                }
            }

            Singleton<Avatar>.instance().MailBox_RandomFriendList = MyTmpSysFriendList;
            // Raising the random-list flag here stands in for a server reply. Update's three-way
            // gate then opens as soon as the other two replies arrive.
            iamflag_ClientGetRandomFriendList = 1;
        }

    }
    #endregion

    #region ClientGetNonAPFriendList [向客戶端發送非配對好友列表]
    static int iamflag_ClientGetNonAPFriendList = 0;
    /// <summary>
    /// Every result code stores a list and then raises the flag. The list is filled only when
    /// result is "0" and is empty otherwise. The pending and random list handlers follow the same
    /// pattern.
    /// </summary>
    static void ClientGetNonAPFriendList(Int32 errCode, object result, object userObject)
    {
        List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> FriendsList = MiniJSON.Json.Deserialize(jsonObject["NonAPFriendList"].ToString()) as List<object>;
                foreach (object Friends in FriendsList)
                {
                    r.Add((Friends as Dictionary<string, object>));
                }
                Singleton<Avatar>.instance().MailBox_NonAPFriendList = r;
            }
            else if (jsonObject["result"].ToString() == "444")
            {
                Singleton<Avatar>.instance().MailBox_NonAPFriendList = r;
            }
            else
            {
                Singleton<Avatar>.instance().MailBox_NonAPFriendList = r;
            }
            iamflag_ClientGetNonAPFriendList = 1;
        }
    }
    #endregion

    #region ClientGetPendingFriendList [向客戶端發送被配對好友列表]
    static int iamflag_ClientGetPendingFriendList = 0;
    /// <summary>
    /// Reads FriendsList from the reply into MailBox_PendingFriendList, which is left empty on any
    /// result other than "0".
    /// </summary>
    static void ClientGetPendingFriendList(Int32 errCode, object result, object userObject)
    {
        List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> FriendsList = MiniJSON.Json.Deserialize(jsonObject["FriendsList"].ToString()) as List<object>;
                foreach (object Friends in FriendsList)
                {
                    r.Add((Friends as Dictionary<string, object>));
                }
                Singleton<Avatar>.instance().MailBox_PendingFriendList = r;
            }
            else if (jsonObject["result"].ToString() == "444")
            {
                Singleton<Avatar>.instance().MailBox_PendingFriendList = r;
            }
            else
            {
                Singleton<Avatar>.instance().MailBox_PendingFriendList = r;
            }
            iamflag_ClientGetPendingFriendList = 1;
        }
    }
    #endregion

    #region ClientGetRandomFriendList [向客戶端發送中介好友列表]
    static int iamflag_ClientGetRandomFriendList = 0;
    /// <summary>
    /// A fresh list also raises iamflag_isTodayFirstTimeGetRandomFDList, so Update writes it to the
    /// GetTmpFDsData cache. The empty lists stored for other result codes are not cached.
    /// </summary>
    static void ClientGetRandomFriendList(Int32 errCode, object result, object userObject)
    {
        List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> FriendsList = MiniJSON.Json.Deserialize(jsonObject["RandomFriendsList"].ToString()) as List<object>;
                foreach (object Friends in FriendsList)
                {
                    r.Add((Friends as Dictionary<string, object>));
                }
                Singleton<Avatar>.instance().MailBox_RandomFriendList = r;
                iamflag_isTodayFirstTimeGetRandomFDList = 1;
            }
            else if (jsonObject["result"].ToString() == "444")
            {
                Singleton<Avatar>.instance().MailBox_RandomFriendList = r;
            }
            else
            {
                Singleton<Avatar>.instance().MailBox_RandomFriendList = r;
            }
            iamflag_ClientGetRandomFriendList = 1;
        }
    }
    #endregion

    #region CBAwardSendData
    /// <summary>
    /// Claims the mail item at indexSendData, sending its id, ItemNo and ItemAmount as ints.
    /// indexSendData must be a valid index and stay unchanged until the reply, because
    /// DeleteSendDataBtn reads the same entry afterwards.
    /// </summary>
    public void CBAwardSendData()
    {
        WebServices.Instance.mGameService.CBAwardSendDataAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            System.Convert.ToInt32(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["id"]),
            System.Convert.ToInt32(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["ItemNo"]),
            System.Convert.ToInt32(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["ItemAmount"]),
            null);
    }
    #endregion

    #region ClientAwardSendData
    static int iamflag_ClientAwardSendData = 0;
    /// <summary>
    /// On result "0", power and refill time are read from the reply as in
    /// ClientInviteFBFriendGetPower. The flag then makes Update remove the claimed mail button.
    /// </summary>
    static void ClientAwardSendData(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                Singleton<Avatar>.instance().PowerOfHeart = System.Convert.ToInt32(jsonObject["PlayerPower"]);
                Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.DateTime.Now.AddSeconds(Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT - System.Convert.ToInt32(jsonObject["NextPowerTime"])).ToString();
                iamflag_ClientAwardSendData = 1;
            }
        }
    }
    #endregion

    #region CBGetReceivePowerFriendList
    /// <summary>
    /// Requests the mail items and the friends waiting to receive power. These are two of the three
    /// replies the mailbox gate in Update needs; the third is the ask-power list or its cache flag.
    /// </summary>
    public void CBGetReceivePowerFriendList()
    {
        WebServices.Instance.mGameService.CBGetSendDataListAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);

        WebServices.Instance.mGameService.CBGetReceivePowerFriendListAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);
    }
    #endregion

    #region ClientGetReceivePowerFriendList [向客戶端發送等待接受體力的好友列表]
    static int iamflag_ClientGetReceivePowerFriendList = 0;
    /// <summary>
    /// Follows the same pattern as ClientGetSendDataList: "0" fills MailBox_ReceiveFriendPowerList,
    /// "444" empties it, and any other code keeps the old list.
    /// </summary>
    static void ClientGetReceivePowerFriendList(Int32 errCode, object result, object userObject)
    {
        List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> FriendsList = MiniJSON.Json.Deserialize(jsonObject["ReceivePowerList"].ToString()) as List<object>;
                foreach (object Friends in FriendsList)
                {
                    r.Add((Friends as Dictionary<string, object>));
                }
                Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList = r;
            }
            else if (jsonObject["result"].ToString() == "444")
            {
                Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList = r;
            }
            iamflag_ClientGetReceivePowerFriendList = 1;
        }
    }
    #endregion

    #region CBNoAcceptInviteted [設定是否拒絕陌生好友邀請]
    /// <summary>
    /// Convert.ToBoolean maps 0 to false and any other int to true, so ischeck values of 1 and 2
    /// both turn the flag on.
    /// </summary>
    public void CBNoAcceptInviteted(int ischeck)
    {
        WebServices.Instance.mGameService.CBSetCloseUnknownFriendFlagAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            System.Convert.ToBoolean(ischeck),
            null);
    }
    #endregion

    #region ClientSetCloseUnknownFriendFlag
    static int iamflag_ClientSetCloseUnknownFriendFlag = 0;
    /// <summary>
    /// Raises the flag for any successful call, and Update only lowers it again.
    /// </summary>
    static void ClientSetCloseUnknownFriendFlag(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            if (System.Convert.ToInt32(result) == 0)
            {
            }
            iamflag_ClientSetCloseUnknownFriendFlag = 1;
        }
    }
    #endregion

    #region CBSendRankFriendPower
    /// <summary>
    /// Holds the friend ID of a power gift sent from the ranking list. ClientGiveFriendPower uses a
    /// non-empty value here to recognise that kind of send, and Update builds button names from it.
    /// </summary>
    static string iamflag_ClientSendRankFriendPower_DeleteNum = string.Empty;
    static int iamflag_ClientSendRankFriendPower = 0;
    /// <summary>
    /// Gives power to strActiveWithFriendID from the stage ranking list; the ID must parse as an
    /// int. The ranking button changes only after the reply arrives.
    /// </summary>
    public void CBSendRankFriendPower()
    {
        iamflag_ClientSendRankFriendPower_DeleteNum = Singleton<Avatar>.instance().strActiveWithFriendID;
        WebServices.Instance.mGameService.CBGiveFriendPowerAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            null);

        // A Facebook ID of "0" skips the push. Otherwise, an invalid Android Facebook session is
        // reset with logout and then login, and a Chinese message saying a friend gave one point
        // of power is pushed to that ID with parameter "2".
        if (Singleton<Avatar>.instance().SendPowerToThisFBID != "0")
        {
            string message = "您的好友在唯舞獨尊9Tap贈送一點體力給您!";
            string param = "2";

            //Android
            if (!FacebookAndroid.isSessionValid())
            {
                FacebookAndroid.logout();
                FacebookAndroid.login();
            }

            FBCallMe.PushToFBID(Singleton<Avatar>.instance().SendPowerToThisFBID, message, param);
        }
    }
    #endregion

    #region CBSendFriendPower
    static string iamflag_ClientSendFriendPower_DeleteNum = string.Empty;
    static int iamflag_ClientSendFriendPower = 0;
    /// <summary>
    /// Uses the same give-power request as CBSendRankFriendPower, but removes the friend's mailbox
    /// button right away through DeleteSendFreiendPowerBtn instead of waiting for the reply. That
    /// helper reads and then clears iamflag_ClientSendFriendPower_DeleteNum, so the ID must be
    /// stored first.
    /// </summary>
    public void CBSendFriendPower()
    {
        iamflag_ClientSendFriendPower_DeleteNum = Singleton<Avatar>.instance().strActiveWithFriendID;
        WebServices.Instance.mGameService.CBGiveFriendPowerAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            null);
        DeleteSendFreiendPowerBtn();
        if (Singleton<Avatar>.instance().SendPowerToThisFBID != "0")
        {
            string message = "您的好友在唯舞獨尊9Tap贈送一點體力給您!";
            string param = "2";

            //Android
            if (!FacebookAndroid.isSessionValid())
            {
                FacebookAndroid.logout();
                FacebookAndroid.login();
            }
            FBCallMe.PushToFBID(Singleton<Avatar>.instance().SendPowerToThisFBID, message, param);
        }
    }
    #endregion

    #region CBAskFriendPower
    static string iamflag_ClientAskFriendPower_DeleteNum = string.Empty;
    public void CBAskFriendPower()
    {
        // Stores the button index intActiveWithFriendIndex, not the friend ID. Update finds the
        // ask-power buttons by this index and uses it to locate the entry in
        // MailBox_AskFriendsPowerList.
        iamflag_ClientAskFriendPower_DeleteNum = Singleton<Avatar>.instance().intActiveWithFriendIndex.ToString();
        WebServices.Instance.mGameService.CBGiveFriendPowerAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            null);

        if (Singleton<Avatar>.instance().SendPowerToThisFBID != "0")
        {
            string message = "您的好友在唯舞獨尊9Tap贈送一點體力給您!";
            string param = "2";

            //Android
            if (!FacebookAndroid.isSessionValid())
            {
                FacebookAndroid.logout();
                FacebookAndroid.login();
            }

            FBCallMe.PushToFBID(Singleton<Avatar>.instance().SendPowerToThisFBID, message, param);
        }
    }
    #endregion

    #region ClientGiveFriendPower
    static int iamflag_ClientGiveFriendPower = 0;
    /// <summary>
    /// One reply event serves three senders, so the handler checks which stored value is non-empty.
    /// A stored ask-power index raises iamflag_ClientGiveFriendPower and a stored ranking ID raises
    /// iamflag_ClientSendRankFriendPower; if both are set, both flags are raised. The result code
    /// is not inspected.
    /// </summary>
    static void ClientGiveFriendPower(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            if (iamflag_ClientAskFriendPower_DeleteNum != string.Empty)
            {
                iamflag_ClientGiveFriendPower = 1;
            }
            if (iamflag_ClientSendRankFriendPower_DeleteNum != string.Empty)
            {
                iamflag_ClientSendRankFriendPower = 1;
            }
        }
    }
    #endregion

    #region CBReceiveFriendPower
    static string iamflag_ClientReceiveFriendPower_DeleteNum = string.Empty;
    public void CBReceiveFriendPower()
    {
        // The ID is kept so Update can find Button_FriendList_ plus that ID once the reply comes.
        iamflag_ClientReceiveFriendPower_DeleteNum = Singleton<Avatar>.instance().strActiveWithFriendID;
        WebServices.Instance.mGameService.CBReceiveFriendPowerAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            null);
    }
    #endregion

    #region ClientReceiveFriendPower
    static int iamflag_ClientReceiveFriendPower = 0;
    /// <summary>
    /// Here result is a plain number, not JSON. A value of 0 adds one power locally instead of
    /// reading a total from the server. The flag is raised for any successful call, so Update swaps
    /// the button even when result is not 0.
    /// </summary>
    static void ClientReceiveFriendPower(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            if (System.Convert.ToInt32(result) == 0)
            {
                Singleton<Avatar>.instance().PowerOfHeart += 1;
            }
            iamflag_ClientReceiveFriendPower = 1;
        }
    }
    #endregion

    //InvitetFriend ===========================================
    #region CBInvitetFriend
    static string iamflag_ClientInvitetFriend_DeleteNum = string.Empty;
    /// <summary>
    /// Sends a pairing request and, like CBSendFriendPower, removes the suggested friend's button
    /// at once. DeleteMakePairFreiendBtn clears the stored ID, so by the time ClientInvitetFriend
    /// runs the ID is empty again.
    /// </summary>
    public void CBInvitetFriend()
    {
        iamflag_ClientInvitetFriend_DeleteNum = Singleton<Avatar>.instance().strActiveWithFriendID;
        WebServices.Instance.mGameService.CBAddPendingFriendAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            null);
        DeleteMakePairFreiendBtn();
    }
    #endregion

    #region ClientInvitetFriend
    static int iamflag_ClientInvitetFriend = 0;
    /// <summary>
    /// Only raises the flag, which Update lowers without further work.
    /// </summary>
    static void ClientInvitetFriend(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            if (System.Convert.ToInt32(result) == 0)
            {
            }
            iamflag_ClientInvitetFriend = 1;
        }

    }
    #endregion

    #region CBCheckOutMail
    /// <summary>
    /// Raised when the ask-power list comes from the PlayerPrefs cache instead of a server reply.
    /// It opens the second of Update's two mailbox branches.
    /// </summary>
    static int iamflag_ClientAskFriendsForPower_Cache = 0;
    /// <summary>
    /// Always asks for mail items and receive-power friends. The can-give-power list is fetched at
    /// most once per clock hour and is otherwise read from GetCanGiveFDsPowerData.
    /// </summary>
    public void CBCheckOutMail()
    {
        WebServices.Instance.mGameService.CBGetSendDataListAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);

        WebServices.Instance.mGameService.CBGetReceivePowerFriendListAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            null);

        // A yyMMddHH stamp read as an int stays below int.MaxValue (at most 99123123), and a later
        // hour compares larger. As in CBGetMyTmpFriends, the stamp is saved before the request is
        // answered.
        if (PlayerPrefs.GetString("GetCanGiveFDsPowerData_Time") == string.Empty || int.Parse(System.DateTime.Now.ToString("yyMMddHH")) > int.Parse(PlayerPrefs.GetString("GetCanGiveFDsPowerData_Time")))
        {
            PlayerPrefs.SetString("GetCanGiveFDsPowerData_Time", System.DateTime.Now.ToString("yyMMddHH"));
            PlayerPrefs.Save();
            WebServices.Instance.mGameService.CBGetCanGivePowerFriendListAsyncEX(
                Singleton<Avatar>.instance().strSessionKey,
                Singleton<Avatar>.instance().strOTP,
                0,
                null);
        }
        else
        {
            // Cached entries include any CanSend changes that Update saved after giving power.
            List<Dictionary<string, object>> MyAskFriendsPowerList = new List<Dictionary<string, object>>();
            if (PlayerPrefs.GetString("GetCanGiveFDsPowerData") != string.Empty)
            {
                string jsonString = PlayerPrefs.GetString("GetCanGiveFDsPowerData");
                List<object> AskFriendsPower = MiniJSON.Json.Deserialize(jsonString) as List<object>;
                foreach (object AskFriends in AskFriendsPower)
                {
                    MyAskFriendsPowerList.Add(AskFriends as Dictionary<string, object>);
                }
            }
            Singleton<Avatar>.instance().MailBox_AskFriendsPowerList = MyAskFriendsPowerList;
            iamflag_ClientAskFriendsForPower_Cache = 1;
        }
    }
    #endregion

    #region ClientAskFriendsForPower [向客戶端發送可索取體力的好友列表]
    static int iamflag_ClientAskFriendsForPower = 0;
    /// <summary>
    /// A "0" result fills MailBox_AskFriendsPowerList and raises
    /// iamflag_isTodayFirstTimeGetPowerFDList so Update caches it. "444" empties the list, and any
    /// other code keeps the old one. The main flag is raised in every successful case.
    /// </summary>
    static void ClientAskFriendsForPower(Int32 errCode, object result, object userObject)
    {
        List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> FriendsList = MiniJSON.Json.Deserialize(jsonObject["FriendsList"].ToString()) as List<object>;
                foreach (object Friends in FriendsList)
                {
                    r.Add((Friends as Dictionary<string, object>));
                }

                Singleton<Avatar>.instance().MailBox_AskFriendsPowerList = r;
                iamflag_isTodayFirstTimeGetPowerFDList = 1;
            }
            else if (jsonObject["result"].ToString() == "444")
            {
                Singleton<Avatar>.instance().MailBox_AskFriendsPowerList = r;
            }
            iamflag_ClientAskFriendsForPower = 1;
        }
    }
    #endregion

    #region ClientAuditFriend
    static string iamflag_ClientAuditFriend_DeleteNum = string.Empty;
    static int iamflag_ClientAuditFriend = 0;
    static int iamflag_ClientAuditFriend_ButFull = 0;
    /// <summary>
    /// Unlike the other friend handlers, this one takes the ID of the button to remove from the
    /// reply itself instead of storing it at request time. The ID and the flag are set only on
    /// result "0".
    /// </summary>
    static void ClientAuditFriend(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                iamflag_ClientAuditFriend_DeleteNum = jsonObject["ID"].ToString();

                iamflag_ClientAuditFriend = 1;
            }
        }
    }
    #endregion

    #region ClientDeleteSystemFriend
    static string iamflag_ClientDeleteSystemFriend_DeleteNum = string.Empty;
    static int iamflag_ClientDeleteSystemFriend = 0;
    /// <summary>
    /// Here result is a plain number. Only 0 raises the flag, so a refused delete leaves the button
    /// in place.
    /// </summary>
    static void ClientDeleteSystemFriend(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            if (System.Convert.ToInt32(result) == 0)
            {
                iamflag_ClientDeleteSystemFriend = 1;
            }
        }
    }
    #endregion

    #region CBAuditFriend
    public void CBAuditFriend()
    {
        // Sends strActiveWithFriendID together with AuditFriend_Decision. ClientAuditFriend later
        // removes the pending friend's button using the ID the server returns.
        WebServices.Instance.mGameService.CBAuditFriendAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            Singleton<Avatar>.instance().AuditFriend_Decision,
            null);
    }
    #endregion

    #region CBDeleteSystemFriend
    public void CBDeleteSystemFriend()
    {
        // The ID is stored before sending so DeleteSystemFriendBtn can build the
        // SysFriendButton_C_ button name after a 0 reply.
        iamflag_ClientDeleteSystemFriend_DeleteNum = Singleton<Avatar>.instance().strActiveWithFriendID;
        WebServices.Instance.mGameService.CBDeleteGameFriendPairAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID),
            null);
    }
    #endregion

    #region CBSendPreParingPlayGameInfo
    public void CBSendPreParingPlayGameInfo()
    {
        // Serializes the current position as a small JSON object: NowSection 1 and NowStage 4 give
        // {"Section":1,"Stage":4}. The reply goes to ClientPreparePlaySection, after which Update
        // loads sc004.
        Dictionary<string, int> sectiondata = new Dictionary<string, int>();
        sectiondata["Section"] = Singleton<Avatar>.instance().NowSection;
        sectiondata["Stage"] = Singleton<Avatar>.instance().NowStage;

        string sectiondataString = MiniJSON.Json.Serialize(sectiondata);
        WebServices.Instance.mGameService.CBPreparePlaySectionAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            sectiondataString,
            null);
    }
    #endregion

    #region CBPreparePlaySectionAgain
    public void CBPreparePlaySectionAgain()
    {
        // Sends the same payload as CBSendPreParingPlayGameInfo, but to the replay endpoint.
        Dictionary<string, int> sectiondata = new Dictionary<string, int>();
        sectiondata["Section"] = Singleton<Avatar>.instance().NowSection;
        sectiondata["Stage"] = Singleton<Avatar>.instance().NowStage;

        string sectiondataString = MiniJSON.Json.Serialize(sectiondata);
        WebServices.Instance.mGameService.CBPreparePlaySectionAgainAsyncEX(
            Singleton<Avatar>.instance().strSessionKey,
            Singleton<Avatar>.instance().strOTP,
            sectiondataString,
            null);
    }
    #endregion

    #region ClientPreparePlaySectionAgain [再玩一次, 由Server端回傳體力資訊]
    /// <summary>
    /// Shares iamflag_ClientPreparePlaySection with the first-play handler, so a replay takes the
    /// same Update branch into sc004.
    /// </summary>
    static void ClientPreparePlaySectionAgain(Int32 errCode, object result, object userObject)
    {
        if (errCode == WebServiceErrDefine.Err_Success)
        {
            Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(result.ToString()) as Dictionary<string, object>;
            if (jsonObject["result"].ToString() == "0")
            {
                List<object> MyPower = MiniJSON.Json.Deserialize(jsonObject["power"].ToString()) as List<object>;
                Singleton<Avatar>.instance().PowerOfHeart = System.Convert.ToInt32(MyPower[0]);
                Singleton<Avatar>.instance().RepairPowerOfHeartTime = System.DateTime.Now.AddSeconds((Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT - System.Convert.ToInt32(MyPower[1]))).ToString();
            }
            iamflag_ClientPreparePlaySection = 1;
        }
    }
    #endregion

    #region UI裡的 DeleteFriend & DeleteFriend
    /// <summary>
    /// Removes a pending friend's button after an audit, using the SysFriendButton_A_ name built
    /// from the ID in the audit reply. The object is deactivated before Destroy because Unity
    /// destroys it only after the current frame. Deactivating hides it at once and stops
    /// GameObject.Find from returning it.
    /// </summary>
    void DeleteInviteMeFreiendBtn()
    {
        string buttonName = "SysFriendButton_A_" + iamflag_ClientAuditFriend_DeleteNum;
        GameObject findObject = GameObject.Find(buttonName);
        findObject.SetActive(false);
        Destroy(findObject);
        //Panal
        Singleton<Avatar>.instance().MyPendingFriends.Remove(iamflag_ClientAuditFriend_DeleteNum);
        FriendSystem_Grid = GameObject.Find("FriendSystem_Grid");
        UIGrid Grid = FriendSystem_Grid.GetComponent<UIGrid>();
        Grid.Reposition();
        //No friends
        if (Singleton<Avatar>.instance().MyPendingFriends.Count + Singleton<Avatar>.instance().MyRandomFriends.Count + Singleton<Avatar>.instance().MyTmpFriends.Count <= 0)
        {
            GameObject ScrollView_TmpFriend = GameObject.Find("FriendSystem_view");
            GameObject NoSystemFriendsButton = GameObject.Find("NoSystemFriendsButtons");
            if (NoSystemFriendsButton == null)
            {
                GameObject placeholder = Instantiate(Resources.Load("Prefabs/UI/NoSystemFriendsButtons")) as GameObject;
                placeholder.name = "NoSystemFriendsButtons";
                placeholder.transform.parent = ScrollView_TmpFriend.transform;
                placeholder.transform.localPosition = new Vector3(0, -30, -100);
                placeholder.transform.localScale = new Vector3(50, 50, 1);
            }
            else
            {
                NoSystemFriendsButton.transform.localPosition = new Vector3(0, -30, -100);
            }
        }
        FriendSystem_CreateBtn = FriendSystem_Grid.GetComponent<CreateSystemFriendsButtonMgr>();
        FriendSystem_CreateBtn.updateButton_itemsList(buttonName);

        // Cleared so Update does not run this again until a new audit reply arrives.
        iamflag_ClientAuditFriend_DeleteNum = string.Empty;
    }



    /// <summary>
    /// Runs straight after a pairing request is sent. Besides removing the button and the
    /// MyRandomFriends entry, it removes the friend from MailBox_RandomFriendList and saves the
    /// shortened list to GetTmpFDsData. A cached load later the same day therefore does not bring
    /// the friend back.
    /// </summary>
    void DeleteMakePairFreiendBtn()
    {
        string buttonName = "SysFriendButton_B_" + iamflag_ClientInvitetFriend_DeleteNum;
        GameObject findObject = GameObject.Find(buttonName);
        findObject.SetActive(false);
        Destroy(findObject);

        Singleton<Avatar>.instance().MyRandomFriends.Remove(iamflag_ClientInvitetFriend_DeleteNum);
        int HowMany = Singleton<Avatar>.instance().MailBox_RandomFriendList.Count;
        int FindWho = 0;
        // The loop does not stop at a match, so the entry removed is the last one whose ID equals
        // the stored ID.
        for (int i = 0; i < HowMany; i++)
        {
            if (Singleton<Avatar>.instance().MailBox_RandomFriendList[i]["ID"].ToString() == iamflag_ClientInvitetFriend_DeleteNum)
                FindWho = i;
        }
        Singleton<Avatar>.instance().MailBox_RandomFriendList.RemoveAt(FindWho);
        string jsonString = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().MailBox_RandomFriendList);
        PlayerPrefs.SetString("GetTmpFDsData", jsonString);
        PlayerPrefs.Save();

        FriendSystem_Grid = GameObject.Find("FriendSystem_Grid");
        UIGrid Grid = FriendSystem_Grid.GetComponent<UIGrid>();
        Grid.Reposition();
        if (Singleton<Avatar>.instance().MyPendingFriends.Count + Singleton<Avatar>.instance().MyRandomFriends.Count + Singleton<Avatar>.instance().MyTmpFriends.Count <= 0)
        {
            GameObject ScrollView_TmpFriend = GameObject.Find("FriendSystem_view");
            GameObject NoSystemFriendsButton = GameObject.Find("NoSystemFriendsButtons");
            if (NoSystemFriendsButton == null)
            {
                GameObject placeholder = Instantiate(Resources.Load("Prefabs/UI/NoSystemFriendsButtons")) as GameObject;
                placeholder.name = "NoSystemFriendsButtons";
                placeholder.transform.parent = ScrollView_TmpFriend.transform;
                placeholder.transform.localPosition = new Vector3(0, -30, -100);
                placeholder.transform.localScale = new Vector3(50, 50, 1);
            }
            else
            {
                NoSystemFriendsButton.transform.localPosition = new Vector3(0, -30, -100);
            }
        }

        FriendSystem_CreateBtn = FriendSystem_Grid.GetComponent<CreateSystemFriendsButtonMgr>();
        FriendSystem_CreateBtn.updateButton_itemsList(buttonName);

        iamflag_ClientInvitetFriend_DeleteNum = string.Empty;
    }

    /// <summary>
    /// Called by Update after a 0 reply to CBDeleteSystemFriend. It removes the SysFriendButton_C_
    /// button and the matching MyTmpFriends entry.
    /// </summary>
    void DeleteSystemFriendBtn()
    {
        string buttonName = "SysFriendButton_C_" + iamflag_ClientDeleteSystemFriend_DeleteNum;
        GameObject findObject = GameObject.Find(buttonName);
        Singleton<Avatar>.instance().MyTmpFriends.Remove(iamflag_ClientDeleteSystemFriend_DeleteNum);
        findObject.SetActive(false);
        Destroy(findObject);
        FriendSystem_Grid = GameObject.Find("FriendSystem_Grid");
        UIGrid Grid = FriendSystem_Grid.GetComponent<UIGrid>();
        Grid.Reposition();
        if (Singleton<Avatar>.instance().MyPendingFriends.Count + Singleton<Avatar>.instance().MyRandomFriends.Count + Singleton<Avatar>.instance().MyTmpFriends.Count <= 0)
        {
            GameObject ScrollView_TmpFriend = GameObject.Find("FriendSystem_view");
            GameObject NoSystemFriendsButton = GameObject.Find("NoSystemFriendsButtons");
            if (NoSystemFriendsButton == null)
            {
                GameObject placeholder = Instantiate(Resources.Load("Prefabs/UI/NoSystemFriendsButtons")) as GameObject;
                placeholder.name = "NoSystemFriendsButtons";
                placeholder.transform.parent = ScrollView_TmpFriend.transform;
                placeholder.transform.localPosition = new Vector3(0, -30, -100);
                placeholder.transform.localScale = new Vector3(50, 50, 1);
            }
            else
            {
                NoSystemFriendsButton.transform.localPosition = new Vector3(0, -30, -100);
            }
        }

        // The non-AP count captured in Update when the lists arrived is lowered by one and passed
        // to the button manager. Each further delete lowers it again, for example from 4 to 3 to
        // 2.
        count_MailBox_NonAPFriendList = count_MailBox_NonAPFriendList - 1;
        FriendSystem_CreateBtn = FriendSystem_Grid.GetComponent<CreateSystemFriendsButtonMgr>();
        FriendSystem_CreateBtn.UpdateNonAPFriendListCount(count_MailBox_NonAPFriendList);

        FriendSystem_CreateBtn.updateButton_itemsList(buttonName);

        iamflag_ClientDeleteSystemFriend_DeleteNum = string.Empty;
    }

    /// <summary>
    /// Removes a friend from the receive-power mailbox: the Button_FriendList_ button, the
    /// MyReceivePowerFriendsList entry and the matching MailBox_ReceiveFriendPowerList row. The row
    /// is found by comparing each row's ID, as text, with the stored ID.
    /// </summary>
    void DeleteSendFreiendPowerBtn()
    {
        string buttonName = "Button_FriendList_" + iamflag_ClientSendFriendPower_DeleteNum;
        GameObject findObject = GameObject.Find(buttonName);
        Singleton<Avatar>.instance().MyReceivePowerFriendsList.Remove(iamflag_ClientSendFriendPower_DeleteNum);
        int HowMany = Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count;
        int FindWho = -1;
        for (int i = 0; i < HowMany; i++)
        {
            if (Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[i]["ID"].ToString() == iamflag_ClientSendFriendPower_DeleteNum)
                FindWho = i;
        }
        Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.RemoveAt(FindWho);

        findObject.SetActive(false);
        Destroy(findObject);

        GameObject Panel = GameObject.Find("AskPower_Grid");
        UIGrid Grid = Panel.GetComponent<UIGrid>();
        Grid.Reposition();

        GameObject ScrollView_MailBox = GameObject.Find("AskPower_view");
        // The mailbox counts as empty when MyReceivePowerFriendsList and SendDataList together
        // hold nothing. The placeholder then goes under AskPower_view, the mailbox counterpart of
        // FriendSystem_view.
        if (Singleton<Avatar>.instance().MyReceivePowerFriendsList.Count + Singleton<Avatar>.instance().SendDataList.Count <= 0)
        {
            GameObject NomailBoxButton = GameObject.Find("NoMailBoxReceiverButtons");
            if (NomailBoxButton == null)
            {
                GameObject placeholder = Instantiate(Resources.Load("Prefabs/UI/NoMailBoxReceiverButtons")) as GameObject;
                placeholder.name = "NoMailBoxReceiverButtons";
                placeholder.transform.parent = ScrollView_MailBox.transform;
                placeholder.transform.localPosition = new Vector3(0, -30, -100);
                placeholder.transform.localScale = new Vector3(50, 50, 1);
            }
            else
            {
                NomailBoxButton.transform.localPosition = new Vector3(0, -30, -100);
            }
        }
        // Cleared last because the lookups above depend on it.
        iamflag_ClientSendFriendPower_DeleteNum = string.Empty;
    }

    /// <summary>
    /// Removes the claimed mail item after ClientAwardSendData succeeds. Every read of the entry at
    /// indexSendData happens before RemoveAt, because after removal that index points at another
    /// item or past the end.
    /// </summary>
    void DeleteSendDataBtn()
    {
        Singleton<Avatar>.instance().SendDataList.Remove(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["id"].ToString());
        string buttonName = "Button_DataSend_" + Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["id"].ToString();
        GameObject findObject = GameObject.Find(buttonName);
        int HowMany = Singleton<Avatar>.instance().MailBox_SendDataList.Count;
        int FindWho = -1;
        for (int i = 0; i < HowMany; i++)
        {
            // Each entry is compared with the entry at indexSendData, and the loop does not stop
            // early, so the last entry with that id is the one removed.
            if (Singleton<Avatar>.instance().MailBox_SendDataList[i]["id"].ToString() == Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["id"].ToString())
                FindWho = i;
        }
        Singleton<Avatar>.instance().MailBox_SendDataList.RemoveAt(FindWho);

        findObject.SetActive(false);
        Destroy(findObject);
        // Reset to -1 because the removed entry no longer sits at that index.
        Singleton<Avatar>.instance().indexSendData = -1;

        GameObject Panel = GameObject.Find("AskPower_Grid");
        UIGrid Grid = Panel.GetComponent<UIGrid>();
        Grid.Reposition();

        GameObject ScrollView_MailBox = GameObject.Find("AskPower_view");
        if (Singleton<Avatar>.instance().MyReceivePowerFriendsList.Count + Singleton<Avatar>.instance().SendDataList.Count <= 0)
        {
            GameObject NomailBoxButton = GameObject.Find("NoMailBoxReceiverButtons");
            if (NomailBoxButton == null)
            {
                GameObject placeholder = Instantiate(Resources.Load("Prefabs/UI/NoMailBoxReceiverButtons")) as GameObject;
                placeholder.name = "NoMailBoxReceiverButtons";
                placeholder.transform.parent = ScrollView_MailBox.transform;
                placeholder.transform.localPosition = new Vector3(0, -30, -100);
                placeholder.transform.localScale = new Vector3(50, 50, 1);
            }
            else
            {
                NomailBoxButton.transform.localPosition = new Vector3(0, -30, -100);
            }
        }
    }
    #endregion

    #region iamflag_isTodayFirstTimeGetRandomFDList, iamflag_isTodayFirstTimeGetPowerFDList Method
    /// <summary>
    /// Set when a fresh random or can-give-power list arrives. Update then writes that list to
    /// PlayerPrefs, so the dated cache paths in CBGetMyTmpFriends and CBCheckOutMail can reuse it.
    /// </summary>
    static int iamflag_isTodayFirstTimeGetRandomFDList = 0;
    static int iamflag_isTodayFirstTimeGetPowerFDList = 0;

    private void WriteTodayFirstTimeGetRandomFDList()
    {
        string jsonString = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().MailBox_RandomFriendList);
        PlayerPrefs.SetString("GetTmpFDsData", jsonString);
        PlayerPrefs.Save();
    }

    private void WriteTodayFirstTimeGetPowerFDList()
    {
        string jsonString = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().MailBox_AskFriendsPowerList);
        PlayerPrefs.SetString("GetCanGiveFDsPowerData", jsonString);
        PlayerPrefs.Save();
    }
    #endregion

    #region CloseUIwaitong
    /// <summary>
    /// Hides the loading panel through the reference kept in Start, since a hidden object cannot be
    /// found again by name.
    /// </summary>
    void CloseUIwaitong()
    {
        UI_GameLoading.SetActive(false);
    }
    #endregion

    #region UnionCountName
    /// <summary>
    /// Pads numbers below TMPFRIENDS_NUMLIMIT (10) with one leading zero, so 7 gives "07" and 12
    /// gives "12". Only a single zero is added, whatever the limit is set to.
    /// </summary>
    private string UnionCountName(int num)
    {
        string TmpString = null;
        if (num < TMPFRIENDS_NUMLIMIT)
        {
            TmpString = "0" + num.ToString();
        }
        else
        {
            TmpString = num.ToString();
        }
        return TmpString;
    }
    #endregion

    /// <summary>
    /// Runs every frame. The static handlers never touch scene objects; their results reach the UI
    /// here. Each block checks its flag, lowers it first so the work runs once per reply, and then
    /// finds the objects it needs by name.
    /// </summary>
    void Update()
    {
        // GetKey is true on every frame the key is held, so error flag 77 and the exit prompt are
        // set again on each frame while Escape is down. The prompt is suppressed while
        // iamflag_GameExitWhenPlayingManGame is 1, which the play-scene block below sets before
        // loading sc004.
        if (Input.GetKey(KeyCode.Escape) && Singleton<Avatar>.instance().iamflag_GameExitWhenPlayingManGame == 0)
        {
            Singleton<ErrorFlagSingleton>.instance().errorMessage = "您確定要離開遊戲？";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 77;
        }

        // Label_Money must exist in the current scene when a money reply is handled, because
        // GetComponent is called on the Find result without a null check.
        if (iamflag_ClientGetPlayerMoneyInfo == 1)
        {
            iamflag_ClientGetPlayerMoneyInfo = 0;
            GameObject billboard_MONEY = GameObject.Find("Label_Money");
            UILabel billboard_MONEYtmp = billboard_MONEY.GetComponent<UILabel>();
            billboard_MONEYtmp.text = Singleton<Avatar>.instance().money.ToString();
        }


        #region << 開始進入遊戲排序碼避免玩家功力破壞Client端內容 >>

        // Entered after either preparation reply. It releases unused assets, disables the exit
        // prompt for play, empties the friend suggestion list and sets error flag 20000 with a
        // waiting message before loading sc004.
        if (iamflag_ClientPreparePlaySection == 1)
        {
            iamflag_ClientPreparePlaySection = 0;


            Resources.UnloadUnusedAssets();
            Singleton<Avatar>.instance().iamflag_GameExitWhenPlayingManGame = 1;
            Singleton<Avatar>.instance().SystemFriendAdviseList.Clear();
            Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
            Application.LoadLevel("sc004");
        }
        #endregion

        #region 送回玩家本次遊戲結果
        // Runs after the game result is saved. If iamflag_ReturnToMenu is 1, it clears the friend
        // and mail collections, loads sc003, allows the exit prompt again and requests a new
        // random song selection. Otherwise it plays two base-map tweens in the current scene.
        if (iamflag_ClientSetSectionData == 1)
        {
            iamflag_ClientSetSectionData = 0;
            if (Singleton<Avatar>.instance().iamflag_ReturnToMenu == 1)
            {
                Singleton<Avatar>.instance().iamflag_ReturnToMenu = 0;
                Singleton<Avatar>.instance().MyPendingFriends.Clear();
                Singleton<Avatar>.instance().MyRandomFriends.Clear();
                Singleton<Avatar>.instance().MyTmpFriends.Clear();
                Singleton<Avatar>.instance().SendDataList.Clear();
                Singleton<Avatar>.instance().MyReceivePowerFriendsList.Clear();
                Singleton<Avatar>.instance().OpenScrollDownArrowFlag = 0;
                Application.LoadLevel("sc003");
                Singleton<Avatar>.instance().iamflag_GameExitWhenPlayingManGame = 0;
                // The song request goes through the component on AvatarInfo_DDO, found by name,
                // which must be present when this runs.
                GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
                AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
                avatarInfoMgr.CBGetPreParingRandomPlayGameInfo();
            }
            else
            {
                GameObject.Find("TiledSprite_UI_BaseMap_25").GetComponent<TweenPosition>().Play(true);
                GameObject.Find("TiledSprite_UI_BaseMap_26").GetComponent<TweenPosition>().Play(true);
            }
        }
        #endregion

        #region 取得好友本關積分與玩家名稱
        if (iamflag_ClientGetStageFriendBillBoardList == 1)
        {
            iamflag_ClientGetStageFriendBillBoardList = 0;
            // In sc005 the rankings are drawn by FinalSenceButton on Button_UI_Button_12; in any
            // other scene they are drawn by the ranking grid's button manager.
            if (Application.loadedLevelName != "sc005")
            {
                Panel_Rank_Grid = GameObject.Find("Panel_Rank_Grid");
                StageFriendsRank_CreateBtn = Panel_Rank_Grid.GetComponent<CreateSendFriendsPowerButtonMgr>();
                StageFriendsRank_CreateBtn.CreateStageFriendsButton();
            }
            else
            {
                GameObject FinalBillBoardGrid = GameObject.Find("Button_UI_Button_12");
                FinalBillBoardGrid.GetComponent<FinalSenceButton>().CreateFinalScenesBillBoard();
            }
        }
        #endregion

        #region iamflag_ClientGetNonAPFriendList,iamflag_ClientGetPendingFriendList,iamflag_ClientGetRandomFriendList
        // All three friend-list flags must be up. CBGetMyTmpFriends produces them from two replies
        // plus either a third reply or its cache path. The counts are captured here, and
        // DeleteSystemFriendBtn later lowers the non-AP count.
        if (iamflag_ClientGetNonAPFriendList == 1 && iamflag_ClientGetPendingFriendList == 1 && iamflag_ClientGetRandomFriendList == 1)
        {
            iamflag_ClientGetNonAPFriendList = 0;
            iamflag_ClientGetPendingFriendList = 0;
            iamflag_ClientGetRandomFriendList = 0;

            count_MailBox_RandomFriendList = Singleton<Avatar>.instance().MailBox_RandomFriendList.Count;
            count_MailBox_NonAPFriendList = Singleton<Avatar>.instance().MailBox_NonAPFriendList.Count;
            count_MailBox_PendingFriendList = Singleton<Avatar>.instance().MailBox_PendingFriendList.Count;
            FriendSystem_Grid = GameObject.Find("FriendSystem_Grid");
            FriendSystem_CreateBtn = FriendSystem_Grid.GetComponent<CreateSystemFriendsButtonMgr>();
            FriendSystem_CreateBtn.CreateSystemFriendsButton();
        }
        #endregion

        #region 判斷郵件數據內容是否已經送出暨提供玩家餽贈體力
        // A successful claim removes the mail item's button through DeleteSendDataBtn.
        if (iamflag_ClientAwardSendData == 1)
        {
            iamflag_ClientAwardSendData = 0;
            DeleteSendDataBtn();
        }
        #endregion

        #region 查看是否有體力餽贈暨餽贈體力

        // Opens once the ask-power list, the receive-power list and the mail item list have all
        // arrived. The mail badge objects are shown with the combined count of mail items and
        // receive-power friends, or hidden when that sum is zero. Missing badge objects are only
        // logged before the ask-power buttons are rebuilt.
        if (iamflag_ClientAskFriendsForPower == 1
            && iamflag_ClientGetReceivePowerFriendList == 1 && iamflag_ClientGetSendDataList == 1)
        {
            iamflag_ClientAskFriendsForPower = 0;
            iamflag_ClientGetReceivePowerFriendList = 0;
            iamflag_ClientGetSendDataList = 0;

            Label_MailNumberCounter = GameObject.Find("Label_MailNumberCounter");
            if (Label_MailNumberCounter == null)
                print("################################################# CreateFriendsButtonMgr : NO Label_MailNumberCounter");
            UI_Button_22 = GameObject.Find("UI_Button_22");
            if (UI_Button_22 == null)
                print("################################################# CreateFriendsButtonMgr : NO UI_Button_22");
            UI_Button_22Dark = GameObject.Find("UI_Button_22Dark");
            if (UI_Button_22Dark == null)
                print("################################################# CreateFriendsButtonMgr : NO UI_Button_22Dark");
            UI_Button_22Light = GameObject.Find("UI_Button_22Light");
            if (UI_Button_22Light == null)
                print("################################################# CreateFriendsButtonMgr : NO UI_Button_22Light");
            if (Singleton<Avatar>.instance().MailBox_SendDataList.Count + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count > 0)
            {
                if (UI_Button_22 != null)
                    UI_Button_22.SetActive(true);
                if (Label_MailNumberCounter != null)
                {
                    Label_MailNumberCounter.SetActive(true);
                    mailCounter = Label_MailNumberCounter.GetComponent<UILabel>();
                    mailCounter.text = (Singleton<Avatar>.instance().MailBox_SendDataList.Count + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count).ToString();
                }
                if (UI_Button_22Dark != null)
                    UI_Button_22Dark.SetActive(true);
                if (UI_Button_22Light != null)
                    UI_Button_22Light.SetActive(true);
            }
            else
            {
                if (UI_Button_22 != null)
                    UI_Button_22.SetActive(false);
                if (Label_MailNumberCounter != null)
                    Label_MailNumberCounter.SetActive(false);
                if (UI_Button_22Dark != null)
                    UI_Button_22Dark.SetActive(false);
                if (UI_Button_22Light != null)
                    UI_Button_22Light.SetActive(false);
            }
            MailBox_Grid = GameObject.Find("MailBox_Grid");
            AskPower_CreateBtn = MailBox_Grid.GetComponent<CreateAskFriendsPowerButtonMgr>();
            AskPower_CreateBtn.CreateAskFriendsPowerButton();
        }

        //##### 有資料直接堆 #####
        if (iamflag_ClientAskFriendsForPower_Cache == 1
            && iamflag_ClientGetReceivePowerFriendList == 1 && iamflag_ClientGetSendDataList == 1)
        {
            // Same as the branch above, but opened by the cache flag from CBCheckOutMail, so it
            // lowers that flag instead of the server-reply flag.
            iamflag_ClientAskFriendsForPower_Cache = 0;
            iamflag_ClientGetReceivePowerFriendList = 0;
            iamflag_ClientGetSendDataList = 0;

            Label_MailNumberCounter = GameObject.Find("Label_MailNumberCounter");
            if (Label_MailNumberCounter == null)
                print("################################################# CreateFriendsButtonMgr : NO Label_MailNumberCounter");
            UI_Button_22 = GameObject.Find("UI_Button_22");
            if (UI_Button_22 == null)
                print("################################################# CreateFriendsButtonMgr : NO UI_Button_22");
            UI_Button_22Dark = GameObject.Find("UI_Button_22Dark");
            if (UI_Button_22Dark == null)
                print("################################################# CreateFriendsButtonMgr : NO UI_Button_22Dark");
            UI_Button_22Light = GameObject.Find("UI_Button_22Light");
            if (UI_Button_22Light == null)
                print("################################################# CreateFriendsButtonMgr : NO UI_Button_22Light");
            if (Singleton<Avatar>.instance().MailBox_SendDataList.Count + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count > 0)
            {
                if (UI_Button_22 != null)
                    UI_Button_22.SetActive(true);
                if (Label_MailNumberCounter != null)
                {
                    Label_MailNumberCounter.SetActive(true);
                    mailCounter = Label_MailNumberCounter.GetComponent<UILabel>();
                    mailCounter.text = (Singleton<Avatar>.instance().MailBox_SendDataList.Count + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count).ToString();
                }
                if (UI_Button_22Dark != null)
                    UI_Button_22Dark.SetActive(true);
                if (UI_Button_22Light != null)
                    UI_Button_22Light.SetActive(true);
            }
            else
            {
                if (UI_Button_22 != null)
                    UI_Button_22.SetActive(false);
                if (Label_MailNumberCounter != null)
                    Label_MailNumberCounter.SetActive(false);
                if (UI_Button_22Dark != null)
                    UI_Button_22Dark.SetActive(false);
                if (UI_Button_22Light != null)
                    UI_Button_22Light.SetActive(false);
            }
            MailBox_Grid = GameObject.Find("MailBox_Grid");
            AskPower_CreateBtn = MailBox_Grid.GetComponent<CreateAskFriendsPowerButtonMgr>();
            AskPower_CreateBtn.CreateAskFriendsPowerButton();
        }

        // After an ask-power gift succeeds, the button with the stored index has its collider
        // disabled, its arrow hidden and its background switched to the UI_Button_28 sprite.
        if (iamflag_ClientGiveFriendPower == 1)
        {
            iamflag_ClientGiveFriendPower = 0;
            print("Avatar.instance().intActiveWithFriendIndex.ToString() : " + Singleton<Avatar>.instance().intActiveWithFriendIndex.ToString());
            GameObject Button_AskPower = GameObject.Find("Button_AskPower_" + Singleton<Avatar>.instance().intActiveWithFriendIndex.ToString());
            if (Button_AskPower == null)
                print("################################################# iamflag_ClientSendRankFriendPower_DeleteNum : NO iamflag_ClientSendRankFriendPower_DeleteNum");
            else
            {
                BoxCollider Button_AskPower_Collider = Button_AskPower.GetComponent<BoxCollider>();
                Button_AskPower_Collider.enabled = false;
            }
            GameObject Button_AskPower_Arrow = GameObject.Find("Button_AskPower_Arrow_" + Singleton<Avatar>.instance().intActiveWithFriendIndex.ToString());
            if (Button_AskPower_Arrow == null)
                print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Arrow");
            else
                Button_AskPower_Arrow.SetActive(false);
            GameObject Button_AskPower_Background = GameObject.Find("Button_AskPower_Background_" + Singleton<Avatar>.instance().intActiveWithFriendIndex.ToString());
            if (Button_AskPower_Background == null)
                print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Background");
            else
            {
                UISlicedSprite Button_AskPower_BackgroundTmp = Button_AskPower_Background.GetComponent<UISlicedSprite>();
                Button_AskPower_BackgroundTmp.spriteName = "UI_Button_28";
            }

            // The list index is the page number times HOW_MANY_BTN_IN_ONE_PAGE plus the button
            // index; with 5 buttons per page, page 2 and button 3 give 13. CanSend is set to 0 at
            // that entry, and the list is saved again to GetCanGiveFDsPowerData so the hourly
            // cache keeps the change.
            Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE + Singleton<Avatar>.instance().intActiveWithFriendIndex]["CanSend"] = 0;
            string jsonString = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().MailBox_AskFriendsPowerList);
            PlayerPrefs.SetString("GetCanGiveFDsPowerData", jsonString);
            PlayerPrefs.Save();

            iamflag_ClientAskFriendPower_DeleteNum = string.Empty;
        }
        #endregion

        #region iamflag_isTodayFirstTimeGetPowerFDList, iamflag_isTodayFirstTimeGetRandomFDList
        // Freshly fetched lists are written to PlayerPrefs here, in Update, not inside the static
        // handlers.
        if (iamflag_isTodayFirstTimeGetPowerFDList == 1)
        {
            iamflag_isTodayFirstTimeGetPowerFDList = 0;
            WriteTodayFirstTimeGetPowerFDList();
        }
        if (iamflag_isTodayFirstTimeGetRandomFDList == 1)
        {
            iamflag_isTodayFirstTimeGetRandomFDList = 0;
            WriteTodayFirstTimeGetRandomFDList();
        }

        #endregion

        #region iamflag_ClientAuditFriend,iamflag_ClientDeleteSystemFriend
        // The audit button is removed only if the reply supplied an ID.
        if (iamflag_ClientAuditFriend == 1)
        {
            iamflag_ClientAuditFriend = 0;
            if (iamflag_ClientAuditFriend_DeleteNum != string.Empty)
            {
                DeleteInviteMeFreiendBtn();
            }
        }

        if (iamflag_ClientDeleteSystemFriend == 1)
        {
            iamflag_ClientDeleteSystemFriend = 0;
            if (iamflag_ClientDeleteSystemFriend_DeleteNum != string.Empty)
            {
                DeleteSystemFriendBtn();
            }
        }
        #endregion

        #region 配對好友，索取體力，餽贈體力
        // These flags need no UI work here and are only lowered.
        if (iamflag_ClientInvitetFriend == 1)
        {
            iamflag_ClientInvitetFriend = 0;
        }

        if (iamflag_ClientSendFriendPower == 1)
        {
            iamflag_ClientSendFriendPower = 0;
        }

        // A gift from the ranking list disables the Button_SendPower_ collider, hides its arrow
        // and swaps its background sprite, all found by the stored friend ID, and then clears that
        // ID.
        if (iamflag_ClientSendRankFriendPower == 1)
        {
            iamflag_ClientSendRankFriendPower = 0;

            GameObject Button_SendPower = GameObject.Find("Button_SendPower_" + iamflag_ClientSendRankFriendPower_DeleteNum);
            if (Button_SendPower == null)
                print("################################################# iamflag_ClientSendRankFriendPower_DeleteNum : NO iamflag_ClientSendRankFriendPower_DeleteNum");
            else
            {
                BoxCollider Button_SendPower_Collider = Button_SendPower.GetComponent<BoxCollider>();
                Button_SendPower_Collider.enabled = false;
            }
            GameObject Button_SendPower_Arrow = GameObject.Find("Button_SendPower_Arrow_" + iamflag_ClientSendRankFriendPower_DeleteNum);
            if (Button_SendPower_Arrow == null)
                print("################################################# CreateFriendsButtonMgr : NO Button_SendPower_Arrow");
            else
                Button_SendPower_Arrow.SetActive(false);
            GameObject Button_SendPower_Background = GameObject.Find("Button_SendPower_Background_" + iamflag_ClientSendRankFriendPower_DeleteNum);
            if (Button_SendPower_Background == null)
                print("################################################# CreateFriendsButtonMgr : NO Button_SendPower_Background");
            else
            {
                UISlicedSprite Button_SendPower_BackgroundTmp = Button_SendPower_Background.GetComponent<UISlicedSprite>();
                Button_SendPower_BackgroundTmp.spriteName = "UI_Button_28";
            }

            iamflag_ClientSendRankFriendPower_DeleteNum = string.Empty;
        }

        // After a receive, the friend's mailbox button switches from receive to send.
        // Button_FriendList_ plus the stored ID must be in the scene.
        if (iamflag_ClientReceiveFriendPower == 1)
        {
            iamflag_ClientReceiveFriendPower = 0;

            GameObject Button_FriendList = GameObject.Find("Button_FriendList_" + iamflag_ClientReceiveFriendPower_DeleteNum);
            PowerFriendsButton Button_FriendList_Control = Button_FriendList.GetComponent<PowerFriendsButton>();
            Button_FriendList_Control.Set_Button_ReceivePower(false);
            Button_FriendList_Control.Set_Button_SendPower(true);

            iamflag_ClientReceiveFriendPower_DeleteNum = string.Empty;
        }

        if (iamflag_ClientSetCloseUnknownFriendFlag == 1)
        {
            iamflag_ClientSetCloseUnknownFriendFlag = 0;
        }
        #endregion 



        #region << 不開遊戲，開宣告啟始遊戲被call回來之後創見button >>
        // A new random song list rebuilds the buttons on Panel_easy_UIGrid through
        // CreateRandomButtonMgr.
        if (iamflag_ClientGetPreParingRandomPlayGameInfo == 1)
        {
            iamflag_ClientGetPreParingRandomPlayGameInfo = 0;
            Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
            CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
            CreateRandomButton.CreateButtons();
        }
        #endregion

        #region << 舊的關卡清單，玩家各關卡的資料回來之後創見button >>
        if (iamflag_ClientGetSectionData == 1)
        {
            iamflag_ClientGetSectionData = 0;
            // The per-stage table is drawn by a ButtonMainController found by tag, not by name.
            GameObject.FindGameObjectWithTag("Panel_easy_UIGrid").GetComponent<ButtonMainController>().CreateButtons();
        }
        #endregion

        #region << 不開遊戲，確認有增加歌曲到隨機清單 >>
        // Added songs are passed to the same grid's CreateMoreButtons.
        if (iamflag_ClientAddStageRandomMoreSong == 1)
        {
            iamflag_ClientAddStageRandomMoreSong = 0;
            Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
            CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
            CreateRandomButton.CreateMoreButtons();
        }
        #endregion

        #region << 不開遊戲，確認有更換歌曲到隨機清單 >>
        if (iamflag_ClientWantNewSongs == 1)
        {
            iamflag_ClientWantNewSongs = 0;
            // Destroys the buttons counted before the swap, named Button_RandomSong_0 onward. It
            // then builds the new set and refreshes the money shown, since the swap cost money.
            for (int i = 0; i < PlayerStageInfo_New_Tmp; i++)
            {
                GameObject Button_RandomSong = GameObject.Find("Button_RandomSong_" + i.ToString());
                Button_RandomSong.SetActive(false);
                Destroy(Button_RandomSong);
            }
            Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
            CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
            CreateRandomButton.CreateWantNewButtons();

            GameObject billboard_MONEY = GameObject.Find("Label_Money");
            UILabel billboard_MONEYtmp = billboard_MONEY.GetComponent<UILabel>();
            billboard_MONEYtmp.text = Singleton<Avatar>.instance().money.ToString();
        }
        #endregion

        #region << 用MONEY補滿體力 >>
        if (iamflag_ClientUseMoneyRestoreAllPower == 1)
        {
            iamflag_ClientUseMoneyRestoreAllPower = 0;
            // The money label is refreshed only in sc003, but error flag 2 with a
            // purchase-complete message is set in any scene.
            if (Application.loadedLevelName == "sc003")
            {
                GameObject billboard_MONEY = GameObject.Find("Label_Money");
                UILabel billboard_MONEYtmp = billboard_MONEY.GetComponent<UILabel>();
                billboard_MONEYtmp.text = Singleton<Avatar>.instance().money.ToString();
            }
            Singleton<ErrorFlagSingleton>.instance().errorMessage = "購買完成，體力已補滿！";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 2;
        }
        #endregion

        #region << 創立FB好友清單 >>
        // This flag lives on the Avatar singleton and is raised outside this class. The Facebook
        // invite list is built the first frame it is seen.
        if (Singleton<Avatar>.instance().iamflag_FBFriendsList == 1)
        {
            Singleton<Avatar>.instance().iamflag_FBFriendsList = 0;
            InviteFriends_Grid = GameObject.Find("InviteFriends_Grid");
            CreateFriendsButton = InviteFriends_Grid.GetComponent<CreateFriendsButtonMgr>();
            CreateFriendsButton.CreateInviteFBFriendsButton();
            print("### CreateInviteFBFriendsButton CreateInviteFBFriendsButton CreateInviteFBFriendsButton ###");
        }
        #endregion
    }

    #region 變數宣告
    /// <summary>
    /// Threshold UnionCountName uses to decide whether to add a leading zero.
    /// </summary>
    public const int TMPFRIENDS_NUMLIMIT = 10; // 系統好友畫面按鈕數
    /// <summary>紀錄最近遊戲資訊</summary>
    public Dictionary<string, string> PlayerGameData = new Dictionary<string, string>();

    // Mail Box Class
    private GameObject AskPower_Grid;
    private CreateMailBoxReceiverButton MailBoxReceiver_CreateBtn;

    // System Friend Class
    private GameObject FriendSystem_Grid;
    /// <summary>
    /// Looked up again with GameObject.Find before each use, because loading a scene destroys the
    /// objects an earlier lookup returned.
    /// </summary>
    private CreateSystemFriendsButtonMgr FriendSystem_CreateBtn;

    // Friend Ranking System Level
    private GameObject Panel_Rank_Grid;
    private CreateSendFriendsPowerButtonMgr StageFriendsRank_CreateBtn;

    // Random Songs
    private GameObject Panel_easy_UIGrid;
    private CreateRandomButtonMgr CreateRandomButton;

    // loading camara
    private GameObject UI_GameLoading;

    // Invite FB friends
    private GameObject InviteFriends_Grid;
    private CreateFriendsButtonMgr CreateFriendsButton;
    #endregion

    #region AvatarInfoMgr usage Counter
    /// <summary> 中介好友數量清點計數 </summary>
    public int count_MailBox_RandomFriendList = 0;
    /// <summary> Pending或是InviteFriends 好友數量清點計數 </summary>
    public int count_MailBox_PendingFriendList = 0;
    /// <summary> 體力 </summary>	
    public int count_MailBox_ReceiveFriendPowerList = 0;
    public int count_MailBox_NonAPFriendList = 0;
    #endregion

    /// <summary>
    /// These mail badge references are looked up again each time a mailbox branch in Update opens,
    /// so references from an earlier scene are replaced.
    /// </summary>
    private UILabel mailCounter;
    private GameObject Label_MailNumberCounter;
    private GameObject UI_Button_22;
    private GameObject UI_Button_22Dark;
    private GameObject UI_Button_22Light;
    private GameObject MailBox_Grid;
    private CreateAskFriendsPowerButtonMgr AskPower_CreateBtn;
}
