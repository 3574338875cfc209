/*
 * Handles the confirm click on the avatar-name input. Start finds the typed text's UILabel by
 * object name. Once a name has been created, clicks are ignored. Otherwise a click either reports
 * an empty-name error or stores the name on the Avatar singleton and raises a confirmation message
 * through ErrorFlagSingleton.
 */
using UnityEngine;

public class InputAvatarName : MonoBehaviour {

    private GameObject Label_Avatar_Name = null;
    private UILabel UILabel_inputName = null;

    private GameObject LoadMenuScenes = null;
    private LoadMenu SendAvatarInfo = null;
	// Use this for initialization
	void Start () {

        Label_Avatar_Name = GameObject.Find("Label_Avatar_Name");
        UILabel_inputName = Label_Avatar_Name.GetComponent<UILabel>();

        LoadMenuScenes = GameObject.Find("LoadMenuScenes");
        SendAvatarInfo = LoadMenuScenes.GetComponent<LoadMenu>();
	}
    void OnClick()
    {
        if (Singleton<Avatar>.instance().CreateName)
        {
            return;
        }
        // The placeholder prompt text counts as empty, so an untouched field takes the error
        // branch just like a blank one.
        if (UILabel_inputName.text.Length <= 0 || UILabel_inputName.text == "請輸入名稱")
        {
            Singleton<ErrorFlagSingleton>.instance().errorMessage = "名稱至少輸入一個字！";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 33;
        }
        else
        {
            Singleton<Avatar>.instance().name = UILabel_inputName.text;

            Singleton<ErrorFlagSingleton>.instance().errorMessage = "確認您的名稱是\n\n\"" + Singleton<Avatar>.instance().name + "\"\n\n嗎？";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 333;
        }

    }
}
