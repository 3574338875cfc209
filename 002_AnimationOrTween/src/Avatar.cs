/*
 * Holds the player's session state as public mutable fields on a class derived from
 * Singleton<Avatar>. It has no methods, so any code holding the instance reads and writes these
 * fields directly, and the order of updates is left to callers. Value fields start at their type
 * defaults or at the numbers given here, and most collections start empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// 紀錄角色的狀態
/// </summary>
public class Avatar : Singleton <Avatar>
{
	/// <summary>
	/// Writing new bool() and new int() just gives the type defaults, so these fields start as
	/// false and 0.
	/// </summary>
	public bool CreateName = new bool();
	public int AccNum = new int();
	/// <summary>
	/// Left null, unlike the string fields further down, which start as string.Empty.
	/// </summary>
	public string RepairPowerOfHeartTime;
	/// <summary>
	/// An empty TimeSpan here equals TimeSpan.Zero.
	/// </summary>
	public System.TimeSpan LeftTime = new TimeSpan();
	public int TodayInviteFBFriendsTimes = new int();
	public int AskFriendsPowerIndex = new int();
	public int AskFriendsPowerPages = new int();
	public int AuditFriend_Decision = new int();
	
	public int FBFriendsButtonIndex = new int();
	public int FBFriendsButtonPages = new int();
	public int SystemFriendsButtonIndex = new int();
	public int SystemFriendsButtonPages = new int();
	public int CloseUnKnownFriend = new int();

	public int iamflag_FBFriendsList = new int();
	public int iamflag_CheckFBSession = new int();
	public int intOpenUrl = new int();
	public int iamflag_GameExitWhenPlayingManGame = new int();
	public int HintScrollDownArrowFlag = new int();
	public int OpenScrollDownArrowFlag = new int();
	public int iamflag_ReturnToMenu = new int();
	
	public bool iChooseAFuncButton = new bool();
	public bool iChooseASongButton = new bool();
	
	/// <summary>
	/// Unlike the lists below, this dictionary has no initializer and stays null until something
	/// assigns it, so readers must check for null.
	/// </summary>
	public Dictionary<string, object> NowPlayingStage_InfoDict;
	
	public string ButtonFlowerYoung;
	
	public int section = new int();
	public bool IsPause = new bool();
	public bool IsAutoRun = new bool();


	public string version = string.Empty;
	public string strLCCode = string.Empty;
	public string strSessionKey = string.Empty;
	public string strOTP = string.Empty;	
	public string myFBID = string.Empty;
	public string name = string.Empty;
	/// <summary>
	/// Starts at -1 rather than 0, like the Now* fields below, so code reading it has to allow -1
	/// as a possible value.
	/// </summary>
	public int money =  -1;
	/// <summary>
	/// PowerOfHeart starts equal to POWER_LIMIT, so a fresh state begins at 10 out of 10.
	/// </summary>
	public int PowerOfHeart = 10;
	public int POWER_LIMIT = 10;
	
	/// <summary>
	/// The expression 5*60 evaluates to 300.
	/// </summary>
	public int POWER_RECOVER_TIME_LIMIT = 5*60;
	public int INVITE_FB_TOGETPOWER = 6;	
	public string strActiveWithFriendID = string.Empty;	
	public string strInviteFBFriendsID = string.Empty;	
	public int intCountOfInviteFBFriendsID = -1;	
	public int intActiveWithFriendIndex = -1;
	public string SendPowerToThisFBID = string.Empty;
	
	public int intCountReloginFBGetFriendsTime = 1;
	public int Vibrate = 1;
	public int indexSendData = -1;
	public int RANDOM_SONG_NEED_POWER = 1;
	public int MONEY_WANT_NEW_SONGS = 5;
	public int HOW_MANY_BTN_IN_ONE_PAGE = 6;
	/// <summary>
	/// Each entry is a loosely typed dictionary whose keys and value types are not checked here, so
	/// writers and readers must agree on them.
	/// </summary>
	public List< Dictionary <string, object> > ThisStageFriendsRankList = new List< Dictionary <string, object> >(); 
	public List<Dictionary<string, object>> MailBox_SendDataList = new List<Dictionary<string, object>>();
	public List<Dictionary<string, object>> MailBox_RandomFriendList = new List<Dictionary<string, object>>();
	public List<Dictionary<string, object>> MailBox_PendingFriendList = new List<Dictionary<string, object>>();
	
	public List<Dictionary<string, object>> MailBox_ReceiveFriendPowerList = new List<Dictionary<string, object>>();
	public List<Dictionary<string, object>> MailBox_NonAPFriendList = new List<Dictionary<string, object>>();
	
	public List<Dictionary<string, object>> MailBox_AskFriendsPowerList = new List<Dictionary<string, object>>();
	
	public List<Dictionary<string, object>> MailBox_InviteMyFBFriends = new List<Dictionary<string, object>>();
	
	public List<string> MyTmpFriends = new List<string>();
	public List<string> MyPendingFriends = new List<string>();
	public List<string> MyRandomFriends = new List<string>();
	public List<string> MyReceivePowerFriendsList = new List<string>();
	public List<string> SendDataList = new List<string>();
	public List<string> MyFBFriendsList = new List<string>();
	public List<string> SystemFriendAdviseList = new List<string>();
	public string finishSendPlayGameData = string.Empty;
	public bool isMainHomePage = true;
	public int NowSection = -1;
	public int NowStage = -1;
	public int NowSongAbility = -1;
	public int NowSongSerialNum = -1;
	public float NowSongBPM = -1;
	
	/// <summary>
	/// The required power is held as a string, so it must be parsed before it can be compared with
	/// PowerOfHeart.
	/// </summary>
	public string needPower = "0";
	
	public List<string> NowPlayingStage_InfoList = new List<string>();
	/// <summary>
	/// The outer list starts with no inner lists, so an inner list must be added before any index
	/// into it is used.
	/// </summary>
	public List<List<int>> PlayerStageInfo = new List<List<int>>();
	public List<Dictionary<string, object>> PlayerStageInfo_New = new List<Dictionary<string, object>>();
	public List<Dictionary<string, object>> PlayerStageInfo_NewAddSongs = new List<Dictionary<string, object>>();
	public List<List<int>> NowFinishPlayerStageInfo = new List<List<int>>();
	
	public Dictionary<string, Dictionary<string, object>> StageLimitInfoDict = new Dictionary<string, Dictionary<string, object>>();
	
	
	public Dictionary<string, int> AvatarStageInfo = new Dictionary<string, int>();
	
	public string NewRecord = string.Empty;
		
	/// <summary>
	/// The private constructor stops code outside the class from calling new Avatar().
	/// </summary>
	private Avatar()
	{
	}
}
