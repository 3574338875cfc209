/*
 * Drives the three top-bar buttons. Each button carries this script and finds its role by matching
 * its object name against the three configured names. On press it plays a click sound and shows a
 * colored wave. After 0.4 seconds it opens the purchase web page, the friend page or the settings
 * page, then hides the wave again. The waves are found in Awake and hidden in Start, so that
 * instances loaded together can all find them before any instance hides them.
 */
using UnityEngine;

public class UpperButtonController : MonoBehaviour {
	public string Shop_Button_Name;//在Unity SencesMgr_UI -> Topbar中
	private GameObject Button1_particle;//在Unity SencesMgr_UI -> Topbar中
	public string Friend_Button_Name;//在Unity SencesMgr_UI -> Topbar中
	private GameObject Button2_particle;//在Unity SencesMgr_UI -> Topbar中
	public string Setting_Button_Name;//在Unity SencesMgr_UI -> Topbar中
	private GameObject Button3_particle;//在Unity SencesMgr_UI -> Topbar中

	private GameObject ButtonClick_wave2_blue;//在Unity SencesMgr_UI -> Topbar中
	private GameObject ButtonClick_wave2_purple;//在Unity SencesMgr_UI -> Topbar中
	private GameObject ButtonClick_wave2_red;//在Unity SencesMgr_UI -> Topbar中

	private MenuSencesMgr SencesMgr;
	void Awake () {
		SencesMgr = GameObject.Find("SencesMgr").GetComponent<MenuSencesMgr>();
		ButtonClick_wave2_blue = GameObject.Find("ButtonClick_wave2_blue");   
		ButtonClick_wave2_purple = GameObject.Find("ButtonClick_wave2_purple");
		ButtonClick_wave2_red = GameObject.Find("ButtonClick_wave2_red");

	}

	void Start () {
		ButtonClick_wave2_blue.SetActive(false);   
		ButtonClick_wave2_purple.SetActive(false);
		ButtonClick_wave2_red.SetActive(false);
	}

	void OnPress(bool isPressed) 
	{
		if (isPressed) 
		{
			AudioController.AudioMgr.PlaySound("02_buttom", false, 0.0f);
			if(this.gameObject.name == Shop_Button_Name)
			{
				ButtonClick_wave2_blue.SetActive(true);   
				// Invoke calls by method name, so these strings must match the method names
				// exactly.
				Invoke("openPurchasePages",0.4f);
			}
			else if(this.gameObject.name == Friend_Button_Name)
			{
				ButtonClick_wave2_purple.SetActive(true);
				Invoke("OpenFriendPages",0.4f);
			}
			else if(this.gameObject.name == Setting_Button_Name)
			{
				ButtonClick_wave2_red.SetActive(true);
				Invoke("OpneSettingPages",0.4f);
			}

		}
		
	}

	void openPurchasePages()
	{
		muse.Muse.openInAppPurchaseWeb();
		ButtonClick_wave2_blue.SetActive(false);
	}
	void OpenFriendPages()
	{
		SencesMgr.OpenFriendPage();
		GameObject AvatarInfo_DDOObj = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr _AvatarInfoMgr = AvatarInfo_DDOObj.GetComponent<AvatarInfoMgr>();
		_AvatarInfoMgr.CBCheckOutMail();
		// Sets the shared error singleton's message and flag while the mail check runs.
		Singleton< ErrorFlagSingleton >.instance().errorMessage = "\n網路通訊中，請稍候...";
		Singleton< ErrorFlagSingleton >.instance().errorFlag = 10000;
		ButtonClick_wave2_purple.SetActive(false);
	}

	void OpneSettingPages()
	{
		SencesMgr.OpneSettingPage();
		ButtonClick_wave2_red.SetActive(false);
	}

}
