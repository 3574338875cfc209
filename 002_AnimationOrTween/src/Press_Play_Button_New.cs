/*
 * Plays a click sound and a particle burst. After 0.35 s it hides the burst, calls AvatarInfoMgr's
 * CBSendPreParingPlayGameInfo and posts a message with flag 10000.
 */
using UnityEngine;

public class Press_Play_Button_New : MonoBehaviour {

	GameObject ButtonClick_wave1_yellow_03036;

	// Use this for initialization
	void Start () {
		ButtonClick_wave1_yellow_03036 = GameObject.Find("ButtonClick_wave1_yellow_03036");
		if(ButtonClick_wave1_yellow_03036 == null){
			MonoBehaviour.print("################################################# ButtonClick_wave1_yellow_03036 : NO ButtonClick_wave1_yellow_03036");
		}
		ButtonClick_wave1_yellow_03036.SetActive(false);
	}

	public void  OnClick(){
		
		//Click Start Game Sound
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0.0f);
		Singleton<Avatar>.instance().iChooseASongButton = false;
		ButtonClick_wave1_yellow_03036.SetActive(true);
		ParticleSystem particleEffect = ButtonClick_wave1_yellow_03036.GetComponent<ParticleSystem>();
		particleEffect.Clear();
		particleEffect.Play(true);
		// Cancelling first means rapid clicks keep only one pending CloseUI, which fires 0.35 s
		// after the last click, so the request goes out once.
		CancelInvoke("CloseUI");
		Invoke("CloseUI",0.35f);
	}
	
	void CloseUI(){
		ButtonClick_wave1_yellow_03036.SetActive(false);
		GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr AvatarInfoMgrControll = avatarInfo.GetComponent<AvatarInfoMgr>();
		AvatarInfoMgrControll.CBSendPreParingPlayGameInfo();
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
	}   
}
