/*
 * A three-slot carousel of HIT_ICON entries from Load_Icon_Table, whose Awake must run first.
 * IconKey holds the icon index shown in each of ShopIcon_0 to ShopIcon_2. Each press restarts the
 * middle slot's scale tween, shifts every index by one with wrap-around, reloads each slot's atlas
 * and sprite, and stores the middle sprite name in Avatar.ButtonFlowerYoung.
 */
using UnityEngine;
using System.Collections.Generic;

public class Shop : MonoBehaviour {
	
	List<Dictionary<string, string>> Icon_Type ;
	GameObject[] Icon_Obj_Array = new GameObject[3];
	List<int> IconKey = new List<int>();

	// Use this for initialization
	void Start () {
		Icon_Type = Load_Icon_Table.Icon_Table.getHitIconInfo();
		GameObject Select_Button_Panel=GameObject.Find("Select_Button_Panel");
		for(int i = 0 ; i < 3 ; ++i)
		{
			Icon_Obj_Array[i] =GameObject.Find("ShopIcon_"+i);
		
			int Index = i -1;
			// The slots start at indices Count-1, 0 and 1, so five icons give 4, 0, 1. Slot 2
			// needs index 1, so the list must hold at least two icons.
			if (Index == -1){Index = Icon_Type.Count-1;}
			Icon_Obj_Array[i].GetComponent<UISprite>().atlas = Resources.Load("Atlas/"+Icon_Type[Index]["Atlas"],typeof(UIAtlas)) as UIAtlas;
			Icon_Obj_Array[i].GetComponent<UISprite>().spriteName = Icon_Type[Index]["Sprite"];
			IconKey.Add(Index);
		}
	}
	
	public void OnPress_RightButton()
	{
		int count = 0 ;
		List<int> tmp = new List<int>();
		
		// Calling Reset before Play restarts the scale tween from its beginning on every press.
		Icon_Obj_Array[1].GetComponent<TweenScale>().Reset();
		Icon_Obj_Array[1].GetComponent<TweenScale>().Play(true);
		
		foreach(int i in IconKey)
		{			
			// A right press moves each slot back one index with wrap-around: with five icons, 4,
			// 0, 1 becomes 3, 4, 0.
			int index = i-1;
			if (index == -1){index = Icon_Type.Count - 1;}
			
			Icon_Obj_Array[count].GetComponent<UISprite>().atlas = Resources.Load("Atlas/"+Icon_Type[index]["Atlas"],typeof(UIAtlas)) as UIAtlas;
			Icon_Obj_Array[count].GetComponent<UISprite>().spriteName = Icon_Type[index]["Sprite"];
			
			tmp.Add(index);
			++count;
		}
		IconKey = tmp;
		Singleton<Avatar>.instance().ButtonFlowerYoung = Icon_Obj_Array[1].GetComponent<UISprite>().spriteName;
	}
	public void OnPress_LeftButton()
	{
		int count = 0;
		List<int> tmp = new List<int>();
		
		Icon_Obj_Array[1].GetComponent<TweenScale>().Reset();
		Icon_Obj_Array[1].GetComponent<TweenScale>().Play(true);
		
		foreach(int i in IconKey)
		{			
			// A left press moves each slot forward one index with wrap-around: 4, 0, 1 becomes 0,
			// 1, 2.
			int index = i+1;
			if (index >= Icon_Type.Count){index = 0;}
			
			Icon_Obj_Array[count].GetComponent<UISprite>().atlas = Resources.Load("Atlas/"+Icon_Type[index]["Atlas"],typeof(UIAtlas)) as UIAtlas;
			Icon_Obj_Array[count].GetComponent<UISprite>().spriteName = Icon_Type[index]["Sprite"];
			
			tmp.Add(index);
			++count;
		}
		IconKey = tmp;
		Singleton<Avatar>.instance().ButtonFlowerYoung = Icon_Obj_Array[1].GetComponent<UISprite>().spriteName;
	}
}
