/*
 * Keeps references to four friend panels and lets other code show or hide each one through its
 * setter; three start hidden, and Panel_FriendsMain stays as the scene left it.
 */
using UnityEngine;

public class Panel_Friend_MenuControll : MonoBehaviour {

	GameObject Panel_FriendsMain, Panel_CheckMail, Panel_InviteFriends, Panel_FriendSystem;
	public GameObject Label_MailNumberCounter, UI_Button_22, UI_Button_22Dark, UI_Button_22Light;
	UILabel mailCounter;
	// Use this for initialization
	
	void Awake() {
		Panel_FriendsMain = GameObject.Find("Panel_FriendsMain");
		// GameObject.Find skips inactive objects, so each panel is found before it is hidden, and
		// the stored reference is what lets the setters show it again.
		Panel_CheckMail = GameObject.Find("Panel_CheckMail");
		Panel_CheckMail.SetActive(false);
		Panel_InviteFriends = GameObject.Find("Panel_InviteFriends");
		Panel_InviteFriends.SetActive(false);
		Panel_FriendSystem = GameObject.Find("Panel_FriendSystem");
		Panel_FriendSystem.SetActive(false);
	}
	
	public void Set_Panel_FriendsMain(bool setting) {
		Panel_FriendsMain.SetActive(setting);
	}
	
	public void Set_Panel_InviteFriends(bool setting) {
		Panel_InviteFriends.SetActive(setting);
	}
	
	public void Set_Panel_CheckMail(bool setting) {
		Panel_CheckMail.SetActive(setting);
	}
	
	public void Set_Panel_FriendSystem(bool setting) {
		Panel_FriendSystem.SetActive(setting);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
