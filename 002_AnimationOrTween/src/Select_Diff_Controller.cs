/*
 * Builds the section buttons under this UIGrid. Start reads the section count from LoadMenuData
 * and removes the UIDraggablePanel from Select_Diff_view when there are fewer than
 * howManyButtonNeedTheBar sections. For each section it instantiates ImageButton_ui090, fills its
 * label and atlas/sprite from LoadMenuData, gives the index to DifficultyButton2 and adds a
 * staggered slide-in. Update sorts and repositions the grid every frame.
 */
using UnityEngine;

public class Select_Diff_Controller : MonoBehaviour {
	public float keepW;
	public float keepD = -215f;
	public int buttonHeight = 120;
	public int howManyButtonNeedTheBar = 5;

	
	string UnionCountName(int num)
	{
		// Pads to two digits (7 becomes "07", 12 stays "12"), so button names compare as text in
		// index order up to 99 when the grid sorts them.
		string CountName = null;
		if(num < 10)
		{
			CountName = "0" + num.ToString();
		}
		else
			CountName = num.ToString();
		return CountName;
	}
	void Update()
	{
		UIGrid Panel_easy_UIGrid=gameObject.GetComponent<UIGrid>();
		Panel_easy_UIGrid.sorted=true;
		Panel_easy_UIGrid.Reposition();
		
	}
	void Start () {
		GameObject Panel_easy_UIGrid_Obj=GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
		if(Panel_easy_UIGrid_Obj==null){print("#################################################" +
					" SelectDifficulty : NO Panel_easy_UIGrid");}
		LoadMenuData loadMenuData=Panel_easy_UIGrid_Obj.GetComponent<LoadMenuData>();
		
		int Count =loadMenuData.CountSectionItemNum();
		if(Count<howManyButtonNeedTheBar)//少於5個段落 把卷軸刪掉
		{
			GameObject Select_Diff_view=GameObject.FindGameObjectWithTag("Select_Diff_view");
			UIDraggablePanel UIDraggablePanel=Select_Diff_view.GetComponent<UIDraggablePanel>();
			Destroy(UIDraggablePanel);
		}else{
			
		}
		for(int i=0;i<Count;i++)
		{
			GameObject Button_Items = (GameObject)Instantiate(Resources.Load("Prefabs/UI/ImageButton_ui090"));
			string ObjName = UnionCountName(i);
			Button_Items.name="0_ImageButton_ui090"+ObjName;
			Button_Items.transform.parent=gameObject.transform;
			// Each row sits buttonHeight below the one before; with the default values, i = 2
			// gives y = -215 - 240 = -455.
			Button_Items.transform.localPosition = new Vector3(keepW,keepD + i*-buttonHeight,0f);
			Button_Items.transform.localScale = new Vector3(1,1,1);
			
			// Find by the prefab's child name reaches the copy just instantiated only because
			// every earlier copy was renamed in its own pass, so each rename must stay right after
			// its Find.
			GameObject Label_Stage_Obj=GameObject.Find("Label_Stage_ui090");
			Label_Stage_Obj.name="Label_Stage_ui090"+ObjName;
			UILabel Label_Stage = Label_Stage_Obj.GetComponent<UILabel>();
			Label_Stage.text = loadMenuData.GetDiffButtonName(i);
			
			GameObject Sprite_Main_Obj=GameObject.Find("Sprite_Main_ui090");
			Sprite_Main_Obj.name="Sprite_Main_ui090"+ObjName;
			UISprite Sprite_ui090 = Sprite_Main_Obj.GetComponent<UISprite>();
			
			
			string AtlasAndSprite=loadMenuData.GetDiffPictureName(i);
			string[] value ;
			value = AtlasAndSprite.Split('/');
			Sprite_ui090.atlas =Resources.Load("Atlas/"+value[0],typeof(UIAtlas))as UIAtlas;
			Sprite_ui090.spriteName = value[1];
			
			//ChangeButtonBackGround
			UIImageButton ImageButton_090=Button_Items.GetComponent<UIImageButton>();
			ImageButton_090.hoverSprite=value[1];
			ImageButton_090.normalSprite=value[1];
			ImageButton_090.pressedSprite=value[1];
			DifficultyButton2 DifficultyButtonScript=Button_Items.GetComponent<DifficultyButton2>();
			DifficultyButtonScript.GiveBtnSectionNum(i);
			
			// Each button slides from x = keepW to 0 over 0.2 s, starting 0.2 s after the one
			// before; i = 2 starts at 0.4 s and ends at 0.6 s.
			TweenPosition TweenPosit = Button_Items.AddComponent("TweenPosition")as TweenPosition;
			TweenPosit.from = new Vector3(keepW,keepD +i*-buttonHeight, 0f);
			TweenPosit.to = new Vector3(0f,keepD +i*-buttonHeight, 0f);
			TweenPosit.duration = 0.2f;
			TweenPosit.delay = 0.2f*i;
			TweenPosit.Play(true);
			
		}
		
		
		UIGrid Panel_easy_UIGrid=gameObject.GetComponent<UIGrid>();
		Panel_easy_UIGrid.Reposition();
	}
	
}
