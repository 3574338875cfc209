/*
 * Runs one play session of a nine-button rhythm stage: it tracks score, combo, hit counts and
 * health, and ends the stage. Start finds the scene objects, then setFormulaBundle and
 * setGraphPathBundle supply the tuning tables, and LoadFormula picks the row for the current
 * difficulty and sets AssetLoaded, which Update waits for. Each frame Update compares audio time
 * with the next chart entry in LoadHitPoint.Load_Point.PointDict and hands its points to
 * ProcessPoint and ProcessEffectPoint. Those pass each point to ButtonTouch, SwipeHit, DragHit or
 * PressHit, whose results return through the public counting methods. When health reaches zero or
 * the music ends, LoadFinalScenes fades the music, writes results into
 * Avatar.instance().AvatarStageInfo and loads the next scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using MiniJSON;
using MusicController;

public class MainCtrl : MonoBehaviour
{
	/// <summary>
	/// All nine-slot arrays share one index, 0 to 8; chart point numbers are 1-based and map here
	/// as Point - 1.
	/// </summary>
	private GameObject[] ButtonArray = new GameObject[9];                         //9個按鈕的陣列
	private GameObject[] IconArray = new GameObject[9];                         //9個圖示的陣列
	private GameObject[] AdvanceIconArray = new GameObject[9];
	private GameObject[] MissArray = new GameObject[9];                         //四種Icon的不同效果
	/// <summary>
	/// Start fills GoodArray with the "Bad" sprite, GreatArray with the "Good" sprite and
	/// PerfectArray with the "Perfect" sprite. The counters follow the same shift: Good_Count is
	/// written out as "Bad" and Great_Count as "Good".
	/// </summary>
	private GameObject[] GoodArray = new GameObject[9];
	private GameObject[] GreatArray = new GameObject[9];
	private GameObject[] PerfectArray = new GameObject[9];

	private UISprite[] IconUISpriteArray = new UISprite[9];                     //設定圖示用

	private int AdvancePoint = 0;                                               //提前顯示的判定點
	/// <summary>
	/// Index of the next entry in PointDict to spawn. Update advances it by at most one per frame.
	/// </summary>
	private int PointHit = 0;       //點擊的判定點
	/// <summary>
	/// FIFO of tap button indices waiting for InVisible. Each Enqueue is paired with one Invoke, so
	/// each call dequeues the index its own spawn queued.
	/// </summary>
	private Queue<int> BtnCache = new Queue<int>();                             //暫存BtnIndex的佇列
	private Queue<int> MissVisibleQueue = new Queue<int>();
	/// <summary>
	/// Lead time in seconds between a point appearing and its hit moment: the beat count from the
	/// BPM table times the seconds per beat.
	/// </summary>
	private float PointInTime = 0.0f;                                                   //常數 音軌開始到第一個點軌道的時間

	private int diffculty = 0;
	private int Combo = 0;                                                      //紀錄連擊數
	private int Good_Count = 0, Great_Count = 0, Perfect_Count = 0, Miss_Count = 0;
	private int Max_Combo = 0;                                                  //最大連擊數
	private float Score = 0.0f;                                                 //紀錄分數
	private int StarLevel = 0;

	//分數與連擊的公式轉換係數
	private float HitScale = 0f;
	private float GoodCoefficient = 0f;
	private float GreatCoefficient = 0f;
	private float PerfectCoefficient = 0f;
	private float ComboCoefficient = 0f;
	//在兩軌道時間，對於根據BPM而作反應的誤差容許值
	private float BPM_Accurate = 0f;

	private GameObject ComboObj;
	private TweenScale ComboLabel_Tween;
	private UILabel ComboLabel_Text;
	//血條方面
	private float HP = 0f , HP_Miss = 0f, HP_Good = 0f, HP_Great = 0f, HP_Perfect = 0f, HP_MAX = 0f;
	private UIFilledSprite HpComponet_Blue;
	private UIFilledSprite HpComponet_Red;
	private GameObject HpObj_Blue_Effect;
	private GameObject HpObj_Blue;
	private GameObject HpObj_Red;
	private GameObject Hp_Effect_Blue;
	private GameObject Hp_Effect_Red;

	private UILabel ScoreLabelText;
	//公式計算參數
	List< List<float>> ArrowList = new List< List<float>>();
	List< List<float>> JudgementList = new List< List<float>>();
	List< List<float>> BloodList = new List< List<float>>();
	List< List<float>> OtherTableList = new List< List<float>>();
	List< List<float>> CompleteList = new List< List<float>>();

	//Delaytime + AsobiTime如果會超過軌道的移動時間， 某些圖像會有問題。
	//目前的策略是更改軌道時間。
	float DelayTime = 0f;
	float AsobiTime = 0f;

	//結束條件
	private bool FaildFalg = true;
	private List< int > FinishStage = new List<int>();

	//血條
	private GameObject BloodEffect;
	/// <summary>
	/// HP after the previous HP_Change. A rise above it triggers the refill particle effect.
	/// </summary>
	private float Last_HP = 0f;

	//滑鼠點
	SwipeHit SwipeHitComp;

	//判斷難度的發友力
	private List< float > JudgementDiffculty_List = new List< float >();

	//音軌資料載入結束
	private bool AssetLoaded = false;
	//公式值在BundleLoad
	private TextAsset PathText;

	//物件位置快取容器
	private Dictionary<GameObject, int> HitIconDict = new Dictionary<GameObject, int>();

	//ButtonBG Animation
	private Animation[] IconAnimationArray = new Animation[9];

	//IconAnimation
	private AnimationClip Animation_T01;
	private AnimationClip Animation_T02;
	private AnimationClip Animation_B01;
	private AnimationClip Animation_B02;

	//Close Panel
	private GameObject PanelClose;

	private float BPM;

	/// <summary>
	/// Awake fills the score label reference before any scoring call can write to it, and shows the
	/// song name from the shared Avatar state.
	/// </summary>
	void Awake()
	{
		GameObject Score_Label = GameObject.Find("Label_Score_CHTNub");
		ScoreLabelText = Score_Label.GetComponent<UILabel>();
		GameObject.Find ("Label_SongName").GetComponent<UILabel>().text = Avatar.instance ().NowPlayingStage_InfoDict["SongName"].ToString ();
	}

	void Start()
	{
		// BPM never drops below 100. Slower songs are treated as 100 for every beat-to-seconds
		// conversion here.
		if (Avatar.instance ().NowSongBPM <= 100) {
			BPM = 100;
		}else {
			BPM = Avatar.instance().NowSongBPM;
		}
		
		Animation_T01 = Resources.Load ("Prefabs/Animation/Animation_T01") as AnimationClip;
		Animation_T02 = Resources.Load ("Prefabs/Animation/Animation_T02") as AnimationClip;
		Animation_B01 = Resources.Load ("Prefabs/Animation/Animation_B01") as AnimationClip;
		Animation_B02 = Resources.Load ("Prefabs/Animation/Animation_B02") as AnimationClip;
		
		PanelClose = GameObject.Find("Panel_close");
		PanelClose.SetActive (false);
		
		Good_Count = 0;
		Great_Count = 0;
		Perfect_Count = 0;
		Miss_Count = 0;
		Max_Combo = 0;
		Score = 0f;
		StarLevel = 0;

		// Wires slot N by scene names: TouchBtnN, TouchBtnN_Icon, TouchBtnN_Advance and four
		// per-slot result sprites. A missing object makes the chained Find calls throw here.
		// Everything starts hidden until a point opens it.
		for (int BtnIndex = 0; BtnIndex < 9; BtnIndex++)
		{
			GameObject BtnItem = GameObject.Find ("TouchBtn" + BtnIndex);
			GameObject BtnIcon = GameObject.Find (BtnItem.name + "_Icon");
			GameObject BtnAdvance = GameObject.Find (BtnItem.name + "_Advance");

			//設定一些會用到的camponet;
			IconUISpriteArray[BtnIndex] = BtnIcon.GetComponent<UISprite>();

			//先設定好四種判定圖示
			ButtonArray[BtnIndex] = BtnItem;
			IconArray[BtnIndex] = BtnIcon;
			AdvanceIconArray [BtnIndex] = BtnAdvance;

			BtnItem.SetActive (false);
			BtnAdvance.SetActive(false);
			BtnIcon.SetActive (false);

			GameObject Icon_Miss = GameObject.Find ("Sprite_ui04024_miss_" + BtnIndex);
			GameObject Icon_Bad = GameObject.Find ("Sprite_ui04009_Bad_" + BtnIndex);
			GameObject Icon_Good = GameObject.Find ("Sprite_ui04010_Good_" + BtnIndex);
			GameObject Icon_Perfect = GameObject.Find ("Sprite_ui04011_Perfect_" + BtnIndex);

			//IconAnimationPar
			IconAnimationArray[BtnIndex] = BtnIcon.GetComponent<Animation>();
			//隱藏effect
			Icon_Miss.SetActive (false);
			Icon_Bad.SetActive (false);
			Icon_Good.SetActive (false);
			Icon_Perfect.SetActive (false);
			
			MissArray[BtnIndex] = Icon_Miss;
			GoodArray[BtnIndex] = Icon_Bad;
			GreatArray[BtnIndex] = Icon_Good;
			PerfectArray[BtnIndex] = Icon_Perfect;
		}
		//設定Combo的元件
		ComboObj = GameObject.Find("Label_BGCombo");
		ComboLabel_Text = ComboObj.GetComponent<UILabel>();
		ComboLabel_Tween = ComboObj.GetComponent<TweenScale>();
		SwipeHitComp = this.gameObject.GetComponent<SwipeHit>();
	}
	/// <summary>
	/// Drops the cached references, then forces a collection and unloads assets that nothing
	/// references any more.
	/// </summary>
	void OnDestroy()
	{
		Animation_T01 = null;
		Animation_T02 = null;
		Animation_B01 = null;
		Animation_B02 = null;
		
		IconAnimationArray = null;
		IconUISpriteArray = null;
		ComboLabel_Text = null;
		ScoreLabelText = null;

		GC.Collect ();
		Resources.UnloadUnusedAssets();
	}

	//傳送公式範圍值

	public void setFormulaBundle(TextAsset Json_Arrow, TextAsset Json_Judgement, TextAsset Json_Blood, TextAsset Json_OtherTable, TextAsset Json_Complete, TextAsset Json_BPMTransform)
	{
		ArrowList = getFormulaList(Json_Arrow);			//判定點準確性
		JudgementList = getFormulaList(Json_Judgement);	//判定圖示分數獎勵
		BloodList = getFormulaList(Json_Blood);			//血量
		OtherTableList = getFormulaList(Json_OtherTable);//Combo值
		CompleteList = getFormulaList(Json_Complete);	//星星獎勵值以及結算
		
		PointInTime = getFormulaList (Json_BPMTransform) [0] [0] * (60 / BPM); //BPMTransform
	}

	public void setGraphPathBundle(TextAsset path)
	{
		PathText = path;
	}

	/// <summary>
	/// Needs setFormulaBundle first, because it indexes OtherTableList, JudgementList, ArrowList
	/// and BloodList. Difficulty 0 uses row 0, 1 uses row 1, and any other value uses row 2. Each
	/// call appends three more entries to JudgementDiffculty_List.
	/// </summary>
	public void LoadFormula()
	{
		diffculty = Avatar.instance().NowSongAbility;
		
		ComboCoefficient = OtherTableList [0] [0];
		HP = OtherTableList [0] [3];
		Last_HP = HP;
		HP_MAX = OtherTableList [0] [4];
		BPM_Accurate = OtherTableList [0] [5];

		if (diffculty == 0) {
			DelayTime = JudgementList[0][3] + JudgementList[0][4];
			AsobiTime = JudgementList [0] [3];
			JudgementDiffculty_List.Add (JudgementList [0] [0]);
			// At BPM 100 or less, the second window is reduced by twice the term (100 - BPM) /
			// BPM_Accurate. On difficulty 0 the third window is left unchanged.
			if (BPM <= 100) {
				JudgementDiffculty_List.Add (JudgementList [0] [1] - ((100 - BPM) / BPM_Accurate) * 2f);
				JudgementDiffculty_List.Add (JudgementList [0] [2] - 0);
			}else {
				JudgementDiffculty_List.Add (JudgementList [0] [1]);
				JudgementDiffculty_List.Add (JudgementList [0] [2]);
			}
			
			HitScale = ArrowList [0] [0];
			GoodCoefficient = ArrowList [0] [2];
			GreatCoefficient = ArrowList [0] [3];
			PerfectCoefficient = ArrowList [0] [4];
			
			HP_Miss = BloodList [0] [0];
			HP_Good = BloodList [0] [1];
			HP_Great = BloodList [0] [2];
			HP_Perfect = BloodList [0] [3];
		}else if (diffculty == 1) {
			DelayTime = JudgementList[1][3] + JudgementList[1][4];
			AsobiTime = JudgementList [1] [3];
			JudgementDiffculty_List.Add (JudgementList [1] [0]);
			if (BPM <= 100) {
				JudgementDiffculty_List.Add (JudgementList [1] [1] - ((100 - BPM) / BPM_Accurate) * 2f);
				JudgementDiffculty_List.Add (JudgementList [1] [2] - ((100 - BPM) / BPM_Accurate));
			}else {
				JudgementDiffculty_List.Add (JudgementList [1] [1]);
				JudgementDiffculty_List.Add (JudgementList [1] [2]);
			}
			
			HitScale = ArrowList [1] [0];
			GoodCoefficient = ArrowList [1] [2];
			GreatCoefficient = ArrowList [1] [3];
			PerfectCoefficient = ArrowList [1] [4];
			HP_Miss = BloodList [1] [0];
			HP_Good = BloodList [1] [1];
			HP_Great = BloodList [1] [2];
			HP_Perfect = BloodList [1] [3];
			
		}else{
			DelayTime = JudgementList[2][3] + JudgementList[2][4];
			AsobiTime = JudgementList [2] [3];
			JudgementDiffculty_List.Add (JudgementList [2] [0]);
			if (BPM <= 100) {
				JudgementDiffculty_List.Add (JudgementList [2] [1] - ((100 - BPM) / BPM_Accurate) * 2f);
				JudgementDiffculty_List.Add (JudgementList [2] [2] - ((100 - BPM) / BPM_Accurate));
			}else {
				JudgementDiffculty_List.Add (JudgementList [2] [1]);
				JudgementDiffculty_List.Add (JudgementList [2] [2]);
			}
			
			HitScale = ArrowList [2] [0];
			GoodCoefficient = ArrowList [2] [2];
			GreatCoefficient = ArrowList [2] [3];
			PerfectCoefficient = ArrowList [2] [4];
			HP_Miss = BloodList [2] [0];
			HP_Good = BloodList [2] [1];
			HP_Great = BloodList [2] [2];
			HP_Perfect = BloodList [2] [3];
		}

		//redbar or bluebar??
		HpObj_Blue = GameObject.Find("FilledSprite_UI_Object_08");
		HpObj_Red = GameObject.Find("FilledSprite_UI_Object_38");

		//血量警報
		Hp_Effect_Red = GameObject.Find ("Sprite_UI_Object_38Light");
		Hp_Effect_Blue = GameObject.Find ("Sprite_UI_Object_08Light");
		HpObj_Blue_Effect = GameObject.Find("HP_Light");

		HpComponet_Blue = HpObj_Blue.GetComponent<UIFilledSprite>();
		HpComponet_Red = HpObj_Red.GetComponent<UIFilledSprite>();

		HpObj_Blue_Effect.SetActive(false);
		
		//是否維持redBar的狀況？	0.3會是 BloodBar 之警戒線的值
		HpObj_Red.SetActive(false);
		
		//開啟redBar的效果
		Hp_Effect_Red.SetActive(false);
		Hp_Effect_Blue.SetActive(false);
		
		//血氣上升特效!!
		BloodEffect = GameObject.Find ("Sprite_UI_Object_39");
		BloodEffect.SetActive (false);

		// Hands the starting health ratio HP / HP_MAX and the refill effect to the toolbar's
		// Hp_Init.
		GameObject.Find("Bottom_ToolBar").GetComponent<Hp_Init>().getHpPercentage(HP / HP_MAX, BloodEffect);
		
		// Set last, so Update starts spawning only after every HP object above has been found.
		AssetLoaded = true;
		
	}

	// Update is called once per frame
	void Update()
	{
		if (AssetLoaded == true)
		{
			// While paused, Time.timeScale is 0, which also freezes Invoke delays and
			// WaitForSeconds. Nothing in this class sets it back.
			if (Avatar.instance ().IsPause == true) {
				MusicMgr.MusicPause ();
				Time.timeScale = 0;
				return;
			}

			if (Combo >= 2)
			{
				ComboObj.SetActive(true);
			}
			else
				ComboObj.SetActive(false);

			//音軌開始判定
			if (LoadHitPoint.Load_Point.LoadedFlag == true && MusicMgr.AudioReadyFalg == true) 
			{ 
				if (LoadHitPoint.Load_Point.PointDict.Count != PointHit) 
				{ 	
					// Spawn time in milliseconds is the point time minus (PointInTime -
					// AsobiTime). For PointTime 5000, PointInTime 1.2 and AsobiTime 0.2: 5000 -
					// (1200 - 200) = 4000, so the point opens once audio passes 4000 ms. A
					// negative result falls back to the raw PointTime.
					float PointJudge = (int)LoadHitPoint.Load_Point.PointDict[PointHit]["PointTime"] - ((PointInTime * 1000) - AsobiTime*1000);
					if(PointJudge < 0)
						PointJudge = (int)LoadHitPoint.Load_Point.PointDict[PointHit]["PointTime"];

							if ((MusicController.MusicMgr.getAudioTime ()*1000) > PointJudge){
						// The same difficulty string goes first to ProcessPoint, which sets up the
						// buttons, and then to ProcessEffectPoint, which sets up approach visuals
						// and background.
						ProcessPoint(getDiffcultyHitPoint(PointHit, diffculty), LoadHitPoint.Load_Point.PointDict[PointHit]["Index"].ToString());
						ProcessEffectPoint(
							getDiffcultyHitPoint(PointHit, diffculty), 
							LoadHitPoint.Load_Point.PointDict[PointHit]["BackGroundMove"] as string, 
							(float)LoadHitPoint.Load_Point.PointDict[PointHit]["BG_Speed"], 
							(int)LoadHitPoint.Load_Point.PointDict[PointHit]["BackGroundZoom"],
							(float)LoadHitPoint.Load_Point.PointDict[PointHit]["BGZoom_Speed"],
							(int)LoadHitPoint.Load_Point.PointDict[PointHit]["PointTime"]);
						
						
						PointHit++;
					}
				}
			}
			
			//血條是0的時候遊戲結束
			if (HP <= 0 && AssetLoaded == true)
			{
				if (FaildFalg == true)
				{
					MusicMgr.PlayBackgroundMusic("11_Failed_1", false);
					
					PanelClose.SetActive(true);
					FaildFalg = false;
					
					StarLevel = 0;
					Avatar.instance().AvatarStageInfo["StarLevel"] = StarLevel;
					Avatar.instance().AvatarStageInfo["FinishStage"] = 0;

					Avatar.instance().AvatarStageInfo["Miss"] = Miss_Count;
					Avatar.instance().AvatarStageInfo["Bad"] = Good_Count;
					Avatar.instance().AvatarStageInfo["Perfect"] = Perfect_Count;
					Avatar.instance().AvatarStageInfo["Score"] = (int)Score;
					Avatar.instance().AvatarStageInfo["Max_Combo"] = Max_Combo;
					Avatar.instance().AvatarStageInfo["Good"] = Great_Count;

					LoadFinalScenes();
				}
			}
			else
			{
				// Completion needs the music stopped and PointHit at or past the last entry index,
				// Count - 1.
				if (MusicMgr.getAudioIsPlaying() == false
					&& LoadHitPoint.Load_Point.PointDict.Count - 1 <= PointHit)
				{
					MusicMgr.PlayBackgroundMusic("14_Complete_1", false);
					
					//完成-->結算-->判斷星星數-->離開
					PanelClose.SetActive(true);
					
					LoadFinalScenes();
				}
			}
		}
	}
	/// <summary>
	/// Clearing both flags stops the spawning block in Update. The method then re-invokes itself
	/// every 0.25 s, lowering volume by 0.05 each time, so from 1.0 it takes 20 steps, about 5
	/// seconds, before the scene changes.
	/// </summary>
	private void LoadFinalScenes()
	{
		//設定bool disable
		LoadHitPoint.Load_Point.LoadedFlag = false;
		MusicMgr.AudioReadyFalg = false;
		
		//設定Fade out Time ------Music調整音量
		if (MusicMgr.getMusicVolume > 0f) {
			MusicMgr.getMusicVolume = MusicMgr.getMusicVolume - 0.05f;
			this.Invoke ("LoadFinalScenes", 0.25f);
		} else {
			if (HP > 0)
			{
				// The hit rate counts every judged hit against hits plus misses. For example, 90
				// hits and 10 misses give 90%, which is then compared with the three thresholds in
				// CompleteList row 0. With no judged points, 0/0 gives NaN, every comparison is
				// false, and the else branch is taken.
				float HitCount = Good_Count + Great_Count + Perfect_Count;
				float AllCount = Good_Count + Great_Count + Perfect_Count + Miss_Count;
				float Percent = (HitCount / AllCount) * 100;
				
				if (CompleteList[0][0] > Percent)
				{
					StarLevel = 0;
					Avatar.instance().AvatarStageInfo["StarLevel"] = 1;
				}
				else if (CompleteList[0][1] > Percent)
				{
					StarLevel = 1;
					Avatar.instance().AvatarStageInfo["StarLevel"] = StarLevel;
				}
				else if (CompleteList[0][2] > Percent)
				{
					StarLevel = 2;
					Avatar.instance().AvatarStageInfo["StarLevel"] = StarLevel;
				}
				else
				{
					StarLevel = 3;
					Avatar.instance().AvatarStageInfo["StarLevel"] = StarLevel;
				}
				
				Avatar.instance().AvatarStageInfo["Miss"] = Miss_Count;
				Avatar.instance().AvatarStageInfo["Bad"] = Good_Count;
				Avatar.instance().AvatarStageInfo["Perfect"] = Perfect_Count;
				Avatar.instance().AvatarStageInfo["Score"] = (int)Score;
				Avatar.instance().AvatarStageInfo["Max_Combo"] = Max_Combo;
				Avatar.instance().AvatarStageInfo["Good"] = Great_Count;
			}
			
			Avatar.instance().iamflag_GameExitWhenPlayingManGame = 0;
			
			// HP > 0 only wrapped the star and count writes. The failure path reaches this scene
			// load too, once its fade finishes.
			Application.LoadLevel("sc005");
			TapjoyPlugin.GetDisplayAd();
		}
	}
	/// <summary>
	/// Returns the chart string for the given difficulty. Values outside 0 to 2 return a fixed
	/// non-numeric message instead of a point string.
	/// </summary>
	private string getDiffcultyHitPoint(int Index, int Diffculty)
	{
		switch (Diffculty)
		{
		case 0:
			return LoadHitPoint.Load_Point.PointDict[Index]["EasyPoint"] as string;
			
		case 1:
			return LoadHitPoint.Load_Point.PointDict[Index]["NormalPoint"] as string;
			
		case 2:
			return LoadHitPoint.Load_Point.PointDict[Index]["HardPoint"] as string;
			
		default:
			return "Do Not Get Diffculty Point!!!!";
		}
	}
	
	/// <summary>
	/// Input is "0" for no points, or entries like "3|0;7|5". That example opens slot index 2 as
	/// type 0 and slot index 6 as type 5. int.Parse throws on any entry without a numeric pair.
	/// </summary>
	private void ProcessPoint(string HitPointString, string Index)
	{
		if (HitPointString == "0")
		{
			return;
		}

		//格式：判定點|類型;判定點|類型
		foreach (string PointData in HitPointString.Split(';'))
		{
			int Point = int.Parse(PointData.Split('|')[0]);
			int PointType = int.Parse(PointData.Split('|')[1]);
			OpenHitPoint(Point, PointType, Index);
		}
	}
	private void ProcessEffectPoint(string HitPointString, string BG_Move, float BG_Speed, int BG_Zoom, float BGZoom_Speed, int PointTime)
	{
		// A zoom value of 3 reverts the background scale before the "0" check, so it applies even
		// on entries with no points.
		if (BG_Zoom == 3)
		{
			this.gameObject.GetComponent<BackGroundMove>().RevertBackGroundScale(BGZoom_Speed);
		}

		if (HitPointString == "0")
		{
			return;
		}

		// Not reset between entries, so a type 10 or lower entry that follows a type over 10 in
		// the same string inherits the earlier EffectTime.
		float EffectTime = 0f;
		foreach (string PointData in HitPointString.Split(';'))
		{
			int Point = int.Parse(PointData.Split('|')[0]);
			int PointType = int.Parse(PointData.Split('|')[1]);
			if (PointType > 10)
			{
				int EffectBeat = System.Convert.ToInt32(PointData.Split('|')[2]);
				// Third field is a beat offset in quarters. For beat 3 at BPM 120: (3 + 1) / 4 *
				// 0.5 = 0.5 s. A negative beat stops processing the rest of the string for this
				// entry.
				EffectTime = (EffectBeat + 1) / 4f * (60f / BPM);
				if (EffectBeat < 0)
				{
					return;
				}
			}
			OpenAdvancePoint(Point, PointType, EffectTime, BG_Move, BG_Speed, BG_Zoom, BGZoom_Speed);
		}
	}
	
	/// <summary>
	/// Type ranges: 0 is a tap with an advance icon; 1 to 9 is a flick passed to SwipeHit; 101 to
	/// 499 is a drag; every other value, including 10 to 100, is a press. Drag and press spawn a
	/// prefab that gets the current audio time and the path text. Every type then moves the
	/// background toward the mirrored button.
	/// </summary>
	private void OpenAdvancePoint(int Point, int PointType, float EffectTime, string BGFlag, float BG_Speed, int BG_Zoom, float BGZoom_Speed)
	{
		int i = Point - 1;
		//非判定點行為
		if (PointType == 0)
		{
			AdvanceIconArray[i].GetComponent<TweenScale>().Reset();
			AdvanceIconArray[i].GetComponent<TweenScale>().Play(true);
			AdvanceIconArray [i].SetActive (true);
			// The advance icon stays for the same PointInTime + DelayTime that InVisible uses for
			// the button.
			StartCoroutine(CloseAdvanceIcon(i));
		}
		//Flick
		else if (PointType > 0 && PointType < 10)
		{
			SwipeHitComp.SwipePointInfo(ButtonArray[i], PointType, EffectTime + PointInTime, IconArray[i], MissArray[i], GoodArray[i],
			                            GreatArray[i], PerfectArray[i], JudgementDiffculty_List, PointInTime, PointType, i);
		}
		//drag
		else if (PointType > 100 && PointType <= 499)
		{
			GameObject DragPointObj = (GameObject)Instantiate(Resources.Load("Prefabs/Drag_Point"));
			DragPointObj.GetComponent<DragHit>().DragPointInfo(DragPointObj, ButtonArray[i], PointType, EffectTime + PointInTime,
			                                                   IconArray[i], MissArray[i], GoodArray[i], GreatArray[i],
			                                                   PerfectArray[i], JudgementDiffculty_List, PointInTime, PathText, i, MusicMgr.getAudioTime(), AsobiTime, DelayTime);
		}
		//press
		else
		{
			GameObject PressPointObj = (GameObject)Instantiate(Resources.Load("Prefabs/Press_Point"));
			PressPointObj.GetComponent<PressHit>().PressPointInfo(PressPointObj, ButtonArray[i], PointType, EffectTime + PointInTime, IconArray[i],
			                                                      MissArray[i], GoodArray[i], GreatArray[i], PerfectArray[i], 
			                                                      JudgementDiffculty_List, PointInTime, PathText, i,  MusicMgr.getAudioTime(), AsobiTime, DelayTime);
		}
		//背景資訊
		this.gameObject.GetComponent<BackGroundMove>().MovePosition(BGFlag, BG_Speed, BG_Zoom, BGZoom_Speed, i, BGMovePositionByButton(i), PathText);
	}
	
	/// <summary>
	/// Must use the same type ranges as OpenAdvancePoint so the icon sprite matches the behavior
	/// chosen there. ButtonCacheData gets the current audio time and timing values for judging.
	/// Only taps keep the SphereCollider, which the other types turn off.
	/// </summary>
	private void OpenHitPoint(int Point, int PointType, string Index)
	{
		int i = Point - 1;
		//判定點變裝
		if (PointType == 0)
		{
			IconUISpriteArray[i].spriteName = "UI_Object_44";
		}
		else if (PointType > 0 && PointType < 10)
		{
			IconUISpriteArray[i].spriteName = "UI_Object_50";
		}
		else if (PointType > 100 && PointType <= 499)
		{
			IconUISpriteArray[i].spriteName = "UI_Object_46";
		}
		else
		{
			IconUISpriteArray[i].spriteName = "UI_Object_48";
		}
		ChangeAnimation (i);
		ButtonTouch CacheProp = ButtonArray[i].GetComponent<ButtonTouch>();
		CacheProp.ButtonCacheData(GoodArray, GreatArray, PerfectArray, JudgementDiffculty_List,
		                          i, AdvanceIconArray[i], IconArray[i], PointType,MusicMgr.getAudioTime(), AsobiTime, PointInTime, DelayTime);
		//判定點出現
		if (PointType == 0)
		{
			ButtonArray[i].GetComponent<SphereCollider>().enabled = true;
			ButtonArray[i].SetActive(true);
			
			//佇列儲存參數
			BtnCache.Enqueue(i);
			// Every tap uses the same delay, so the Invoke calls fire in the order BtnCache was
			// filled, as long as PointInTime and DelayTime stay fixed.
			this.Invoke("InVisible", PointInTime + DelayTime);
		}
		//Flick
		else if (PointType > 0 && PointType <= 9)
		{
			ButtonArray[i].SetActive(true);
			//flick不計算Sphere
			ButtonArray[i].GetComponent<SphereCollider>().enabled = false;
		}
		//drag & press
		else
		{
			ButtonArray[i].SetActive(true);
			ButtonArray[i].GetComponent<SphereCollider>().enabled = false;
		}
	}
	/// <summary>
	/// Random.Range with int bounds returns 0 or 1. Index 4 has no case and takes the default, and
	/// some cases assign the same clip either way. Clip speed 1 / PointInTime stretches it to the
	/// lead time; PointInTime 2 gives speed 0.5, so a 1-second clip lasts 2 seconds.
	/// </summary>
	private void ChangeAnimation(int BtnIndex)
	{
		int RandomChoose = UnityEngine.Random.Range(0, 2);

		switch (BtnIndex)
		{
		case 0:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_T01;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_T01;
			}
			break;
		case 1:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_T01;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_T02;
			}
			break;
		case 2:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_T02;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_T02;
			}
			break;
		case 3:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_T01;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_T01;
			}
			break;
		case 5:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_T02;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_T02;
			}
			break;
		case 6:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_B01;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_B01;
			}
			break;
		case 7:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_B01;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_B02;
			}
			break;
		case 8:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_B02;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_B02;
			}
			break;
		default:
			if (RandomChoose == 1)
			{
				IconAnimationArray[BtnIndex].clip = Animation_T01;
			}
			else
			{
				IconAnimationArray[BtnIndex].clip = Animation_T02;
			}
			break;
		}

		foreach (AnimationState ani in IconArray[BtnIndex].GetComponent<Animation>()) 
		{
			ani.speed = 1 / PointInTime;
		}
		IconArray [BtnIndex].SetActive (true);
	}
	
	/// <summary>
	/// Returns the position of the point-mirrored button, 8 - index. For example, 2 gives button 6
	/// and 4 gives itself.
	/// </summary>
	private Vector3 BGMovePositionByButton(int BtnIndex)
	{
		switch (BtnIndex)
		{
		case 0:
			return ButtonArray[8].transform.localPosition;
		case 1:
			return ButtonArray[7].transform.localPosition;
		case 2:
			return ButtonArray[6].transform.localPosition;
		case 3:
			return ButtonArray[5].transform.localPosition;
		case 4:
			return ButtonArray[4].transform.localPosition;
		case 5:
			return ButtonArray[3].transform.localPosition;
		case 6:
			return ButtonArray[2].transform.localPosition;
		case 7:
			return ButtonArray[1].transform.localPosition;
		case 8:
			return ButtonArray[0].transform.localPosition;
		default:
			return ButtonArray[0].transform.localPosition;
		}
		
	}
	/// <summary>
	/// 顯示掉圖示
	/// </summary>
	private void InVisible()
	{
		// The button is still active only if nothing turned it off since it opened. That is
		// counted as a miss: health drops by HP_Miss, the combo resets and the miss popup plays.
		int i = BtnCache.Dequeue();
		if (IconArray[i].activeSelf == true)
		{   
			IconArray[i].SetActive(false);
		}
		if (ButtonArray[i].activeSelf == true)			//Hit失敗！Miss處理
		{
			Miss_Count ++;

			ButtonArray[i].SetActive (false);
			
			ComboReset();
			
			HP = HP + HP_Miss;

			HP_Change ();

			MissArray[i].GetComponent<TweenPosition>().Reset();
			MissArray[i].GetComponent<TweenScale>().Reset();
			MissArray[i].GetComponent<TweenPosition>().Play(true);
			MissArray[i].GetComponent<TweenScale>().Play(true);
			
			MissArray[i].SetActive(true);
			
			MissVisibleQueue.Enqueue(i);
			// Uses the same constant 0.3 s delay for every miss, so InVisibleMiss dequeues in the
			// same order as the Enqueue calls.
			this.Invoke("InVisibleMiss", 0.3f);
		}
	}

	//關閉提前判定點
	IEnumerator CloseAdvanceIcon(int BtnIndex)
	{
		yield return new WaitForSeconds(PointInTime+DelayTime);
		AdvanceIconArray[BtnIndex].SetActive(false);
	}

	/// <summary>
	// 顯示掉圖示
	/// </summary>
	private void InVisibleMiss()
	{
		int i = MissVisibleQueue.Dequeue();
		if (MissArray[i].active == true)
		{
			MissArray[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Vibrates only when the setting is 1 and the combo being lost was at least 10. Max_Combo is
	/// updated before the reset so the broken streak is kept.
	/// </summary>
	public void ComboReset()
	{
		if (Avatar.instance().Vibrate == 1 )
		{
			if (Combo >= 10)
				Handheld.Vibrate();
		}
		
		if (Combo > Max_Combo)
		{
			Max_Combo = Combo;
		}
		Combo = 0;
	}
	
	/// <summary>
	/// The label text updates and the scale tween restarts on every hit. Update shows the label
	/// only from a combo of 2.
	/// </summary>
	public void ComboAdd()
	{
		Combo = Combo + 1;
		ComboLabel_Text.text = Combo.ToString();
		ComboLabel_Tween.Reset();
		ComboLabel_Tween.Play(true);

		if (Combo > Max_Combo)
		{
			Max_Combo = Combo;
		}
	}
	public int getComboNum {
		get{return Combo;}
		set{Combo = value;}
	}

	/// <summary>
	/// From a combo of 2 on, a hit scores HitScale * (1 + coefficient) * (1 + Combo *
	/// ComboCoefficient). For HitScale 100, coefficient 0.5, Combo 10 and ComboCoefficient 0.01:
	/// 100 * 1.5 * 1.1 = 165. Below a combo of 2 it scores a flat HitScale. This method does not
	/// change Combo.
	/// </summary>
	public void AddGreatConunt()
	{
		Great_Count ++;
		
		if (Combo > 1)
		{	//基礎分數	Hit*（1+「Good係数｜Great係数｜Perfect係数」）*（1+連撃数*「連係数」）
			Score = Score + (HitScale * (1 + GreatCoefficient) * (1 + Combo * ComboCoefficient));
		}
		else
			Score = Score + HitScale;
		
		ScoreLabelText.text = System.Convert.ToInt32(System.Math.Round(Score)).ToString();
		HP = HP + HP_Great;
		
		HP_Change ();

	}
	
	/// <summary>
	/// Scores with the combo as it stands, then resets it, so this hit still gets the bonus from
	/// the streak it ends.
	/// </summary>
	public void AddGoodCount()
	{
		Good_Count ++;
		
		if (Combo > 1)
		{
			Score = Score + (HitScale * (1 + GoodCoefficient) * (1 + Combo * ComboCoefficient));
		}
		else
			Score = Score + HitScale;
		
		ScoreLabelText.text = System.Convert.ToInt32(System.Math.Round(Score)).ToString();

		ComboReset();

		HP = HP + HP_Good;
		
		HP_Change ();

	}
	
	public void AddPerfectCount()
	{
		Perfect_Count ++;
		
		if (Combo > 1)
		{
			Score = Score + (HitScale * (1 + PerfectCoefficient) * (1 + Combo * ComboCoefficient));
		}
		else
			Score = Score + HitScale;
		
		ScoreLabelText.text = System.Convert.ToInt32(System.Math.Round(Score)).ToString();
		HP = HP + HP_Perfect;
		
		HP_Change ();

	}
	
	/// <summary>
	/// Clamps HP to 0..HP_MAX before drawing both bars. A fill of 0.3 or less shows the red bar and
	/// warning. A full bar shows the blue glow. Anything between restores the normal blue state.
	/// </summary>
	private void HP_Change()
	{
		if (HP < 0)
			HP = 0;
		if (HP > this.HP_MAX)
			HP = this.HP_MAX;
		
		HpComponet_Blue.fillAmount = HP / HP_MAX;
		HpComponet_Red.fillAmount = HP / HP_MAX;

		//red changer
			if (HpComponet_Red.fillAmount <= 0.3f)
			{
				HpObj_Red.SetActive(true);
				HpObj_Blue.SetActive(false);
				Hp_Effect_Red.SetActive(true);
			}
		
			else if(HpComponet_Red.fillAmount >= 1f)
			{
				Hp_Effect_Blue.SetActive(true);
				HpObj_Blue_Effect.SetActive(true);
			}
			else
			{
				HpObj_Blue.SetActive(true);
				HpObj_Blue_Effect.SetActive(false);
				Hp_Effect_Red.SetActive(false);
				Hp_Effect_Blue.SetActive(false);
			}
		
		if (HP > Last_HP)
		{
			// Places the refill particles at the bar's fill edge on a 640-wide bar centered on 0.
			// Fill 0.5 gives x = 0 and fill 1 gives x = 320.
			BloodEffect.transform.localPosition = new Vector3(HpComponet_Blue.fillAmount * 640 - 320, 0, 0);
			BloodEffect.GetComponent<ParticleSystem>().Clear();
			BloodEffect.SetActive(true);
			this.Invoke("CloseBloodEffect", 0.3f);
		}

		Last_HP = HP;
	}
	
	private void CloseBloodEffect()
	{
		BloodEffect.SetActive(false);
	}

	/// <summary>
	/// Picks the column count by the asset's name: 5 for Arrow and Judgement, 4 for Blood, 6 for
	/// OtherTable, 3 for Complete, 1 for BPMTransform. Any other name yields an empty list. Each
	/// JSON row must be an array of number strings, parsed with the invariant culture so a decimal
	/// point is read the same on every locale.
	/// </summary>
	private List< List<float>> getFormulaList(TextAsset DataPath)
	{
		string JsonText = DataPath.text;
		
		List< List<float>> FormulaList = new List< List<float>>();
		
		List< object > list = Json.Deserialize(JsonText) as List<object>;
		foreach(List<object> obj in list)
		{
			switch( DataPath.name )
			{
				case "Json_Arrow":
					List<float> ArrowList = new List<float>();
					ArrowList.Add(float.Parse(obj[0] as string, System.Globalization.CultureInfo.InvariantCulture));
					ArrowList.Add(float.Parse(obj[1] as string, System.Globalization.CultureInfo.InvariantCulture));
					ArrowList.Add(float.Parse(obj[2] as string, System.Globalization.CultureInfo.InvariantCulture));
					ArrowList.Add(float.Parse(obj[3] as string, System.Globalization.CultureInfo.InvariantCulture));
					ArrowList.Add(float.Parse(obj[4] as string, System.Globalization.CultureInfo.InvariantCulture));
					FormulaList.Add(ArrowList);
				break;
				case "Json_Judgement":
					List<float> JudgeList = new List<float>();
					JudgeList.Add(float.Parse(obj[0] as string, System.Globalization.CultureInfo.InvariantCulture));
					JudgeList.Add(float.Parse(obj[1] as string, System.Globalization.CultureInfo.InvariantCulture));
					JudgeList.Add(float.Parse(obj[2] as string, System.Globalization.CultureInfo.InvariantCulture));
					JudgeList.Add(float.Parse(obj[3] as string, System.Globalization.CultureInfo.InvariantCulture));
					JudgeList.Add(float.Parse(obj[4] as string, System.Globalization.CultureInfo.InvariantCulture));
					FormulaList.Add(JudgeList);
				break;
				case "Json_Blood":
					List<float> BloodList = new List<float>();
					BloodList.Add(float.Parse(obj[0] as string, System.Globalization.CultureInfo.InvariantCulture));
					BloodList.Add(float.Parse(obj[1] as string, System.Globalization.CultureInfo.InvariantCulture));
					BloodList.Add(float.Parse(obj[2] as string, System.Globalization.CultureInfo.InvariantCulture));
					BloodList.Add(float.Parse(obj[3] as string, System.Globalization.CultureInfo.InvariantCulture));
					FormulaList.Add(BloodList);
				break;
				case "Json_OtherTable":
					List<float> OtherList = new List<float>();
					OtherList.Add(float.Parse(obj[0] as string, System.Globalization.CultureInfo.InvariantCulture));
					OtherList.Add(float.Parse(obj[1] as string, System.Globalization.CultureInfo.InvariantCulture));
					OtherList.Add(float.Parse(obj[2] as string, System.Globalization.CultureInfo.InvariantCulture));
					OtherList.Add(float.Parse(obj[3] as string, System.Globalization.CultureInfo.InvariantCulture));
					OtherList.Add(float.Parse(obj[4] as string, System.Globalization.CultureInfo.InvariantCulture));
					OtherList.Add(float.Parse(obj[5] as string, System.Globalization.CultureInfo.InvariantCulture));
					FormulaList.Add(OtherList);
				break;
				case "Json_Complete":
					List<float> CompleteList = new List<float>();
					CompleteList.Add(float.Parse(obj[0] as string, System.Globalization.CultureInfo.InvariantCulture));
					CompleteList.Add(float.Parse(obj[1] as string, System.Globalization.CultureInfo.InvariantCulture));
					CompleteList.Add(float.Parse(obj[2] as string, System.Globalization.CultureInfo.InvariantCulture));
					FormulaList.Add(CompleteList);
				break;
				case "Json_BPMTransform":
				List<float> BPMTransformList = new List<float>();
				BPMTransformList.Add(float.Parse(obj[0] as string, System.Globalization.CultureInfo.InvariantCulture));
				FormulaList.Add(BPMTransformList);
				break;
					
			}

		}
		
		return FormulaList;
		
	}

	/// <summary>
	/// Only "HP" is handled: the value is added to health, and a negative value also breaks the
	/// combo. Other names are ignored.
	/// </summary>
	public void IconFunction(string FunctionName, int FunctionValue)
	{
		if (FunctionName == "HP")
		{
			HP = HP + FunctionValue;
			HP_Change();
			
			if (FunctionValue < 0 )
			{
				ComboReset();
			}
		}
		
	}
	/// <summary>
	/// Counts a miss and applies HP_Miss without touching the combo. InVisible, by contrast, also
	/// resets the combo.
	/// </summary>
	public void setMissCount()
	{
		Miss_Count++;
		HP = HP + HP_Miss;
		HP_Change();
	}
}
