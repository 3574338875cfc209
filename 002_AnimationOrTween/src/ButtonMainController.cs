using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the older stage list: for each section of the Stage table one stage button a stage, from the
/// player's stage data, kept in one group a section. SelectDifficulty opens a section's group.
/// </summary>
public class ButtonMainController : MonoBehaviour {
	public GameObject Panel_play;
	public GameObject Panel_Start;
	public float keepD = 0f;
	public int buttonHeight = 240;
	private List<List<GameObject>> ButtonArray = new List<List<GameObject>>();

	// Use this for initialization
	void Start () {
		// The player's stage data comes first; AvatarInfoMgr.Update then calls CreateButtons.
		GameObject AvatarInfo_DDO = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr AvatarInfoMgrController = AvatarInfo_DDO.GetComponent<AvatarInfoMgr>();
		AvatarInfoMgrController.CBGetSectionData();
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
	}

	public void CreateButtons() {
		LoadMenuData loadMenuData = gameObject.GetComponent<LoadMenuData>();
		for (int section = 0; section < Singleton<StageInfo>.instance().SectionNum; section++) {
			List<GameObject> SectionButtonArray = new List<GameObject>();
			for (int stage = 0; stage < Singleton<StageInfo>.instance().Evy_Section_Object_Num[section]; stage++) {
				GameObject StageButton = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/Button_item"));

				StageButton.transform.parent = gameObject.transform;
				// The name LoadMenuData.GiveSongSerialNum looks the button up by: both numbers in two digits.
				StageButton.name = "Button_item_" + section.ToString("00") + "_" + stage.ToString("00");
				StageButton.transform.localPosition = new Vector3(0, keepD + stage*-buttonHeight, 0);
				StageButton.transform.localScale = new Vector3(1,1,1);

				// A row is section, stage, played, won, stars; a stage with no row is locked.
				List<int> Row = new List<int>(new int[] { section, stage, 0, 0, 0 });
				foreach (List<int> Item in Singleton<Avatar>.instance().PlayerStageInfo) {
					if (Item[0] == section && Item[1] == stage) {
						Row = Item;
					}
				}
				StageButton.GetComponent<ButtonController>().ChangeLabelNum(section, stage, Row[2], Row[3], Row[4]);
				loadMenuData.GiveSongSerialNum(section, stage);

				SectionButtonArray.Add(StageButton);
			}
			ButtonArray.Add(SectionButtonArray);

			// The section's count of finished stages, read from the same data once it is in.
			GameObject Label_OverStage = GameObject.Find("Label_OverStage_" + section.ToString());
			Label_OverStage.AddComponent<Section_GetOverStage_Num>().GiveBtnSectionNum(section);
		}
		CloseButton();

		Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
	}

	/// <summary>
	/// Shows section n's stage buttons and hides the others'; the stage's server calls send section n.
	/// </summary>
	public void OpenButton(int n) {
		CloseButton();
		Singleton<Avatar>.instance().NowSection = n;
		for (int i = 0; i < ButtonArray[n].Count; i++) {
			ButtonArray[n][i].SetActive(true);
		}
	}

	public void CloseButton() {
		for (int m = 0; m < ButtonArray.Count; m++) {
			for (int i = 0; i < ButtonArray[m].Count; i++) {
				ButtonArray[m][i].SetActive(false);
			}
		}
	}
}
