/*
 * Builds the current stage's friend ranking from Avatar.ThisStageFriendsRankList. CreateBillBoard
 * shows a no-friends tip when the list is empty. Otherwise it instantiates one
 * FinalScene_BillBoard per entry under Panel_Rank_Grid, and GiveSendFriendsPowerButtonInfo fills
 * and renames that row's children. SelectItemList keeps each row's Button_inviteFB in list order,
 * so getSelectItemFBID can map a clicked button back to its entry's FBID. Each call to
 * CreateBillBoard finishes by setting an ErrorFlagSingleton flag and message.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShowBillBoard : MonoBehaviour {
	private List<GameObject> SelectItemList = new List<GameObject>();
	private GameObject Label_Friend_Rank_NOFriend_Tip;
	string SendFriendsPowerAccNum;
	public float keepD = -285f;
	public int buttonHeight = 130;
	
	
	void Awake()
	{
		// Find returns only active objects, so the tip must be active at Awake; CreateBillBoard
		// later switches it on or off through this reference.
		Label_Friend_Rank_NOFriend_Tip=GameObject.Find("Label_Friend_Rank_NOFriend_Tip");
	}
	string UnionCountName(int num)
	{
		string CountName = null;
		if(num < 10)
		{
			// Pads to five digits (7 becomes "00007", 123 becomes "00123"), so row names compare
			// as text in rank order up to 99999.
			CountName = "0000"+num.ToString();
		}
		else if(num < 100)
		{
			CountName = "000" + num.ToString();
		}
		else if(num < 1000)
		{
			CountName = "00" + num.ToString();
		}
		else if(num < 10000)
		{
			CountName = "0" + num.ToString();
		}
		else
			CountName = num.ToString();
		return CountName;
	}
	public void CreateBillBoard()
	{
		gameObject.SetActive(true);
		int i=0;
		int rankCount=Singleton<Avatar>.instance().ThisStageFriendsRankList.Count;

		if(rankCount<=0)
		{
			Label_Friend_Rank_NOFriend_Tip.SetActive(true);
		}else{
			Label_Friend_Rank_NOFriend_Tip.SetActive(false);
			for(;i<rankCount;i++)
			{
				GameObject Button_Items = (GameObject)Instantiate(Resources.Load("Prefabs/UI/FinalScene_BillBoard"));
				// On every pass, all labels with either tag in the scene, including earlier rows,
				// are given MyDynamicFont_CHT.
				GameObject[] Label_Cht=GameObject.FindGameObjectsWithTag("Label_Cht");
				GameObject[] Label_Eng=GameObject.FindGameObjectsWithTag("Label_Eng"); 
				foreach (GameObject Item in Label_Cht) {
					Item.GetComponent<UILabel>().font = ((GameObject)Resources.Load("Font/MyDynamicFont_CHT")).GetComponent<UIFont>();  
				}
				foreach (GameObject Item in Label_Eng) {
					Item.GetComponent<UILabel>().font = ((GameObject)Resources.Load("Font/MyDynamicFont_CHT")).GetComponent<UIFont>(); 
				}
				// The invite button is added here before GiveSendFriendsPowerButtonInfo runs,
				// because that method reads SelectItemList at the same index i.
				SelectItemList.Add(Button_Items.transform.FindChild("Button_inviteFB").gameObject);
				Button_Items.transform.parent = GameObject.Find("Panel_Rank_Grid").transform;
				// For example, Rank 3 and ID 42 give the name BillBoard_00003_42.
				Button_Items.name = "BillBoard_"+UnionCountName(System.Convert.ToInt32(Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["Rank"]))+"_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["ID"].ToString();
				Button_Items.transform.localPosition = new Vector3(0f,(keepD + i*-buttonHeight),-300);
				Button_Items.transform.localScale = new Vector3(1,1,1);
				GiveSendFriendsPowerButtonInfo(i, Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["ID"].ToString(),Button_Items);		
			}
			UIGrid Panel_Rank_Grid=GameObject.Find("Panel_Rank_Grid").GetComponent("UIGrid")as UIGrid;
			Panel_Rank_Grid.Reposition();
		}

		// Flag 20000 with the waiting message is set even when the list is empty. If PlayerPrefs
		// has openurl equal to 0, which is also what GetInt returns when the key is missing, flag
		// 201 with another message replaces it.
		Singleton<ErrorFlagSingleton>.instance().errorMessage ="\n網路通訊中，請稍候..."; 
		Singleton<ErrorFlagSingleton>.instance().errorFlag =20000;
		if(PlayerPrefs.GetInt("openurl")==0)
		{
			Singleton<ErrorFlagSingleton>.instance().errorMessage ="歡迎推薦給您的朋友，\n同時給予唯舞獨尊9Tap五星的評價鼓勵!";
			Singleton<ErrorFlagSingleton>.instance().errorFlag = 201;
		}
		
	}
    void GiveSendFriendsPowerButtonInfo(int count,string ID,GameObject Button_items)
	{
		// This field is overwritten for each row, so after the loop it holds the last row's ID.
		SendFriendsPowerAccNum = ID;
		// The new row's children still have the prefab's names, and renaming each one right after
		// its Find stops the next row's lookup from reaching an older copy.
		GameObject Texture_Button_SendPower_Obj=GameObject.Find("Texture_Button_SendPower");
		Texture_Button_SendPower_Obj.name = "Texture_Button_SendPower_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
		// An FBID of "0" loads no picture and hides that row's invite button.
		if(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["FBID"].ToString()!="0")
		{
			FaceManager.instance.ShowFromFBID(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["FBID"].ToString(),Texture_Button_SendPower_Obj.name);
		}else{		
			SelectItemList[count].SetActive(false);
		}		
		GameObject Label_RankName_Obj=GameObject.Find("Label_RankName");
		Label_RankName_Obj.name = "Label_RankFriendsName_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
		UILabel Label_RankName = Label_RankName_Obj.GetComponent<UILabel>();
		Label_RankName.text = Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["Name"].ToString();
		
		GameObject Label_RankScore_Obj=GameObject.Find("Label_RankScore");
		Label_RankScore_Obj.name = "Label_RankScore_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
		UILabel Label_RankScore = Label_RankScore_Obj.GetComponent<UILabel>();
		Label_RankScore.text = Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["Score"].ToString();
		
		GameObject Label_RankNum_Obj=GameObject.Find("Label_RankNum");
		Label_RankNum_Obj.name = "Label_RankNum_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
		UILabel Label_RankNum = Label_RankNum_Obj.GetComponent<UILabel>();
		// Stored ranks start at 0, so a Rank of 0 is shown as "1".
		Label_RankNum.text = ((int.Parse(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["Rank"].ToString())+1).ToString());
		
		

		
		GameObject Sprite_Icon_Object_BillBoard01_Obj=GameObject.Find("Sprite_Icon_Object_BillBoard01");if(Sprite_Icon_Object_BillBoard01_Obj==null){print("#################################################" +
					" CreateFriendsButtonMgr : NO Sprite_Icon_Object_BillBoard01");}
		Sprite_Icon_Object_BillBoard01_Obj.name="Sprite_Icon_Object_BillBoard01_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();

		// Only the first row (count 0) gets sprite UI_BaseMap_32, resized to its pixel size.
		if(count==0)
		{
			UISprite Sprite_Icon_Object_BillBoard01 = Sprite_Icon_Object_BillBoard01_Obj.GetComponent<UISprite>();
			Sprite_Icon_Object_BillBoard01.spriteName = "UI_BaseMap_32";
			Sprite_Icon_Object_BillBoard01.MakePixelPerfect();
		}
		GameObject TiledSpecular_UI_Object_08Light_4_Obj=GameObject.Find("TiledSpecular_UI_Object_08Light_4");if(TiledSpecular_UI_Object_08Light_4_Obj==null){print("#################################################" +
					" CreateFriendsButtonMgr : NO TiledSpecular_UI_Object_08Light_4");}
		TiledSpecular_UI_Object_08Light_4_Obj.name="TiledSpecular_UI_Object_08Light_4_"+Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();

		// IDs are compared as strings. The player's own row hides its invite button and keeps the
		// highlight; every other row hides the highlight.
		if(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString()==Singleton<Avatar>.instance().AccNum.ToString())
		{
			SelectItemList[count].SetActive(false);

		}else{
			TiledSpecular_UI_Object_08Light_4_Obj.SetActive(false);

		}
		
	}
	
    public string getSelectItemFBID(GameObject SelectItem)
	{
		// The background sprite changes before the search runs, even for an item that is not in
		// the list, in which case the method returns "None".
		SelectItem.transform.FindChild("Button_inviteFB_Background").GetComponent<UISlicedSprite>().spriteName = "UI_Button_33";
		for(int i=0;i<SelectItemList.Count;i++)
		{
			if(SelectItemList[i] == SelectItem)
			{
				return Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["FBID"].ToString();
			}
		}
		return "None";
	}
}
