/*
 * When no song choice is in progress, a click takes the shared iChooseASongButton lock and plays
 * the item's particle burst. It then posts a confirmation message with errorFlag 5 on
 * ErrorFlagSingleton and hides the burst 0.5 seconds later.
 */
using UnityEngine;

public class WantNewSongs : MonoBehaviour {
	
	private GameObject ButtonClick_ChoiceStage_Button_item_003;
	private ParticleSystem ButtonClick_ChoiceStage_Button_item_003_particleEffect;
	void Start(){
		ButtonClick_ChoiceStage_Button_item_003 = GameObject.Find("ButtonClick_ChoiceStage_Button_item_003");
		ButtonClick_ChoiceStage_Button_item_003_particleEffect=ButtonClick_ChoiceStage_Button_item_003.GetComponent<ParticleSystem>();
	}

	void OnClick(){
		if(!Singleton<Avatar>.instance().iChooseASongButton){
			Singleton<Avatar>.instance().iChooseASongButton = true;
			ButtonClick_ChoiceStage_Button_item_003.SetActive(true);
			ButtonClick_ChoiceStage_Button_item_003_particleEffect.Clear();
			ButtonClick_ChoiceStage_Button_item_003_particleEffect.Play(true);
			
			Singleton<ErrorFlagSingleton>.instance().errorMessage = "是否確認要花費金幣刷新歌曲？";
			Singleton<ErrorFlagSingleton>.instance().errorFlag = 5;
			
			// Close_Button_Shining only hides the effect, so iChooseASongButton stays true after
			// it runs.
			Invoke("Close_Button_Shining",0.5f);
		}
		
	}
	
	public void Close_Button_Shining(){
		ButtonClick_ChoiceStage_Button_item_003.SetActive(false);
	}
}
