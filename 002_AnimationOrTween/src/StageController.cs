/*
 * Runs the stage's timed icon spawning on nine buttons and tracks the stage's goals. Start shows
 * up to five goal icons on the left, built from getCondition. StartCreateRandomIcon later builds
 * sorted millisecond spawn lists for each icon name. Update then spawns an icon whenever the next
 * time for a name has passed. A touched button that holds a live icon plays the icon's sound and
 * effect. It then calls MainCtrl.IconFunction or raises a collect count shown on the goal's label.
 * IsStageFinish compares the counts with their targets and copies the results into the Avatar
 * singleton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

public class StageController : MonoBehaviour {

	/// <summary>
	/// Slots 0 to 8, filled by CacheButtonIconObject; every slot must be set before CreatIcon picks
	/// one at random.
	/// </summary>
	private GameObject[] ButtonArray = new GameObject[9];
	/// <summary>
	/// The button's normal icon, hidden while a spawned icon sits on the same button.
	/// </summary>
	private GameObject[] IconArray = new GameObject[9];


	private List<string> StageConditionList;	//本關完成目標

	/// <summary>
	/// Maps each icon name to its spawn times in milliseconds, ascending; Update takes the head,
	/// and CreatIcon adds a new time back when it must postpone.
	/// </summary>
	private Dictionary<string,List<float>> IcnoRandomTimeDict = new Dictionary<string, List<float>>();

	/// <summary>
	/// Holds buttons in spawn order; each CloseButton call dequeues the oldest one, not necessarily
	/// the button whose timer fired.
	/// </summary>
	private Queue <GameObject> ButtonQueue = new Queue<GameObject>();
	/// <summary>
	/// Maps a button to the live spawned icon on it; a touch counts only while the entry exists.
	/// </summary>
	private Dictionary <GameObject,GameObject> ButtonPressDict = new Dictionary<GameObject, GameObject>();
	private bool FunctionCreateFlag;										//功能Icon決定要產生後才可以讓icon產生式
	private GameObject[] ConditionIconArray = new GameObject[5];			//icon的狀態顯示Array(放在左側)
	private GameObject[] ConditionLableArray = new GameObject[5];			//icon的狀態顯示Array(放在左側)
	/// <summary>
	/// Maps a goal's icon index to [label GameObject, target]; for score goal "1" the target is
	/// stored already multiplied by 1000.
	/// </summary>
	private  Dictionary<string,List<object>> StageLabelDict = new Dictionary<string,List<object>>();
	/// <summary>
	/// Maps an icon index to how many of its collect icons were touched.
	/// </summary>
	private  Dictionary<string,int> CollectCountDict = new Dictionary<string,int>();
	private GameObject[] AdvanceIconArray = new GameObject[9];				//放Avatar進階Icon Object的Array

	void Start () {
		// Finds the five goal slots while they are still active, since GameObject.Find skips
		// inactive objects, then hides them so Condition_Collect can treat an inactive slot as
		// free.
		for(int iCount=0;iCount<=4;iCount++)
		{
			GameObject ConditionIcnoObject = GameObject.Find("Condition_"+iCount);
			GameObject ConditionLableObject = GameObject.Find("Condition_Label_"+iCount);
			ConditionIconArray[iCount] = ConditionIcnoObject;
			ConditionLableArray[iCount] = ConditionLableObject;

			ConditionLableObject.SetActive(false);
			ConditionIcnoObject.SetActive(false);
		}

		ShowCondition();
	}

	//場景的焦點Icon角色已經決定之後所以產生功能Icon的行為
	void Update()
	{
		// While paused, pauses the music and sets timeScale to 0 every frame, and nothing spawns.
		if(Singleton<Avatar>.instance().IsPause == true)
		{
			MusicController.MusicMgr.MusicPause();
			Time.timeScale = 0;
			
		}
		else if(FunctionCreateFlag == true)
		{

			// Lists stay sorted, so the head is the first time that can be due; after it is
			// removed and spawned, the break ends the loop over the list that was just changed,
			// allowing at most one spawn per name per frame.
			foreach(KeyValuePair<string,List<float>> item in IcnoRandomTimeDict){
			
				foreach(float spawnTime in item.Value)
				{
					if(MusicController.MusicMgr.getAudioTime() * 1000 > spawnTime)
					{
						IcnoRandomTimeDict[item.Key].RemoveAt(0);
						CreatIcon(item.Key);
						break;
					}
				}
			}
				 			
		} 

	}

	/// <summary>
	/// Entry 0 of the stage info is "0" for no function icons, or "index|min~max" items joined by
	/// ';'. Example: "3|2~4" gives the icon of index 3 a count from 2 to 4, since Range with ints
	/// excludes the upper bound and maxCount+1 makes it inclusive.
	/// </summary>
	Dictionary<string,int> getFunctionIcon(){
		string InfoString = Singleton<StageInfo>.instance().Global_StageInfoArray[0];
		Dictionary<string,int> ReturnDict = new Dictionary<string,int>();
		// The "None" entry tells StartCreateRandomIcon that there are no function icons.
		if(InfoString == "0"){
			ReturnDict.Add("None",0);
			return ReturnDict;
		}
		
		// Without ';' the whole string is one "index|min~max" item.
		if(InfoString.IndexOf(';')!=-1){
			foreach(string Str in InfoString.Split(';')){
				string ShowName = Str.Split('|') [0];
				string NumString = Str.Split('|') [1];
				int minCount = int.Parse( NumString.Split('~') [0] );
				int maxCount = int.Parse( NumString.Split('~') [1] );
				int RandomNum = UnityEngine.Random.Range(minCount,maxCount+1);
				
				// The key is the icon's sprite name, so two items that share a sprite name make
				// Add throw.
				ReturnDict.Add(this.getIconName(ShowName),RandomNum);

			}
		}else{
			string ShowName = InfoString.Split('|') [0];
			string NumString = InfoString.Split('|') [1];
			int minCount = int.Parse( NumString.Split('~') [0] );
			int maxCount = int.Parse( NumString.Split('~') [1] );
			int RandomNum = UnityEngine.Random.Range(minCount,maxCount+1);
			
			ReturnDict.Add(this.getIconName(ShowName),RandomNum);
		}
		return ReturnDict;
	}


	void CreatIcon(string IconName){
		// Int Range(0,9) returns 0 to 8. If that button or its advance icon is already active, the
		// spawn is put off to a random time between now and the end of the song, and the list is
		// sorted again.
		int RandomButtonNo = UnityEngine.Random.Range(0,9);
		if(ButtonArray[RandomButtonNo].active == true ||
			AdvanceIconArray[RandomButtonNo].active == true)
		{
			int RandomTime = (int)UnityEngine.Random.Range(MusicController.MusicMgr.getAudioTime()*1000,MusicController.MusicMgr.getMusicLength()*1000);
			IcnoRandomTimeDict[IconName].Add(RandomTime);
			IcnoRandomTimeDict[IconName].Sort	//由小排到大
			(delegate(float x, float y) { return x.CompareTo(y); } );
		}
		else{
			// The prefab starts at scale zero under the chosen button; its TweenScale duration
			// plus delay sets both its lifetime and when CloseButton runs.
			GameObject Icon_prf = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Icon_"+IconName));
			Icon_prf.transform.parent = ButtonArray[RandomButtonNo].transform;

			// Keeps one entry per button, replacing any older icon recorded for it.
			if(ButtonPressDict.ContainsKey(ButtonArray[RandomButtonNo]))
				ButtonPressDict[ButtonArray[RandomButtonNo]] = Icon_prf;
			else
				ButtonPressDict.Add(ButtonArray[RandomButtonNo],Icon_prf);

			Icon_prf.transform.localPosition = new Vector3(0f,0f,0f);
			Icon_prf.transform.localScale = new Vector3(0f,0f,0f);
			ButtonArray[RandomButtonNo].SetActive(true);
			IconArray[RandomButtonNo].SetActive(false);
			// Enqueued so the matching Invoke of CloseButton can hide a button later.
			ButtonQueue.Enqueue(ButtonArray[RandomButtonNo]);

			Destroy(Icon_prf,Icon_prf.GetComponent<TweenScale>().duration +Icon_prf.GetComponent<TweenScale>().delay);
			Invoke("CloseButton",Icon_prf.GetComponent<TweenScale>().duration +Icon_prf.GetComponent<TweenScale>().delay);
		}
	}
	
	void CloseButton()
	{		
		// If the icon was already touched, its entry is gone and Remove does nothing; the button
		// is hidden either way.
		GameObject Button = ButtonQueue.Dequeue();
		ButtonPressDict.Remove(Button);
		Button.SetActive(false);
	}


	/// <summary>
	/// Reads stage info entries in pairs at 1/2, 3/4, 5/6, 7/8 and 9/10: the first of each pair is
	/// an icon index and the second is its goal. It stops at the first "0", giving at most five
	/// goals keyed Condition1 to Condition5.
	/// </summary>
	Dictionary<string,Dictionary<string,object>> getCondition(){

		List<string> StageInfoArray = Singleton<StageInfo>.instance().Global_StageInfoArray;
		Dictionary<string,Dictionary<string,object>> ReturnDict = new Dictionary<string, Dictionary<string, object>>();

		int ConditionIndex = 1;
		for (int InfoCount=1;InfoCount<=10;InfoCount=InfoCount+2)
		{
			if(StageInfoArray[InfoCount]=="0")
			{
				break;
			}


			Dictionary<string,object> ConditionDict = new Dictionary<string,object>();


			// LoadIconInfo gives [index, "atlas/sprite", sound, function, price, effect, "x;y"
			// scale].
			List<string> ReturnList = LoadIconInfo(StageInfoArray[InfoCount]);

			ConditionDict.Add("Index", ReturnList[0]);

			ConditionDict.Add("Sound", ReturnList[2]);

			string Function = ReturnList[3];
			ConditionDict.Add("Function",Function);

			string Price = ReturnList[4];
			ConditionDict.Add("Price",Price);

			string Effect = ReturnList[5];
			ConditionDict.Add("Effect",Effect);

			float Scale_x = float.Parse(ReturnList[6].Split(';') [0]);
			float Scale_y = float.Parse(ReturnList[6].Split(';') [1]);
			ConditionDict.Add("Scale_x",Scale_x);
			ConditionDict.Add("Scale_y",Scale_y);

			string Atlas_SpriteName = ReturnList[1];
			string Atlas = Atlas_SpriteName.Split('/')[0];
			string SpriteName= Atlas_SpriteName.Split('/')[1];

			ConditionDict.Add("Atlas",Atlas);
			ConditionDict.Add("SpriteName",SpriteName);

			string ConditionInfo = StageInfoArray[InfoCount+1];
			// COLLECT info is "target;spawnCount". For example, "5;8" gives CollectNum 5 and
			// CreateNum 8; without ';' neither key is added. CONDITION info is a single target
			// number.
			if(Function == "COLLECT")
			{
				if(ConditionInfo.IndexOf(';')!=-1){
					int ConditionNum = int.Parse(ConditionInfo.Split(';') [0]);
					int CreateNum = int.Parse(ConditionInfo.Split(';') [1]);
					ConditionDict.Add("CreateNum",CreateNum);
					ConditionDict.Add("CollectNum",ConditionNum);
					
				}
			}
			else if(Function == "CONDITION")
			{
				int ConditionNum = int.Parse(ConditionInfo);
				ConditionDict.Add("Condition",ConditionNum);
				
			}


			ReturnDict.Add("Condition"+ConditionIndex,ConditionDict);

			ConditionIndex ++;
		}

		return ReturnDict;

	}


	/// <summary>
	/// 開始建立Icon
	/// </summary>
	public void StartCreateRandomIcon(){
		// Schedules function icons first, then each collect goal's icon CreateNum times, keyed by
		// sprite name. A name scheduled twice, including by a second call, makes Dictionary.Add
		// throw.
		Dictionary<string,int> ReturnDict = getFunctionIcon();
		
		foreach(KeyValuePair<string,int> FunctionIcon in ReturnDict)
		{
			if(FunctionIcon.Key == "None")
				break;
			IconRandomCreatTime(FunctionIcon.Key,FunctionIcon.Value);
			FunctionCreateFlag = true;
		}

		Dictionary<string,Dictionary<string,object>> dic = getCondition();


		foreach(KeyValuePair<string,Dictionary<string,object>> item in dic){
			  // Goals with a "Condition" key spawn no icons; they only appear on the left.
			  if(item.Value.ContainsKey("Condition"))
			{

			}
			else{
				string IconName= item.Value["SpriteName"] as string;
				if(item.Key == "None")
					break;
				IconRandomCreatTime(IconName,(int)item.Value["CreateNum"]);
				FunctionCreateFlag = true;
			}


		}
	}

	/// <summary>
	/// 在場景左側顯示icon的狀態
	/// </summary>
	void ShowCondition()
	{

		Dictionary<string,Dictionary<string,object>> dic = getCondition();
		if(dic.Count <= 0)
			return;


		foreach(KeyValuePair<string,Dictionary<string,object>> item in dic){
			// CONDITION goals draw their icon 1.3 times larger and use their single target; other
			// goals use CollectNum.
			if(item.Value.ContainsKey("Condition"))
			{
				Condition_Collect(	item.Value["Atlas"] as string, 
				                  	item.Value["SpriteName"] as string ,
				                  	item.Value["Index"] as string  ,
				                  	(int)item.Value["Condition"],
				                  	(float)item.Value["Scale_x"] * 1.3f,
				                  	(float)item.Value["Scale_y"] * 1.3f);
				
			}
			else
			{
				Condition_Collect(	item.Value["Atlas"] as string, 
				                  	item.Value["SpriteName"] as string ,
				                  	item.Value["Index"] as string  ,
				                  	(int)item.Value["CollectNum"],
				                  	(float)item.Value["Scale_x"],
				                  	(float)item.Value["Scale_y"]);
				
			}
		}
	}

	void Condition_Collect(string Atlas,string SpriteName,string Index,int ConditionNum,float Scale_x,float Scale_y)
	{

		// Fills only the first inactive slot of the five; if all five are active, the goal is not
		// shown or recorded.
		for(int IconCount=0;IconCount<=4;IconCount++)
		{
			if(ConditionIconArray[IconCount].activeSelf == true)//被使用就跳下個ICON
			{
				continue;
			}
			else
			{
				ConditionIconArray[IconCount].SetActive(true);
				ConditionLableArray[IconCount].SetActive(true);
				List<object> tmpList = new List<object>();
				ConditionIconArray[IconCount].GetComponent<UISprite>().atlas = Resources.Load("Atlas/"+ Atlas,typeof(UIAtlas)) as UIAtlas;
				ConditionIconArray[IconCount].GetComponent<UISprite>().spriteName = SpriteName;
				ConditionIconArray[IconCount].transform.localScale = new Vector3(Scale_x,Scale_y,1);
				// Score goal: the target is multiplied by 1000 and shown alone, so 12 shows as
				// 12000; other goals show "0/target".
				if(Index == "1") //分數ICON
				{
					ConditionNum = ConditionNum * 1000;
					ConditionLableArray[IconCount].GetComponent<UILabel>().text = ConditionNum.ToString();
					                    
					tmpList.Add(ConditionLableArray[IconCount]);
					tmpList.Add(ConditionNum);
					// Add throws if two goals share the same icon index.
					StageLabelDict.Add(Index,tmpList);
					break;
				}
				else
				{
					ConditionLableArray[IconCount].GetComponent<UILabel>().text = "0/"+ConditionNum.ToString();
					tmpList.Add(ConditionLableArray[IconCount]);
					tmpList.Add(ConditionNum);
					StageLabelDict.Add(Index,tmpList);
					break;
				}
			}
		
		}

	}

	/// <summary>
	/// Picks Num random times from the current audio time to the song's length, in milliseconds cut
	/// to int, and stores them ascending under IconName; a Num of 0 stores an empty list.
	/// </summary>
	void IconRandomCreatTime(string IconName,int Num){

		List<float> RandomTimeList = new List<float>();
		for (int i=0;i<Num ;i++)
		{
			int RandomTime = (int)UnityEngine.Random.Range(MusicController.MusicMgr.getAudioTime()*1000,MusicController.MusicMgr.getMusicLength()*1000);
			RandomTimeList.Add(RandomTime);
		}

		RandomTimeList.Sort	//由小排到大
		(delegate(float x, float y) { return x.CompareTo(y); } );
		
		IcnoRandomTimeDict.Add(IconName,RandomTimeList);
	}


	string getIconName(string Index)
	{
		// Returns the sprite part after '/' in "atlas/sprite"; an index with no matching row gives
		// an empty list, so [1] throws.
		return LoadIconInfo(Index)[1].Split('/')[1];
	}




	/// <summary>
	/// Returns [index, sprite, sound, function, price, effect, scale] from icon table columns 0 and
	/// 2 to 7. The list is empty if no row matches. The table is loaded and parsed again on every
	/// call.
	/// </summary>
	List<string> LoadIconInfo(string IconIndex)//輸入icon的index Num,會回傳獲取到的圖片名稱
	{
		TextAsset TextData = Resources.Load("data/Icon_Table/Icon_Table") as TextAsset;
		string input = TextData.text;
		List<string> ReturnList = new List<string>();

		List<object> json_input = Json.Deserialize(input) as List<object>;
	
		foreach(List<object> List_Item in json_input)
		{		

			if(IconIndex==List_Item[0].ToString())
			{
							   
				object Index = List_Item[0];
				object SpriteName = List_Item[2];
				object Sound = List_Item[3];
				object Function = List_Item[4];
				object Price = List_Item[5];
				object Effect = List_Item[6];
				object Scale = List_Item[7];
				ReturnList.Add(Index as string);
				ReturnList.Add(SpriteName as string);
				ReturnList.Add(Sound as string);
				ReturnList.Add(Function as string);
				ReturnList.Add(Price as string);
				ReturnList.Add(Effect as string);
				ReturnList.Add(Scale as string);	
				
				break;

			}
		}
		return ReturnList;
	}


	/// <summary>
	/// Finds the row by sprite name only. Returns [index, function, effect, sound] from columns 0,
	/// 4, 6 and 3; callers use [3] as the sound and [2] as the effect name.
	/// </summary>
	List<string> getPressIconInfo(GameObject Obj)
	{
		UISprite ISprite = Obj.GetComponent<UISprite>();
		string ISpriteName = ISprite.spriteName;
		List<string> ReturnList = new List<string>();

		TextAsset TextData = Resources.Load("data/Icon_Table/Icon_Table") as TextAsset;
		string input = TextData.text;

		List<object> json_input = Json.Deserialize(input) as List<object>;
		foreach(List<object> List_Item in json_input)
		{
			object SpriteNameObj = List_Item[2];
			string SpriteNameStr = SpriteNameObj as string;
			// Only the part after '/' is compared with the sprite now on the touched icon.
			string SpriteName =  SpriteNameStr.Split('/')[1];
			if(SpriteName == ISpriteName)
			{
				object IndexObj = List_Item[0];
				object FunctionObj = List_Item[4];
				object EffectObj = List_Item[6];
				object SoundObj = List_Item[3];
				ReturnList.Add(IndexObj as string);
				ReturnList.Add(FunctionObj as string);
				ReturnList.Add(EffectObj as string);
				ReturnList.Add(SoundObj as string);
			
				break;
			}
			
		}
		return ReturnList;
	}

	public void CacheButtonIconObject(GameObject Button,GameObject Icon,int BtnNum)
	{
		// BtnNum must be 0 to 8 to fit both arrays.
		ButtonArray[BtnNum] = Button;
		IconArray[BtnNum] = Icon;
	}

	/// <summary>
	/// 取得Avatar icon按鈕的狀態
	/// </summary>
	/// <returns>The button touch event.</returns>
	/// <param name="ButtonObject">Button object.</param>
	public bool getButtonTouchEvent(GameObject ButtonObject)
	{
		// Only a button that holds a live spawned icon reacts; the entry is removed at the end, so
		// a second touch on it returns false. Each getPressIconInfo call loads and parses the
		// table again.
		if(ButtonPressDict.ContainsKey(ButtonObject))
		{
			AudioController.AudioMgr.PlaySound( getPressIconInfo(ButtonPressDict[ButtonObject])[3] , false, 0.0f);
			string EffectName = getPressIconInfo(ButtonPressDict[ButtonObject])[2];
			GameObject Effect = (GameObject)Instantiate(Resources.Load<GameObject>("effect/"+EffectName));
			RunFunctionIcon(ButtonPressDict[ButtonObject]);
			Effect.transform.parent = ButtonObject.transform.parent;
			Effect.transform.localPosition = ButtonObject.transform.localPosition;
			// The effect sits at the button's local position under the same parent and is
			// destroyed after 0.4 seconds.
			Effect.transform.localScale = new Vector3(250,250,0);
			Destroy(ButtonPressDict[ButtonObject]);
			Destroy(Effect,0.4f);
			ButtonPressDict.Remove(ButtonObject);
			return true;
		}
		return false;
	}

	/// <summary>
	/// 運行Avatar icon的功能
	/// </summary>
	/// <param name="IconObject">Icon object.</param>
	void RunFunctionIcon(GameObject IconObject){
		string InfoString =  getPressIconInfo(IconObject)[1];
		string Index = getPressIconInfo(IconObject)[0];
		MainCtrl _main = gameObject.GetComponent<MainCtrl>();
		// A function text of "name|n" passes the name and n to MainCtrl.IconFunction; a text
		// without '|', such as COLLECT, counts as one more collect for this icon index.
		if(InfoString.IndexOf('|') != -1)
		{
			string FunctionName = InfoString.Split('|')[0];			
			int Num = int.Parse(InfoString.Split('|')[1]);			
			_main.IconFunction(FunctionName,Num);		
		}		
		else
		{
			if(CollectCountDict.ContainsKey(Index))
				CollectCountDict[Index] += 1;
			else
				CollectCountDict.Add(Index,1);
			
			ChangeStageLable(Index,CollectCountDict[Index]);
		}
	}

	/// <summary>
	/// 更新menu stage的表格
	/// </summary>
	/// <param name="Index">Index.</param>
	/// <param name="Num">Number.</param>
	public void ChangeStageLable(string Index,int Num)
	{
		foreach(KeyValuePair<string,List<object>>s in StageLabelDict)
		{
			if( s.Key == Index)
			{
				// The score goal "1" keeps its label text; other goals show "count/target", for
				// example "3/5". Num is written back only when the index is a goal.
				if( Index != "1")
					(s.Value[0] as GameObject).GetComponent<UILabel>().text = Num+"/"+s.Value[1];

				CollectCountDict[Index] = Num;
			
			}
		}

	}

	/// <summary>
	/// 判斷關卡是否已經通關
	/// </summary>
	/// <returns><c>true</c>, if stage finish was ised, <c>false</c> otherwise.</returns>
	public bool IsStageFinish()
	{
		// Refreshes the Avatar results first. Every goal needs a count at least equal to its
		// target, a goal with no count fails, and having no goals at all returns true.
		CacheFinalScenesInfo();
		foreach(KeyValuePair<string,List<object>>s1 in StageLabelDict)
		{
			foreach(KeyValuePair<string,int>s2 in CollectCountDict){
				if(!CollectCountDict.ContainsKey(s1.Key))
					return false;
				if(s2.Key == s1.Key)
				{
					if(s2.Value < (int)s1.Value[1]){
						return false;
					}
					
				}
			}
			if(!CollectCountDict.ContainsKey(s1.Key)){
				return false;
			}
		}
		return true;
		
	}


	public void AdvanceArrayCache(GameObject[] AdvanceArray)
	{
		// Stores the caller's array itself; CreatIcon reads slots 0 to 8 as advance icons, and an
		// active one blocks spawning on its button.
		AdvanceIconArray = AdvanceArray;
	}



	void CacheFinalScenesInfo(){			
		// Replaces Avatar's StageLimitInfoDict with a fresh getCondition result. It then adds
		// Result, Success ("1" or "0") and Target to each goal shown on the left; Result stays 0
		// and Success stays "0" when nothing was collected for that goal.
		Singleton<Avatar>.instance().StageLimitInfoDict.Clear();		
		Singleton<Avatar>.instance().StageLimitInfoDict = getCondition();		
		foreach (KeyValuePair<string,Dictionary<string,object>> item1 in Singleton<Avatar>.instance().StageLimitInfoDict)
			foreach(KeyValuePair<string,List<object>> item2 in StageLabelDict){
				if(item1.Value["Index"] as string == item2.Key)
				{
					Singleton<Avatar>.instance().StageLimitInfoDict[item1.Key].Add("Result",0);
					Singleton<Avatar>.instance().StageLimitInfoDict[item1.Key].Add("Success","0");
					Singleton<Avatar>.instance().StageLimitInfoDict[item1.Key].Add("Target",(int)item2.Value[1]);

					foreach(KeyValuePair<string,int>item3 in CollectCountDict){
						if(item3.Key == item2.Key){
							Singleton<Avatar>.instance().StageLimitInfoDict[item1.Key]["Result"] = item3.Value;
							if(item3.Value >= (int)item2.Value[1])
								Singleton<Avatar>.instance().StageLimitInfoDict[item1.Key]["Success"] = "1";
							else
								Singleton<Avatar>.instance().StageLimitInfoDict[item1.Key]["Success"] = "0";
							

						}
					}
				}
				
			}		
	}
}
