using UnityEngine;

/// <summary>
/// The change-song arrow on a stage button ("Change_Songs_Button_section_stage"): a click shows the
/// stage's next song on its ButtonController.
/// </summary>
public class Change_Songs : MonoBehaviour {

	int Section;
	int Stage;

	public void GetSectionAndStageNum(int section, int stage) {
		Section = section;
		Stage = stage;
	}

	void OnClick() {
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0, 0);

		// The stage button is named as LoadMenuData looks it up: both numbers padded to two digits.
		string ButtonName = "Button_item_" + (Section < 10 ? "0" : "") + Section.ToString() + "_" + (Stage < 10 ? "0" : "") + Stage.ToString();
		GameObject StageButton = GameObject.Find(ButtonName);
		if (StageButton == null) {
			print("################################################# Change_Songs : NO " + ButtonName);
			return;
		}
		StageButton.GetComponent<ButtonController>().Change_Song_Button();
	}
}
