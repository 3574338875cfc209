using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Judges a tap note on one of the nine TouchBtn buttons. MainCtrl.OpenHitPoint caches every note
/// opened on the button through ButtonCacheData; a press grades a tap note (type 0) by how close its
/// flying icon is to the button, as PressHit and DragHit grade theirs, then closes the button so
/// MainCtrl.InVisible does not count a miss.
/// </summary>
public class ButtonTouch : MonoBehaviour {

	private MainCtrl MainComp;

	// MainCtrl's GoodArray holds the Bad icons and its GreatArray the Good icons.
	private GameObject Bad_Icon;
	private GameObject Good_Icon;
	private GameObject Perfect_Icon;
	private GameObject Advance_Icon;
	private GameObject Fly_Icon;

	private float BadScaleLimit;
	private float GreatScaleLimit;
	private int BtnID;
	private int Point_Type;
	private float Start_Time;
	private float Asobi_Time;
	private float Point_Time;

	void Awake()
	{
		MainComp = GameObject.Find("MainCtrl").GetComponent<MainCtrl>();
	}

	/// <summary>
	/// Called for every note type before the button opens; only type 0 is judged here. DelayTime is
	/// not needed: MainCtrl closes an unhit button itself after PointInTime + DelayTime.
	/// </summary>
	public void ButtonCacheData(GameObject[] GoodArray, GameObject[] GreatArray, GameObject[] PerfectArray, List<float> JudgementDiffculty_List, int BtnIndex, GameObject AdvanceIcon, GameObject Icon, int PointType, float audioTimeNow, float AsobiTime, float PointInTime, float DelayTime)
	{
		Bad_Icon = GoodArray[BtnIndex];
		Good_Icon = GreatArray[BtnIndex];
		Perfect_Icon = PerfectArray[BtnIndex];
		// Index 1 is the Bad limit and index 2 the Great limit on the 0-100 closeness scale.
		BadScaleLimit = JudgementDiffculty_List[1];
		GreatScaleLimit = JudgementDiffculty_List[2];
		BtnID = BtnIndex;
		Advance_Icon = AdvanceIcon;
		Fly_Icon = Icon;
		Point_Type = PointType;
		Start_Time = audioTimeNow;
		Asobi_Time = AsobiTime;
		Point_Time = PointInTime;
	}

	/// <summary>
	/// Ignored while paused. The note is still open while its icon is shown: a hit or InVisible
	/// hides it.
	/// </summary>
	void OnPress(bool isPressed)
	{
		if (!isPressed || Time.timeScale == 0.0f)
			return;

		// A function or collect icon that StageController put on this button is taken by the tap.
		// StageController sits on the MainCtrl object in the older stage path only (it reaches MainCtrl
		// with GetComponent); the random-song scene has none.
		StageController[] Stage = MainComp.GetComponents<StageController>();
		if (Stage.Length > 0)
			Stage[0].getButtonTouchEvent(gameObject);

		if (Point_Type != 0 || Fly_Icon == null || !Fly_Icon.activeSelf)
			return;

		// Only x and y are compared. A press before the icon reaches the button is ignored.
		float _Distance = Vector2.Distance((Vector2)Fly_Icon.transform.position, (Vector2)transform.position);
		float _Radius = Fly_Icon.transform.lossyScale.x + transform.lossyScale.x;
		if (_Distance <= _Radius)
		{
			HitIcon(_Distance, _Radius);
		}
	}

	private void HitIcon(float Distance, float Radius)
	{
		AudioController.AudioMgr.PlaySound("Hit_Red");
		// 100 at dead centre, 0 at the edge.
		float scale = (1 - Distance / Radius) * 100;

		Fly_Icon.SetActive(false);
		Advance_Icon.SetActive(false);
		MainComp.ComboAdd();

		// Seconds past the note's time; a centred hit later than Asobi_Time is only a Good.
		float LateTime = MusicController.MusicMgr.getAudioTime() - Start_Time - Point_Time;
		GameObject Judge_Icon;
		if (scale <= BadScaleLimit)
		{
			Judge_Icon = Bad_Icon;
			MainComp.AddGoodCount();
		}
		else if (scale <= GreatScaleLimit || LateTime > Asobi_Time)
		{
			Judge_Icon = Good_Icon;
			MainComp.AddGreatConunt();
			ShowComboIcon();
		}
		else
		{
			Judge_Icon = Perfect_Icon;
			MainComp.AddPerfectCount();
			ShowComboIcon();
		}
		Bad_Icon.SetActive(false);
		Good_Icon.SetActive(false);
		Perfect_Icon.SetActive(false);
		Judge_Icon.GetComponent<TweenScale>().Reset();
		Judge_Icon.GetComponent<TweenScale>().Play(true);
		Judge_Icon.SetActive(true);
		EffectMgr.Effect.CreateRedEffect(BtnID);
		// Closing the button below would stop its own coroutines, so MainCtrl runs the one that
		// hides the judgement icon.
		MainComp.StartCoroutine(CloseIcon(Judge_Icon));

		// A closed button is no miss for MainCtrl.InVisible.
		gameObject.SetActive(false);
	}

	IEnumerator CloseIcon(GameObject Judge_Icon)
	{
		yield return new WaitForSeconds(0.4f);
		Judge_Icon.SetActive(false);
	}

	/// <summary>
	/// 按鈕打中後出現-combo數-(function)
	/// </summary>
	private void ShowComboIcon()
	{
		GameObject Combo_Icon = (GameObject)Instantiate(Resources.Load("prefabs/UI/Panel_Combo"));
		Combo_Icon.transform.parent = gameObject.transform.parent;
		Combo_Icon.transform.FindChild("Label_BtnCombo").transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, -100);
		Combo_Icon.transform.localScale = new Vector3(1, 1, 1);
		int Combonum = MainComp.getComboNum;
		if (Combonum >= 2)
		{
			Combo_Icon.GetComponentInChildren<UILabel>().text = Combonum + "";
		}
		Destroy(Combo_Icon, 0.6f);
	}
}
