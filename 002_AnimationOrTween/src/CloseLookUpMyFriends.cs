using UnityEngine;

/// <summary>
/// "ThisStageFriends_section_stage" on a stage button: a click closes the friend list that
/// ClickLookUpMyFriends opened for that stage, removing its rows as Press_Play_Button.ClosePage does, and
/// hides the rank panel again.
/// </summary>
public class CloseLookUpMyFriends : MonoBehaviour {

	int Section;
	int Stage;

	public void GetSectionAndStageNum(int section, int stage) {
		Section = section;
		Stage = stage;
	}

	void OnClick() {
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0, 0);

		// The shown list belongs to NowSection and NowStage; another stage's list is left alone.
		if (Singleton<Avatar>.instance().NowSection != Section || Singleton<Avatar>.instance().NowStage != Stage) {
			return;
		}

		// Rows are named by CreateSendFriendsPowerButtonMgr: the rank padded to five digits, then the ID.
		foreach (System.Collections.Generic.Dictionary<string, object> Friend in Singleton<Avatar>.instance().ThisStageFriendsRankList) {
			string Rank = System.Convert.ToInt32(Friend["Rank"]).ToString("00000");
			GameObject Row = GameObject.Find("Button_FriendsRank_SendPower_" + Rank + "_" + Friend["ID"].ToString());
			if (Row != null) {
				Row.SetActive(false);
				Destroy(Row);
			}
		}
		Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();
		GameObject.FindGameObjectWithTag("Panel_easy_UIGrid").GetComponent<ButtonMainController>().Panel_play.SetActive(false);
	}
}
