/*
 * A press shows Press_Effect. About 0.4 seconds later, ReturnMainSence clears the shared Avatar's
 * stage and friend lists, hides the Tapjoy display ad and loads scene sc003. It then starts the
 * random-play info request on AvatarInfo_DDO and raises error flag 10000 with a waiting message.
 */
using UnityEngine;

public class Press_Next_Button : MonoBehaviour
{
	public GameObject Press_Effect;
	void OnPress(bool isPressed){
		if(isPressed)
		{
			Press_Effect.SetActive(true);
			// Invoke finds the method by its name, so renaming ReturnMainSence silently stops the
			// delayed call.
			Invoke("ReturnMainSence",0.4f);
		}
	}
	void ReturnMainSence(){
		Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();
		Singleton<Avatar>.instance().NowStage=-1;
		Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();
		Singleton<Avatar>.instance().MyPendingFriends.Clear();
		Singleton<Avatar>.instance().MyRandomFriends.Clear();
		Singleton<Avatar>.instance().MyTmpFriends.Clear();
		Singleton<Avatar>.instance().SendDataList.Clear();
		Singleton<Avatar>.instance().MyReceivePowerFriendsList.Clear();
		Singleton<Avatar>.instance().OpenScrollDownArrowFlag=0;

		TapjoyPlugin.HideDisplayAd();

		Application.LoadLevel("sc003");
		Singleton<Avatar>.instance().HintScrollDownArrowFlag=1;

		GameObject DDO=GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr AvatarInfoMgrScript=DDO.GetComponent<AvatarInfoMgr>();
		AvatarInfoMgrScript.CBGetPreParingRandomPlayGameInfo();
		Singleton<ErrorFlagSingleton>.instance().errorMessage ="\n網路通訊中，請稍候..."; 
		Singleton<ErrorFlagSingleton>.instance().errorFlag =10000;
	}
}
