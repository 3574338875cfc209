/*
 * At Start, fills Label_Name and Label_Money from the shared Avatar, and has FaceManager show the
 * myFBID picture on Texture_Icon_Object_10 unless myFBID is "0". SetData is public, so other code
 * can call it again to refresh these fields.
 */
using UnityEngine;

public class SetPlayerInfo : MonoBehaviour {


	// Use this for initialization
	void Start () {
		SetData();
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void SetData () {
		GameObject Label_Name=GameObject.Find("Label_Name");
		UILabel Lb_Name=Label_Name.GetComponent("UILabel")as UILabel;
		Lb_Name.text=Singleton<Avatar>.instance().name;
		
		GameObject Label_Money=GameObject.Find("Label_Money");
		UILabel Lb_Money=Label_Money.GetComponent("UILabel")as UILabel;
		Lb_Money.text=Singleton<Avatar>.instance().money.ToString();
		
		if(Singleton<Avatar>.instance().myFBID!="0")
		{
			FaceManager.instance.ShowFromFBID(Singleton<Avatar>.instance().myFBID,"Texture_Icon_Object_10"); 
			
		}
		
	}
}
