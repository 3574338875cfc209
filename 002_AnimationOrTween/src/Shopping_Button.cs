/*
 * Runs the same HIT_ICON carousel as Shop over ShopIcon_0 to ShopIcon_2, but without a scale tween
 * on press. The icon list comes from Load_Icon_Table, whose Awake must have run. IconKey is the
 * only state kept between presses, and after every press the middle slot's sprite name goes to
 * Avatar.ButtonFlowerYoung.
 */
using UnityEngine;
using System.Collections.Generic;

public class Shopping_Button : MonoBehaviour {
	
	List<Dictionary<string, string>> Icon_Type ;
	GameObject[] Icon_Obj_Array = new GameObject[3];
	List<int> IconKey = new List<int>();
	
	// Use this for initialization
	void Start () {
		Icon_Type = Load_Icon_Table.Icon_Table.getHitIconInfo();
		for(int i = 0 ; i < 3 ; ++i)
		{
			Icon_Obj_Array[i] =GameObject.Find("ShopIcon_"+i);
			int Index = i -1;
			// The start indices are Count-1, 0 and 1, so the middle slot shows the first icon and
			// the list needs at least two entries.
			if (Index == -1){Index = Icon_Type.Count-1;}
			Icon_Obj_Array[i].GetComponent<UISprite>().atlas = Resources.Load("Atlas/"+Icon_Type[Index]["Atlas"],typeof(UIAtlas)) as UIAtlas;
			Icon_Obj_Array[i].GetComponent<UISprite>().spriteName = Icon_Type[Index]["Sprite"];
			IconKey.Add(Index);
		}
	}
	
	/// <summary>
	/// Start fills IconKey and the slot array as the shop does; each press shifts every slot one icon.
	/// </summary>
	public void OnPress_RightButton()
	{
		int count = 0 ;
		List<int> tmp = new List<int>();

		foreach(int i in IconKey)
		{			
			int index = i-1;
			// With wrap-around, five icons at 4, 0, 1 become 3, 4, 0.
			if (index == -1){index = Icon_Type.Count - 1;}
			
			Icon_Obj_Array[count].GetComponent<UISprite>().atlas = Resources.Load("Atlas/"+Icon_Type[index]["Atlas"],typeof(UIAtlas)) as UIAtlas;
			Icon_Obj_Array[count].GetComponent<UISprite>().spriteName = Icon_Type[index]["Sprite"];
			
			tmp.Add(index);
			++count;
		}
		IconKey = tmp;		
		
		string tmpname = Icon_Obj_Array[1].GetComponent<UISprite>().name;
		Singleton<Avatar>.instance().ButtonFlowerYoung = Icon_Obj_Array[1].GetComponent<UISprite>().spriteName;
	}
	public void OnPress_LeftButton()
	{
		int count = 0;
		List<int> tmp = new List<int>();

		foreach(int i in IconKey)
		{			
			int index = i+1;
			// With wrap-around, five icons at 4, 0, 1 become 0, 1, 2.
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
