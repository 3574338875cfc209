using UnityEngine;

/// <summary>
/// The friend icon on a stage button ("StageFriendIcon_section_stage"): a click asks the server which
/// friends scored on that stage. The reply fills Avatar.ThisStageFriendsRankList, and
/// AvatarInfoMgr.Update then has CreateSendFriendsPowerButtonMgr build the rows in Panel_Rank_Grid.
/// </summary>
public class ClickLookUpMyFriends : MonoBehaviour {

	int Section;
	int Stage;

	public void GetSectionAndStageNum(int section, int stage) {
		Section = section;
		Stage = stage;
	}

	void OnClick() {
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0, 0);

		// CBGetStageFriendBillBoardList asks for NowSection and NowStage.
		Singleton<Avatar>.instance().NowSection = Section;
		Singleton<Avatar>.instance().NowStage = Stage;

		// The rows go into Panel_Rank_Grid, so its panel shows first, as a picked stage's does.
		GameObject.FindGameObjectWithTag("Panel_easy_UIGrid").GetComponent<ButtonMainController>().Panel_play.SetActive(true);

		GameObject AvatarInfo_DDO = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr AvatarInfoMgrController = AvatarInfo_DDO.GetComponent<AvatarInfoMgr>();
		AvatarInfoMgrController.CBGetStageFriendBillBoardList();

		// CreateStageFriendsButton closes this wait message with flag 20000 once the rows are built.
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
	}
}
