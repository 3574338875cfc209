/*
 * Shows a shine effect when this button is clicked, then asks the shared error singleton to show a
 * message whose text and flag depend on whether the player has fewer than 8 stages. The shine is
 * hidden again half a second later.
 */
using UnityEngine;

public class AddMoreRandomButton : MonoBehaviour {
	GameObject ButtonClick_ChoiceStage_Button_item_002;
	ParticleSystem ButtonClick_ChoiceStage_Button_item_002_particleEffect;
	
		
	void Start () {
	    // GameObject.Find only returns active objects, so the shine object must be active when
	    // Start runs; the cached reference keeps working after it is deactivated.
	    ButtonClick_ChoiceStage_Button_item_002 = GameObject.Find("ButtonClick_ChoiceStage_Button_item_002");
	    ButtonClick_ChoiceStage_Button_item_002_particleEffect = ButtonClick_ChoiceStage_Button_item_002.GetComponent<ParticleSystem>();
	}
		
    void OnClick()
    {        
        // The avatar flag is set to true first and is not cleared here, so later clicks do nothing
        // until other code resets it.
        if(Singleton<Avatar>.instance().iChooseASongButton == false) {
            Singleton<Avatar>.instance().iChooseASongButton = true;
            
            ButtonClick_ChoiceStage_Button_item_002.SetActive(true);
            // Clear before Play(true) restarts the particles, and their children, from empty
            // instead of adding to a burst that is still running.
            ButtonClick_ChoiceStage_Button_item_002_particleEffect.Clear();
            ButtonClick_ChoiceStage_Button_item_002_particleEffect.Play(true);
           
            if(Singleton<Avatar>.instance().PlayerStageInfo_New.Count < 8) {
                Singleton<ErrorFlagSingleton>.instance().errorMessage = "是否確認要耗費體力加一首歌？";
                Singleton<ErrorFlagSingleton>.instance().errorFlag = 4; 
            } else {
                Singleton<ErrorFlagSingleton>.instance().errorMessage = "增加歌曲已達上限！";
                Singleton<ErrorFlagSingleton>.instance().errorFlag = 6; 
            }
            
            Invoke("Close_Button_Shining", 0.5f);
        }
    }
    
    public void Close_Button_Shining()
    { 
        ButtonClick_ChoiceStage_Button_item_002.SetActive(false);
    }
}
