/*
 * Drives a play-again button. Start hides the button's particle object and writes twice the needed
 * power from the shared Avatar singleton into a label. A click plays the sound, clears
 * iChooseASongButton and plays the particle burst. 0.35 seconds later CloseUI hides the burst and
 * asks the AvatarInfoMgr on AvatarInfo_DDO to prepare the section again.
 */
using UnityEngine;

public class Play_This_Song_Again : MonoBehaviour {
	
	private GameObject ButtonClick_wave1_yellow_03036_Again;
	private GameObject Label_Select11_Again_power;
	
	void Start(){
		ButtonClick_wave1_yellow_03036_Again = GameObject.Find("ButtonClick_wave1_yellow_03036_Again");
		if(ButtonClick_wave1_yellow_03036_Again == null){
			print("################################################# ButtonClick_wave1_yellow_03036_Again : NO ButtonClick_wave1_yellow_03036_Again"); 
		}
		// The object is found while it is still active and hidden only afterwards. GameObject.Find
		// skips inactive objects, so later clicks depend on this stored reference.
		ButtonClick_wave1_yellow_03036_Again.SetActive(false);
		
		Label_Select11_Again_power = GameObject.Find("Label_Select11_Again_power");
		UILabel Label = Label_Select11_Again_power.GetComponent<UILabel>();
		// needPower is held as a string, so it is parsed before doubling: "15" shows as 30. A
		// non-numeric value makes int.Parse throw.
		int doublePower=int.Parse(Singleton<Avatar>.instance().needPower)*2;
		Label.text = doublePower.ToString();
	}
	
	public void OnClick(){
		AudioController.AudioMgr.PlaySound ("02_buttom", false);
		Singleton<Avatar>.instance().iChooseASongButton = false;
		
		ButtonClick_wave1_yellow_03036_Again.SetActive(true);
		ParticleSystem particleEffect = ButtonClick_wave1_yellow_03036_Again.GetComponent<ParticleSystem>();
		particleEffect.Clear();
		particleEffect.Play(true);
		// Invoke calls CloseUI by name once the burst has had time to show, so renaming CloseUI
		// would stop the call.
		Invoke("CloseUI",0.35f);
		
	}
	
	void CloseUI(){
		

		ButtonClick_wave1_yellow_03036_Again.SetActive(false);
		GameObject avatarInfoObject = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr avatarInfoMgr = avatarInfoObject.GetComponent<AvatarInfoMgr>();
		avatarInfoMgr.CBPreparePlaySectionAgain();
	}
}
