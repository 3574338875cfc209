/*
 * Judges one hold-and-drag note on a touch button. PressPointInfo parents the moving button item
 * under a new DragObject, has GraphicPath draw its route, records the icon and button in
 * IconHitTypeDict and starts two timers. A press while the item overlaps the icon scores Bad, Good
 * or Perfect. Releasing then checks whether the item reached the first cached transition node,
 * which shows the end effect or a miss. One timer marks a miss if no press came; the other clears
 * everything when the note's time ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PressHit : MonoBehaviour {

    //記錄路徑offset
    private List<GameObject> TransitionNode_List = new List<GameObject>();
    private List<GameObject> TransitionLine_List = new List<GameObject>();
    //紅色路徑時間
    private float Asobi_Time;
    private MainCtrl MainComp;

    //整首歌開始時間
    private float Start_Time;
    /// <summary>
    /// Point_Time and Start_Time are subtracted from the music clock in HitIcon to get how late a
    /// press is.
    /// </summary>
    private float Point_Time;
    private float Icon_EffectTime;

    private GameObject Bad_Icon;
    private GameObject Good_Icon;
    private GameObject Perfect_Icon;
    private GameObject Miss_Icon;
    /// <summary>
    /// Stream ids of hit sounds, queued so that DrstroyObj can pause the sound when the note ends.
    /// </summary>
    private Queue<int> HitSoundQueue = new Queue<int>();
  private GameObject Advance_Icon;
    private GameObject Now_Button_item;

    /// <summary>
    /// Maps the button item to [Icon, ButtonObj]. An entry means the note is still pending, so
    /// removing it blocks a second hit and stops the miss timer.
    /// </summary>
    private Dictionary<GameObject, List<GameObject>> IconHitTypeDict = new Dictionary<GameObject, List<GameObject>>();

    /// <summary>
    /// Overlap thresholds in percent, read from JudgementDiffculty_List[1] and [2], so that list
    /// needs at least three entries.
    /// </summary>
    private float BadScaleLimit;
    private float GreatScaleLimit;
    private float Delay_Time;
    private GraphicPath GraphicComp;

    /// <summary>
    /// ShowEndFlag marks that the hold's outcome has been shown; PressFlag is true from a
    /// successful press until DrstroyObj clears it.
    /// </summary>
    private bool ShowEndFlag = false;
    private bool PressFlag = false;
    private int BtnID;

    private void Awake()
    {
        GraphicComp = gameObject.GetComponent<GraphicPath>();
        // A GameObject named MainCtrl carrying a MainCtrl component must exist when Awake runs.
        MainComp = GameObject.Find("MainCtrl").GetComponent<MainCtrl>();
    }

    public void PressPointInfo(GameObject Button_item, GameObject ButtonObj, int PathIndex, float EffectTime, GameObject Icon, GameObject Miss, GameObject Bad, GameObject Good, GameObject Perfect, List<float> JudgementDiffculty_List,float PointInTime,TextAsset Path,int BtnIndex,float InTime,float AsobiTime ,float DelayTime)
    {
        Start_Time = InTime;
        Asobi_Time = AsobiTime;
        Point_Time = PointInTime;
        Delay_Time = DelayTime;
        

        // DragObject sits beside ButtonObj under the same parent at z 200. The button item is
        // moved under it at the button's local position, so destroying DragObject later removes
        // the item too.
        GameObject DragObject = new GameObject("DragObject");
        List<GameObject> MuilitItemList = new List<GameObject>();

        DragObject.transform.parent = ButtonObj.transform.parent;
        Button_item.transform.parent = DragObject.transform;

        Button_item.transform.localPosition = ButtonObj.transform.localPosition;
        Button_item.transform.localScale = new Vector3(1f, 1f, 1f);
        
        DragObject.transform.localPosition = new Vector3(1f, 1f, 200f);
        DragObject.transform.localScale = new Vector3(1f, 1f, 1f);
        
        Now_Button_item = Button_item;
        Perfect_Icon = Perfect;
        Good_Icon = Good;
        Bad_Icon = Bad;
        Miss_Icon = Miss;
        BadScaleLimit = JudgementDiffculty_List[1];
        GreatScaleLimit = JudgementDiffculty_List[2];

        Icon_EffectTime = EffectTime;
        //畫移動路徑
        GraphicComp.DrawGraphPath(PathIndex, EffectTime - PointInTime, DragObject, Button_item, Button_item.transform.localPosition, PointInTime, false, Path);
        MuilitItemList.Add(Icon);
        MuilitItemList.Add(ButtonObj);
        IconHitTypeDict[Button_item] = MuilitItemList;        
        BtnID = BtnIndex;
        // The miss check waits PointInTime + DelayTime, for example 1.2 + 0.2 = 1.4 s, while
        // cleanup waits the full EffectTime.
        StartCoroutine(CheckIconDict(Icon, Button_item, Miss, ButtonObj, PointInTime + DelayTime));
        StartCoroutine(DrstroyObj(DragObject, EffectTime,Miss));
    }


    /// <summary>
    /// ChangeMissState turns these nodes and lines to miss sprites, and ChackDistance tests node 0
    /// on release, so at least one node must be cached before a release.
    /// </summary>
    public void CacheChangePointAndLine(GameObject Node, GameObject Line)
    {
        TransitionNode_List.Add(Node);
        TransitionLine_List.Add(Line);
    }

    void OnPress(bool isPressed)
    {
        // A press counts only while the game runs (timeScale not 0) and the note is still pending;
        // a release reaches ChackDistance only after a successful press.
        if (isPressed && Time.timeScale != 0.0f)
        {
            if (IconHitTypeDict.ContainsKey(Now_Button_item))
            {
                CheckTouch(Now_Button_item);
            }
        }
        else if (PressFlag)
        {
            ChackDistance();
        }
    }

    private void ChackDistance()
    {
        float _Distance = Vector3.Distance(Now_Button_item.transform.position, TransitionNode_List[0].transform.position);
        float _Radius = Now_Button_item.transform.lossyScale.x + TransitionNode_List[0].transform.lossyScale.x;
        
        // The hold effect closes on every release. The end effect appears only when the item is in
        // range and ShowEndFlag is unset; any other release takes the miss branch.
        EffectMgr.Effect.CloseGreenEffect(BtnID);
        if (_Distance <= _Radius && !ShowEndFlag)
        {
            EffectMgr.Effect.CreateGrenEndEffetc(BtnID);
            ShowEndFlag = true;
        }
        else
        {
            IconInVisible();
            ShowEndFlag = true;
            Miss_Icon.GetComponent<TweenPosition>().Reset();
            Miss_Icon.GetComponent<TweenScale>().Reset();
            Miss_Icon.GetComponent<TweenPosition>().Play(true);
            Miss_Icon.GetComponent<TweenScale>().Play(true);
            Miss_Icon.SetActive(true);
            MainComp.setMissCount();
            ChangeMissState();
            MainComp.ComboReset();
        }
    }

    private void CheckTouch(GameObject HitObj)
    {

        GameObject CheckIcon = IconHitTypeDict[HitObj][0];
        GameObject ButtonObj = IconHitTypeDict[HitObj][1];
        GameObject Btn = HitObj;
        // Only x and y are compared, so depth is ignored; for example, a distance of 0.5 against a
        // radius of 1.0 counts as a hit.
        float _Distance = Vector2.Distance((Vector2)CheckIcon.transform.position, (Vector2)Btn.transform.position);
        float _Radius = CheckIcon.transform.lossyScale.x + Btn.transform.lossyScale.x;
        if (_Distance <= _Radius && !PressFlag)
        {
            CheckIcon.SetActive(false);
            HitIcon(ButtonObj, _Distance, _Radius);
            PressFlag = true;
        }

    }

    private void HitIcon(GameObject ButtonObj, float Distance, float Radius)
    {
        int streamId = AudioController.AudioMgr.AndroidPlaySound(AudioController.AudioMgr.Green_SoundID, PlayerPrefs.GetFloat("Sound_Volume"));
        HitSoundQueue.Enqueue(streamId);
        // Overlap as a percentage: a distance of 0.3 with a radius of 1.0 gives (1 - 0.3) * 100 =
        // 70, and zero distance gives 100.
        float scale = (1 - Distance / Radius) * 100;
        
        MainComp.ComboAdd();

        if (IconHitTypeDict.ContainsKey(Now_Button_item))
        {
            IconHitTypeDict.Remove(Now_Button_item);
        }

        // Seconds past the note's point on the music clock. Example: with limits 30 and 60, a
        // scale of 70 and a LateTime of 0.2 against an Asobi_Time of 0.1 shows Good rather than
        // Perfect.
        float LateTime = MusicController.MusicMgr.getAudioTime() - Start_Time - Point_Time;
        // 判定畫面顯示 Bad
        if (scale <= BadScaleLimit)
        {
            Bad_Icon.GetComponent<TweenScale>().Reset();
            Bad_Icon.GetComponent<TweenScale>().Play(true);
            Bad_Icon.SetActive(true);
            EffectMgr.Effect.CreateGreenStartEffect(BtnID);
            MainComp.AddGoodCount();
        }
        // 判定畫面顯示 Great
        else if (scale > BadScaleLimit && scale <= GreatScaleLimit)
        {
            Good_Icon.GetComponent<TweenScale>().Reset();
            Good_Icon.GetComponent<TweenScale>().Play(true);
            Good_Icon.SetActive(true);
            EffectMgr.Effect.CreateGreenStartEffect(BtnID);
            MainComp.AddGreatConunt();
            ShowComboIcon();
        }
        else if (LateTime > Asobi_Time)
        {
            Good_Icon.GetComponent<TweenScale>().Reset();
            Good_Icon.GetComponent<TweenScale>().Play(true);
            Good_Icon.SetActive(true);
            EffectMgr.Effect.CreateGreenStartEffect(BtnID);
            MainComp.AddGreatConunt();
            ShowComboIcon();
        }
        // 判定畫面顯示 perfiect
        else
        {
            Perfect_Icon.GetComponent<TweenScale>().Reset();
            Perfect_Icon.GetComponent<TweenScale>().Play(true);
            Perfect_Icon.SetActive(true);
            EffectMgr.Effect.CreateGreenStartEffect(BtnID);
            MainComp.AddPerfectCount();
        }
    }

    IEnumerator CheckIconDict(GameObject Icon, GameObject Button_item, GameObject Miss, GameObject ButtonObj, float EffectTime)
    {
        yield return new WaitForSeconds(EffectTime);

        if (IconHitTypeDict.ContainsKey(Button_item))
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

            ChangeMissState();
            IconHitTypeDict.Remove(Button_item);
        }
    }

    private void ChangeMissState()
    {
        Now_Button_item.GetComponent<UISprite>().spriteName = "UI_Object_61";
		foreach (GameObject GameObjct in TransitionNode_List)
        {
			GameObjct.GetComponent<UISprite>().spriteName = "UI_Object_57";
        }
		foreach (GameObject GameObjct in TransitionLine_List)
		{
			GameObjct.GetComponent<UISprite>().spriteName = "UI_Object_60";
		}
			
    }

    private void IconInVisible()
    {
        Bad_Icon.SetActive(false);
        Good_Icon.SetActive(false);
        Perfect_Icon.SetActive(false);
    }

    IEnumerator DrstroyObj(GameObject DelObj, float DelWaitTime,GameObject Miss)
    {
        yield return new WaitForSeconds(DelWaitTime);
        // A hold still down when time runs out gets its end effect here, if no release has shown
        // one.
        if (PressFlag && !ShowEndFlag)
        {
            EffectMgr.Effect.CloseGreenEffect(BtnID);
            EffectMgr.Effect.CreateGrenEndEffetc(BtnID);
            ShowEndFlag = true;
        }
        if (IconHitTypeDict.ContainsKey(Now_Button_item))
        {
            IconHitTypeDict.Remove(Now_Button_item);
        }
        IconInVisible();
        Miss.SetActive(false);
        // Clearing PressFlag keeps a later release out of ChackDistance; only the oldest queued
        // sound stream is paused.
        PressFlag = false;
        if (HitSoundQueue.Count > 0)
        {
            int StreamID = HitSoundQueue.Dequeue();
            AudioController.AudioMgr.AndroidPauseSound(StreamID);
        }
        Destroy(DelObj);
    }

    /// <summary>
    /// 按鈕打中後出現-combo數-(function)
    /// </summary>
    private void ShowComboIcon()
    {
        GameObject Combo_Icon = (GameObject)Instantiate(Resources.Load("prefabs/UI/Panel_Combo"));
        // The combo panel goes under this object's grandparent, with its label at this object's
        // local x and y and z -100. The count shows only from a combo of 2, and the panel lives
        // 0.6 s.
        Combo_Icon.transform.parent = gameObject.transform.parent.transform.parent;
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
