/*
 * Judges swipe notes. SwipePointInfo spawns a rotated SwipeType marker at the button, picks the
 * swipe directions it accepts from Type, and stores its objects and due time in IconHitTypeDict
 * keyed by the icon. DeviceInputMgr reports each finished swipe to SwipeDirection, which scores
 * the earliest pending note that matches. A timer turns any note still pending 0.5 s after its
 * effect time into a miss.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SwipeHit : MonoBehaviour {

	private RaycastHit hit;
	private MainCtrl MainComp;
	

	private Dictionary<GameObject, List<object>> IconHitTypeDict = new Dictionary<GameObject, List<object>>();
	// Use this for initialization
	void Start () {
		DeviceInputMgr.SetSwipeCompleteCallback(SwipeDirection);
		// MainCtrl must sit on this same object.
		MainComp = gameObject.GetComponent<MainCtrl>();
	}

	public void SwipePointInfo(GameObject ButtonObj, int PathIndex, float EffectTime, GameObject Icon, GameObject Miss, GameObject Bad, GameObject Good, GameObject Perfect, List<float> JudgementDiffculty_List,float PointInTime,int Type,int  BtnIndex)
	{

		GameObject SwipeType = (GameObject)Instantiate(Resources.Load("Prefabs/SwipeType"));

		SwipeType.transform.parent = ButtonObj.transform.parent;
		SwipeType.transform.localPosition = ButtonObj.transform.localPosition;
		SwipeType.transform.localScale = new Vector3(1, 1, 1);

		GameObject Sprite_UI_Object_34 = SwipeType.transform.FindChild("Sprite_UI_Object_34").gameObject;

		// The slot order is fixed and read by index in SwipeDirection and HitIcon: 0 marker, 1-5
		// direction and judgement icons, 6-7 extra directions, 8 effect index, 9 the time it is due.
		List<object> MuilitItemList = new List<object>();
		// Straight directions accept one swipe and leave the extra slots at eNull. Diagonals also
		// accept the two neighbouring directions: for example, Type 1 rotates the marker to 225
		// degrees and takes Left, LeftDown or Down.
		TouchDirection _Dir;
		TouchDirection _Dir2 = TouchDirection.eNull;
		TouchDirection _Dir3 = TouchDirection.eNull;
		switch(Type){
		case 1:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,225);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,225));
			_Dir = TouchDirection.eLeft;
			_Dir2 = TouchDirection.eLeftDown;
			_Dir3 = TouchDirection.eDown;
			break;
		case 2:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,270);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,270));
			_Dir = TouchDirection.eDown;
			break;
		case 3:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,315);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,315));
			_Dir = TouchDirection.eRight;
			_Dir2 = TouchDirection.eRightDown;
			_Dir3 = TouchDirection.eDown;
			break;
		case 4:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,180);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,180));
			_Dir = TouchDirection.eLeft;
			break;
			
		case 6:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,0);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,0));
			_Dir = TouchDirection.eRight;
			break;
		case 7:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,135);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,135));
			_Dir = TouchDirection.eLeft;
			_Dir2 = TouchDirection.eLeftUp;
			_Dir3 = TouchDirection.eUp;
			break;
		case 8:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,90);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,90));
			_Dir = TouchDirection.eUp;
			break;
		case 9:
			SwipeType.transform.localRotation = Quaternion.Euler(0,0,45);
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,45));
			_Dir = TouchDirection.eRight;
			_Dir2 = TouchDirection.eRightUp;
			_Dir3 = TouchDirection.eUp;
			break;
		// Any Type not listed, 5 included, behaves like 6: no rotation and a Right swipe.
		default:
			SwipeType.transform.localRotation = Quaternion.identity;
			EffectMgr.Effect.ChangeEffectRotation(BtnIndex,new Vector3(0,0,0));
			_Dir = TouchDirection.eRight;
			break;
		}
		MuilitItemList.Add(SwipeType);
		MuilitItemList.Add(_Dir);
		MuilitItemList.Add(Bad);
		MuilitItemList.Add(Good);
		MuilitItemList.Add(Perfect);
		MuilitItemList.Add(Sprite_UI_Object_34);
		MuilitItemList.Add(_Dir2);
		MuilitItemList.Add(_Dir3);
		MuilitItemList.Add(BtnIndex);
		// The due time is absolute game time: Time.time 10 with EffectTime 1.5 stores 11.5.
		MuilitItemList.Add(Time.time + EffectTime);


		IconHitTypeDict[Icon] = MuilitItemList;
		
		// The miss check and the marker's destruction both come 0.5 s after EffectTime, so a swipe
		// can score until then.
		StartCoroutine(CheckIconDict(Icon,Miss, ButtonObj, EffectTime+0.5f));
		Destroy(SwipeType, EffectTime + 0.5f);
	}


	void SwipeDirection(TouchDirection eDirection, Vector3 StartPosition, Vector3 EndPosition)
	{

		// Only the matching note due first is scored per swipe; the dictionary's order is not the
		// notes' order once entries have been removed. It is scored after the loop, as HitIcon
		// removes its entry.
		KeyValuePair<GameObject, List<object>> First = new KeyValuePair<GameObject, List<object>>();
		foreach(KeyValuePair<GameObject, List<object>> Entry in IconHitTypeDict)
		{
			if(((TouchDirection)Entry.Value[1] == eDirection || (TouchDirection)Entry.Value[6] == eDirection || (TouchDirection)Entry.Value[7] == eDirection)
			   && (First.Key == null || (float)Entry.Value[9] < (float)First.Value[9]))
			{
				First = Entry;
			}
		}
		// A swipe that matches no pending note does nothing.
		if (First.Key != null)
		{
			ChackTouchRange(First.Key, (GameObject)First.Value[0], (GameObject)First.Value[2], (GameObject)First.Value[3], (GameObject)First.Value[4], (GameObject)First.Value[5]);
		}
	}

	private void ChackTouchRange(GameObject Icon,  GameObject ButtonItme,  GameObject Bad, GameObject Good, GameObject Perfect, GameObject ButtonObj)
	{

		// The marker's child sprite is passed as ButtonObj; local positions and local scales are
		// compared, and the result only feeds HitIcon's overlap value.
		float _Distance = Vector2.Distance((Vector2)Icon.transform.localPosition, (Vector2)ButtonObj.transform.localPosition);
		float _Radius = Icon.transform.localScale.x + ButtonObj.transform.localScale.x;
		// The icon and marker hide on every matched swipe, whatever the distance.
		Icon.SetActive(false);
		ButtonItme.SetActive(false);
			HitIcon(ButtonItme, _Distance, _Radius, Bad, Good, Perfect, Icon);
	}
	
	
	private void HitIcon(GameObject HitObj, float Distance, float Radius, GameObject Bad, GameObject Good, GameObject Perfect, GameObject Icon)
	{
		int streamId = AudioController.AudioMgr.AndroidPlaySound(AudioController.AudioMgr.Yellow_SoundID, PlayerPrefs.GetFloat("Sound_Volume")*0.5f);
		float scale = ((1 - Distance / Radius) * 100);
		MainComp.ComboAdd();
		
		if (IconHitTypeDict.ContainsKey(HitObj))
		{
			IconHitTypeDict.Remove(HitObj);
		}
		// The effect index is read from slot 8 before the Icon entry is removed, because the
		// indexer would throw KeyNotFoundException once it is gone.
		EffectMgr.Effect.CreateYellowEffect((int)IconHitTypeDict[Icon][8]);
		IconHitTypeDict.Remove(Icon);
		
		// 判定畫面顯示 perfiect
		Perfect.GetComponent<TweenScale>().Reset();
		Perfect.GetComponent<TweenScale>().Play(true);
		Perfect.SetActive(true);
		MainComp.AddPerfectCount();
		ShowComboIcon(HitObj);
		
		StartCoroutine(CloseAllObject(Bad,Good,Perfect));
	}

	
	private void ShowComboIcon(GameObject HitObj)
	{
		GameObject Combo_Icon = (GameObject)Instantiate(Resources.Load("prefabs/UI/Panel_Combo"));
		Combo_Icon.transform.parent = HitObj.transform.parent.transform;
		// The label sits at the marker's local x and y with z -1000; the count shows from a combo
		// of 2, and the panel is removed after 0.4 s.
		Combo_Icon.transform.FindChild("Label_BtnCombo").transform.localPosition = new Vector3(HitObj.transform.localPosition.x, HitObj.transform.localPosition.y, -1000);
		Combo_Icon.transform.localScale = new Vector3(1, 1, 1);
		int Combonum = MainComp.getComboNum;
		if (Combonum >= 2)
		{
			Combo_Icon.transform.FindChild("Label_BtnCombo").gameObject.GetComponent<UILabel>().text = Combonum + "";
		}
		Destroy(Combo_Icon, 0.4f);
	}
	
	
	IEnumerator CloseAllObject(GameObject Bad, GameObject Good, GameObject Perfect)
	{
		yield return new WaitForSeconds(0.4f + 0.14f);
		Bad.SetActive(false);
		Good.SetActive(false);
		Perfect.SetActive(false);
	}
	
	IEnumerator CheckIconDict(GameObject Icon, GameObject Miss, GameObject ButtonObj,float EffectTime)
	{
		yield return new WaitForSeconds(EffectTime);
		
		// An entry still present means no swipe matched in time: Miss is shown, the combo resets,
		// the icon and button hide, and Miss hides again 0.4 s later.
		if (IconHitTypeDict.ContainsKey(Icon))
		{
			Miss.GetComponent<TweenPosition>().Reset();
			Miss.GetComponent<TweenScale>().Reset();
			Miss.GetComponent<TweenPosition>().Play(true);
			Miss.GetComponent<TweenScale>().Play(true);
			Miss.SetActive(true);
			MainComp.setMissCount();
			MainComp.ComboReset();
			Icon.SetActive(false);
			ButtonObj.SetActive(false);
			StartCoroutine(CloseMissIcon(Miss));
			IconHitTypeDict.Remove(Icon);
		}
	}
	
	
	IEnumerator CloseMissIcon(GameObject Miss)
	{
		yield return new WaitForSeconds(0.4f);
		Miss.SetActive(false);
	}
}
