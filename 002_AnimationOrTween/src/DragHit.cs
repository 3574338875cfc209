/*
 * Grades drag notes. A swipe that reaches a button item while it overlaps its icon scores a hit. A
 * later swipe that hits no collider while pressed is judged by the distance from the item to the
 * last cached path node. DragPointInfo parents the item under a new DragObject, passes it to
 * GraphicPath.DrawGraphPath and registers it in IconHitTypeDict. It then starts three timers: hide
 * the icon, count a miss if the item was never hit, and clean up. Swipe-track positions from
 * DeviceInputMgr drive the rest. The single-value fields hold the latest DragPointInfo call's
 * values, while the dictionary can hold several items.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class DragHit : MonoBehaviour
{
    MainCtrl MainComp;
    private RaycastHit hit;
    private GameObject Bad_Icon;
    private GameObject Good_Icon;
    private GameObject Perfect_Icon;
    private GameObject Miss_Icon;
    private GraphicPath GraphicComp;
    private GameObject Now_Button_item;
    private GameObject Combo_item;

    private float BadScaleLimit;
    private float GreatScaleLimit;

    private float Icon_EffectTime;
    private float Asobi_Time;
    private float Start_Time;
    private float Point_Time;
    private float Delay_Time;

    private bool PressFlag;
    private bool ShowEndFlag;
    private bool MissFlag;
    private Vector3 IconPositionCache;

    private int BtnID;
    private Vector3 OriginalPositoin;
    /// <summary>
    /// Maps each button item still waiting for a hit to [icon, button]; an item leaves the
    /// dictionary once it is hit, missed or cleaned up.
    /// </summary>
    private Dictionary<GameObject, List<GameObject>> IconHitTypeDict = new Dictionary<GameObject, List<GameObject>>();
    private List<GameObject> TransitionNode_List = new List<GameObject>();
    private List<GameObject> TransitionLine_List = new List<GameObject>();
    /// <summary>
    /// Sound stream IDs from hits; each cleanup pauses one of them.
    /// </summary>
    private Queue<int> HitSoundQueue = new Queue<int>();

    void Awake()
    {
        GraphicComp = gameObject.GetComponent<GraphicPath>();
        MainComp = GameObject.Find("MainCtrl").GetComponent<MainCtrl>();
    }

    void Start()
    {
        DeviceInputMgr.SetSwipeTrackCallback(SwipeLocation);
    }

    public void DragPointInfo(GameObject Button_item, GameObject ButtonObj, int PathIndex, float EffectTime, 
        GameObject Icon, GameObject Miss, GameObject Bad, GameObject Good, GameObject Perfect, 
        List<float> JudgementDiffculty_List, float PointInTime, TextAsset Path,int BtnIndex, float InTime, float AsobiTime, float DelayTime)
    {
        Start_Time = InTime;
        Asobi_Time = AsobiTime;
        Point_Time = PointInTime;
        Delay_Time = DelayTime;
        GameObject DragPositionObj = new GameObject("DragObject");
        List<GameObject> HitnObjTypeList = new List<GameObject>();
        // The world position is saved so the hit effect can be placed back at the button's start.
        OriginalPositoin = ButtonObj.transform.position;
        DragPositionObj.transform.parent = ButtonObj.transform.parent;
        Button_item.transform.parent = DragPositionObj.transform;
        Button_item.transform.localPosition = ButtonObj.transform.localPosition;
        Button_item.transform.localScale = new Vector3(1, 1, 1);
        DragPositionObj.transform.localPosition = new Vector3(1, 1, 200);
        DragPositionObj.transform.localScale = new Vector3(1, 1, 1);
        Now_Button_item = Button_item;
        Perfect_Icon = Perfect;
        Good_Icon = Good;
        Bad_Icon = Bad;
        Miss_Icon = Miss;
        BtnID = BtnIndex;
        IconPositionCache = Perfect_Icon.transform.localPosition;

        // Index 1 is the bad limit and index 2 the great limit on the 0–100 hit score, so the list
        // needs at least three entries.
        BadScaleLimit = JudgementDiffculty_List[1];
        GreatScaleLimit = JudgementDiffculty_List[2];
        Icon_EffectTime = EffectTime;
        // The path is given the time from PointInTime to EffectTime.
        GraphicComp.DrawGraphPath(PathIndex, EffectTime - PointInTime, DragPositionObj,
            Button_item, Button_item.transform.localPosition, PointInTime,true, Path);

        HitnObjTypeList.Add(Icon);
        HitnObjTypeList.Add(ButtonObj);
        IconHitTypeDict[Button_item] = HitnObjTypeList;

        // Counted from this call: the miss check runs at PointInTime + DelayTime, cleanup at
        // EffectTime, and icon hiding at PointInTime.
        StartCoroutine(CheckIconDict(Icon, Button_item, Miss, ButtonObj, PointInTime + DelayTime));
        StartCoroutine(DrstroyObj(DragPositionObj, EffectTime, Miss));
        StartCoroutine(CloseIcon(Icon, PointInTime));

    }

    IEnumerator CloseIcon(GameObject Icon, float PointInTime)
    {
        yield return new WaitForSeconds(PointInTime);
        Icon.SetActive(false);
    }

    void Update()
    {
        // While held, the hit effect follows the item, and the three grade icons stay 100 units
        // below it.
        if (PressFlag == true)
        {
            EffectMgr.Effect.ChangePosition(BtnID, Now_Button_item.transform.position);
            Bad_Icon.transform.localPosition = new Vector3(Now_Button_item.transform.localPosition.x,
                Now_Button_item.transform.localPosition.y - 100, Now_Button_item.transform.localPosition.z);
            Good_Icon.transform.localPosition = new Vector3(Now_Button_item.transform.localPosition.x,
                Now_Button_item.transform.localPosition.y - 100, Now_Button_item.transform.localPosition.z);
            Perfect_Icon.transform.localPosition = new Vector3(Now_Button_item.transform.localPosition.x,
                Now_Button_item.transform.localPosition.y - 100, Now_Button_item.transform.localPosition.z);
        }
    }

    void SwipeLocation(Vector3 Position)
    {
        Ray ray = UICamera.mainCamera.ScreenPointToRay(Position);
        if (Physics.Raycast(ray, out hit))
        {
            if (IconHitTypeDict.ContainsKey(hit.transform.gameObject) == true)
            {
                ShowTouchEffect(hit.transform.gameObject);
            }
        }
        else
        {
            // A swipe that hits no collider while pressed ends the hold; MissFlag limits this to
            // one judgement per note until cleanup.
            if (PressFlag == true && MissFlag == false)
            {
                ShowResult();
                MissFlag = true;
            }
        }
    }

    void ShowResult()
    {
        // Overlap test: the distance between centers must not exceed the sum of both lossyScale.x
        // values, and Vector2.Distance drops z. CacheChangePointAndLine must have added at least
        // one node.
        float CheckRange_X =
            Vector2.Distance(TransitionNode_List[TransitionNode_List.Count - 1].transform.position, Now_Button_item.transform.position);
        float JudgementRange_X =
            TransitionNode_List[TransitionNode_List.Count - 1].transform.lossyScale.x + Now_Button_item.transform.lossyScale.x;

        if (CheckRange_X <= JudgementRange_X)
        {
            EffectMgr.Effect.CreateBlueEndEffect(BtnID, TransitionNode_List[TransitionNode_List.Count - 1].transform.position);
            ShowEndFlag = true;
        }
        else
        {
            ShowMiss();
        }
    }

    /// <summary>
    /// Counts the miss, resets the combo, swaps the path to miss sprites and hides the grade icons.
    /// </summary>
    void ShowMiss()
    {
        Miss_Icon.GetComponent<TweenPosition>().Reset();
        Miss_Icon.GetComponent<TweenScale>().Reset();
        Miss_Icon.GetComponent<TweenPosition>().Play(true);
        Miss_Icon.GetComponent<TweenScale>().Play(true);
        Miss_Icon.SetActive(true);
        MainComp.setMissCount();
        MainComp.ComboReset();
        ChangeMissState();
        IconInVisible();
    }

    void ChangeMissState()
    {
        EffectMgr.Effect.CloseBlueEffect(BtnID);
        Now_Button_item.GetComponent<UISprite>().spriteName = "UI_Object_61";
        foreach (GameObject Item in TransitionNode_List)
        {
            Item.GetComponent<UISprite>().spriteName = "UI_Object_56";
        }
        foreach (GameObject TransitionItem in TransitionLine_List)
        {
            TransitionItem.GetComponent<UISprite>().spriteName = "UI_Object_59";
        }
    }

    public void CacheChangePointAndLine(GameObject Node, GameObject Line)
    {
        TransitionNode_List.Add(Node);
        TransitionLine_List.Add(Line);
    }

    void ShowTouchEffect(GameObject HitObj)
    {
        GameObject Icon = IconHitTypeDict[HitObj][0];
        GameObject ButtonObj = IconHitTypeDict[HitObj][1];
        GameObject Btn_item = HitObj;
        float Dis =
            Vector2.Distance(Icon.transform.position, Btn_item.transform.position);
        float JudgementScale =
            Icon.transform.lossyScale.x + Btn_item.transform.lossyScale.x;
        // Same overlap test as ShowResult; a touch outside it does nothing, and the item stays
        // registered.
        if (Dis <= JudgementScale)
        {
            Icon.SetActive(false);
            PressFlag = true;
            HitIcon(ButtonObj, HitObj, Dis, JudgementScale);
        }
    }

    void HitIcon(GameObject ButtonObj, GameObject HitObj, float Distance, float Radius)
    {
        int StreamID = AudioController.AudioMgr.AndroidPlaySound(AudioController.AudioMgr.Blue_SoundID, PlayerPrefs.GetFloat("Sound_Volume"));
        HitSoundQueue.Enqueue(StreamID);
        // The score is 100 at the exact center and 0 at the edge of the radius. Example: distance
        // 0.3 with radius 1.0 gives 70.
        float ScaleValue = (1f - Distance / Radius) * 100;
        MainComp.ComboAdd();
        // Removing the latest item keeps CheckIconDict from also counting a miss for it.
        if (IconHitTypeDict.ContainsKey(Now_Button_item) == true)
        {
            IconHitTypeDict.Remove(Now_Button_item);
        }
        // Song time past this note's point, measured from InTime plus PointInTime.
        float NowTime = MusicController.MusicMgr.getAudioTime() - Start_Time - Point_Time;

        // A score up to BadScaleLimit shows the Bad icon and adds to the good count, and a score
        // up to GreatScaleLimit shows Good. Above that, a hit after Asobi_Time still shows Good,
        // and any other hit shows Perfect. Only the last three branches show a combo label.
        if (ScaleValue <= BadScaleLimit)
        {
            Bad_Icon.GetComponent<TweenScale>().Reset();
            Bad_Icon.GetComponent<TweenScale>().Play(true);
            Bad_Icon.SetActive(true);
            EffectMgr.Effect.ChangePosition(BtnID, OriginalPositoin);
            EffectMgr.Effect.CreateBlueStartEffect(BtnID);
            MainComp.AddGoodCount();
        }
        else if (ScaleValue > BadScaleLimit && ScaleValue <= GreatScaleLimit)
        {
            Good_Icon.GetComponent<TweenScale>().Reset();
            Good_Icon.GetComponent<TweenScale>().Play(true);
            Good_Icon.SetActive(true);
            EffectMgr.Effect.ChangePosition(BtnID, OriginalPositoin);
            EffectMgr.Effect.CreateBlueStartEffect(BtnID);
            MainComp.AddGreatConunt();
            ShowComboIcon();
        }
        else if (NowTime > Asobi_Time)
        {
            Good_Icon.GetComponent<TweenScale>().Reset();
            Good_Icon.GetComponent<TweenScale>().Play(true);
            Good_Icon.SetActive(true);
            EffectMgr.Effect.ChangePosition(BtnID, OriginalPositoin);
            EffectMgr.Effect.CreateBlueStartEffect(BtnID);
            MainComp.AddGreatConunt();
            ShowComboIcon();
        }
        else
        {
            Perfect_Icon.GetComponent<TweenScale>().Reset();
            Perfect_Icon.GetComponent<TweenScale>().Play(true);
            Perfect_Icon.SetActive(true);
            EffectMgr.Effect.ChangePosition(BtnID, OriginalPositoin);
            EffectMgr.Effect.CreateBlueStartEffect(BtnID);
            MainComp.AddPerfectCount();
            ShowComboIcon();
        }
    }

    IEnumerator CheckIconDict(GameObject Icon, GameObject Button_item, GameObject Miss, GameObject ButtonObj, float EffectTime)
    {
        // If the item is still registered when the window closes, it was never hit: the miss is
        // counted, and the icon and button are hidden.
        yield return new WaitForSeconds(EffectTime);
        if (IconHitTypeDict.ContainsKey(Button_item) == true)
        {
            MainComp.ComboReset();
            MainComp.setMissCount();
            Miss.GetComponent<TweenPosition>().Reset();
            Miss.GetComponent<TweenScale>().Reset();
            Miss.GetComponent<TweenPosition>().Play(true);
            Miss.GetComponent<TweenScale>().Play(true);
            Miss.SetActive(true);
            Icon.SetActive(false);
            ButtonObj.SetActive(false);
            ChangeMissState();
            IconHitTypeDict.Remove(Button_item);
        }
    }

    void IconInVisible()
    {
        Bad_Icon.SetActive(false);
        Bad_Icon.transform.localPosition = IconPositionCache;
        Good_Icon.SetActive(false);
        Good_Icon.transform.localPosition = IconPositionCache;
        Perfect_Icon.SetActive(false);
        Perfect_Icon.transform.localPosition = IconPositionCache;
    }

    IEnumerator DrstroyObj(GameObject DelObj, float DelWaitTime, GameObject Miss)
    {
        yield return new WaitForSeconds(DelWaitTime);

        EffectMgr.Effect.CloseBlueEffect(BtnID);
        // If the player was still holding and no end effect was shown yet, it is placed at the
        // last path node.
        if (ShowEndFlag == false && PressFlag == true)
        {
            EffectMgr.Effect.CreateBlueEndEffect(BtnID, TransitionNode_List[TransitionNode_List.Count - 1].transform.position);
            ShowEndFlag = true;
        }

        if (IconHitTypeDict.ContainsKey(Now_Button_item) == true)
        {
            IconHitTypeDict.Remove(Now_Button_item);
        }
        IconInVisible();
        Miss.SetActive(false);
        // Clearing the flags readies the shared state for the next note.
        MissFlag = false;
        PressFlag = false;
        if (HitSoundQueue.Count > 0)
        {
            int StreamID = HitSoundQueue.Dequeue();
            AudioController.AudioMgr.AndroidPauseSound(StreamID);
        }

        // Destroying the container also removes the button item parented under it.
        Destroy(DelObj);
    }

    void ShowComboIcon()
    {
        // The combo panel is created under this object's grandparent and destroyed after 0.6 s.
        Combo_item = (GameObject)Instantiate(Resources.Load("prefabs/UI/Panel_Combo"));
        Combo_item.transform.parent = gameObject.transform.parent.transform.parent;
        Combo_item.transform.FindChild("Label_BtnCombo").transform.localPosition = new Vector3(gameObject.transform.localPosition.x,
            gameObject.transform.localPosition.y, -100);
        Combo_item.transform.localScale = new Vector3(1, 1, 1);
        int ComboNum = MainComp.getComboNum;
        // The text is set only for a combo of 2 or more; otherwise the prefab's label text stays.
        if (ComboNum >= 2)
            Combo_item.GetComponentInChildren<UILabel>().text = (ComboNum).ToString();
        Destroy(Combo_item, 0.6f);
    }

}
