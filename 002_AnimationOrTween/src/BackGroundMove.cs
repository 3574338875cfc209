/*
 * Pans and zooms the Texture_UI_BackGround object through the TweenScale and TweenPosition
 * components that Start caches from it. MovePosition is the entry point. Its IsZoomIn code picks
 * zoom in, zoom out or a full reset. Its BG_Position string then picks a move along a path (an
 * index above 1000, looked up in the JSON TextAsset) or a move to the tapped button (index 0).
 * Zooming in calls the position tween by name once the scale tween's duration has passed, and
 * ScaleState records whether the background is zoomed so a later button move can skip the zoom.
 * Start must run before the move and scale methods, since they read the cached tweens.
 */
using UnityEngine;
using MiniJSON;
using System.Collections;
using System.Collections.Generic;

public class BackGroundMove : MonoBehaviour
{
    private TweenScale BackGround_Scale;    //tween滑鼠
    private TweenPosition BackGround_Position;//tween滑鼠

    private GameObject BackGround;
    private bool ScaleState;    //背景放大狀態

    void Start()
    {
        BackGround = GameObject.Find("Texture_UI_BackGround");
        BackGround_Scale = BackGround.GetComponent<TweenScale>();
        BackGround_Position = BackGround.GetComponent<TweenPosition>();
        
    }

    /// <summary>
    /// by position
    /// </summary>
    /// <param name="Pos_X"></param>
    /// <param name="Pos_Y"></param>
    /// <param name="MoveTime"></param>
    void StartMoveBackGroundByPosition(int Pos_X, int Pos_Y, float MoveTime)
    {
        // An enabled tween counts as still playing, so a new move is refused instead of restarting
        // a tween midway.
        if (BackGround_Scale.enabled)   //背景放大暫停其他動作
            return;

        if (BackGround_Position.enabled)    //背景移動暫停其他動作
            return;

        BackGround_Position.duration = MoveTime;
        // Starts from the previous target rather than the live position, so the move is continuous
        // only if the last position tween reached its end.
        Vector3 curPos = BackGround_Position.to;
        BackGround_Position.from =  curPos;
        // Every background position set in this class keeps z at 1000.
        BackGround_Position.to = new Vector3(Pos_X, Pos_Y, 1000);
        // Reset rewinds the tween so that Play(true) runs from the new from value to the new to
        // value.
        BackGround_Position.Reset();
        BackGround_Position.Play(true);
    }


    public void RevertBackGroundScale(float ZoomInTime)
    {
        RevertBackGround(ZoomInTime);
    }

    public void MovePosition(string BG_Position, float BG_Time, int IsZoomIn,float ZoomInTime, int BtnIndex,Vector3 BtnPosition, TextAsset DataPath)
    {
        // 1 zooms in, 2 zooms out, and 3 resets both scale and position and ends the call; any
        // other value leaves the scale alone and goes on to the move.
        if (IsZoomIn == 1)      //放大
            ScaleZoom(ZoomInTime);
        else if (IsZoomIn == 2) //縮小
            RevertScale(ZoomInTime);
        else if (IsZoomIn == 3)
        {
            RevertBackGround(ZoomInTime);
            return;
        }

        // "1" and the empty string mean no move; any other value must parse as an int or int.Parse
        // throws.
        if (BG_Position == "1")
            return;


        if (BG_Position == string.Empty)
            return;

        float MoveSpeed = SpeedTransform(BG_Time);
        int PositionIndex = int.Parse(BG_Position);

        // Above 1000 is a row order in the path data and 0 means the tapped button; any other
        // parsed value does nothing.
        if (PositionIndex > 1000)
            MovePositionByPath(PositionIndex, MoveSpeed,DataPath,BtnPosition);    //依據路線移動
        else if (PositionIndex == 0)                                    
            MovePositionByButton(1.5f, BtnIndex,BtnPosition);        //依據按鈕移動

    }


    /// <summary>
    /// 背景還原
    /// </summary>
    /// <param name="ZoomInTime"></param>
    void RevertBackGround(float ZoomInTime)
    {
        // Unlike the other moves, the reset starts from the actual current position rather than
        // the last tween target.
        Vector3 curPos = BackGround.transform.localPosition;
        BackGround_Position.from = curPos;

        BackGround_Scale.duration = ZoomInTime;
        BackGround_Position.duration = 1.5f;
        BackGround_Position.to = new Vector3(0f, 0f, 1000f);
        // The scale always shrinks from the zoomed 1920x2560 to 960x1280, whatever the current
        // scale is, and ScaleState is cleared to match.
        BackGround_Scale.from = new Vector3(1920, 2560, 1);
        BackGround_Scale.to = new Vector3(960f, 1280f, 1);
        ScaleState = false;
        BackGround_Position.Reset();
        BackGround_Position.Play(true);
        BackGround_Scale.Reset();
        BackGround_Scale.Play(true);
    }



    /// <summary>
    /// 依據指定路線
    /// </summary>
    /// <param name="PositionIndex"></param>
    /// <param name="MoveSpeed"></param>
    void MovePositionByPath(int PositionIndex, float MoveSpeed,TextAsset DataPath, Vector3 BtnPosition)
    {
        // The instruction is a ';'-separated list of 'x|y' offsets that are added to BtnPosition.
        string Instruction = LoadIconInfo(PositionIndex, DataPath);

        Vector3 initPos = BtnPosition;
        string[] Points = Instruction.Split(';');
        BackGround_Position.from = new Vector3(BtnPosition.x, BtnPosition.y, 1000);
        
        int PointIndex = 0;
        // Point 0 only sets the first target, each middle point i schedules a leg from point i to
        // point i+1, and the last point ends the loop. Example: 4 points and MoveSpeed 2 give 0.5
        // s legs, with leg 1 starting after 0.5 s and leg 2 after 1.0 s.
        foreach (string Point in Points)
        {
            // InvariantCulture keeps '.' as the decimal separator on every device locale.
            float value1 = float.Parse(Point.Split('|')[0], System.Globalization.CultureInfo.InvariantCulture) + initPos.x;
            float value2 = float.Parse(Point.Split('|')[1], System.Globalization.CultureInfo.InvariantCulture) + initPos.y;
            Vector3 LegStart = new Vector3(value1, value2, 1000);
            // The total time is split evenly over the point count, including the first and last
            // points.
            BackGround_Position.duration = MoveSpeed / Points.Length;

            if (PointIndex == 0)
                BackGround_Position.to = LegStart;
            else
            {
                if (PointIndex == Points.Length - 1)
                    return;

                float toValue1 = float.Parse(Points[PointIndex + 1].Split('|')[0], System.Globalization.CultureInfo.InvariantCulture) + initPos.x;
                float toValue2 = float.Parse(Points[PointIndex + 1].Split('|')[1], System.Globalization.CultureInfo.InvariantCulture) + initPos.y;
                Vector3 LegEnd = new Vector3(toValue1, toValue2, 1000);
                // Leg PointIndex waits PointIndex leg durations, so the legs play one after another.
                StartCoroutine(TransformTween(BackGround_Position.duration * PointIndex, LegStart, LegEnd));
            }
            PointIndex++;
        }
    }


    IEnumerator TransformTween(float time, Vector3 fromPosition, Vector3 toPosition)
    {

        yield return new WaitForSeconds(time);

        // All legs share the one TweenPosition, so each leg rewinds and retargets it in turn.
        BackGround_Position.Play(false);
        BackGround_Position.Reset();
        BackGround_Position.from = fromPosition;
        BackGround_Position.to = toPosition;
        BackGround_Position.Play(true);
    }

    //讀取按鈕資訊 
    string LoadIconInfo(int PathIndex, TextAsset DataPath)
    {
        string jsonString = DataPath.text;
        string Instruction = null;
        // Expects a JSON array of rows, where column 0 holds the order as a string and column 2
        // holds the instruction. Returns the first matching row's instruction, or null when no row
        // matches.
        List<object> Rows = Json.Deserialize(jsonString) as List<object>;

        // 每一行歌曲資料
        foreach (List<object> Row in Rows)
        {
            int RowOrder = System.Convert.ToInt32(Row[0] as string);
            // 比對輸入與該row的order是否相同
            if (PathIndex == RowOrder)
            {
                return Row[2] as string;
            }
        }
        return Instruction;

    }

    float SpeedTransform(float BG_Time)
    {
        // The result is a duration in seconds: (BG_Time + 1) / 4 beats at the current song BPM.
        // Example: BG_Time 3 at 120 BPM gives 4 / 4 * 0.5 = 0.5 s.
        float MoveSpeed = (BG_Time + 1) / 4 * (60f / Singleton<Avatar>.instance().NowSongBPM);
        
        return MoveSpeed;
    }

    void MovePositionByButton(float ZoomInTime,int BtnIndex,Vector3 BtnPosition)
    {
        if (BackGround_Scale.enabled)//背景放大暫停其他動作
            return;


        if (BackGround_Position.enabled)//背景移動暫停其他動作
            return;

        // As with the position move, the tween starts from the previous target and not the live
        // position.
        Vector3 curPos = BackGround_Position.to;
        BackGround_Position.from = curPos;
        BackGround_Position.to = new Vector3(BtnPosition.x, BtnPosition.y, 1000);

        // When already zoomed, only the position tween plays; otherwise ScaleZoom zooms first and
        // starts the move once the zoom has had time to finish.
        if (ScaleState)                                    //背景放大狀態
            MovePosition();
        else
            ScaleZoom(ZoomInTime);

        // Set on a button move; cleared when the background is scaled back down.
        ScaleState = true;
    }

    void MovePosition()
    {
        BackGround_Position.Reset();
        BackGround_Position.Play(true);
    }

    /// <summary>
    /// 背景Scale還原
    /// </summary>
    /// <param name="ZoomInTime">Time.</param>
    void RevertScale(float ZoomInTime)
    {
        // Same shrink as RevertBackGround, but the position is left untouched.
        ScaleState = false;
        BackGround_Scale.duration = ZoomInTime;
        BackGround_Scale.to = new Vector3(960f, 1280f, 1);
        BackGround_Scale.from = new Vector3(1920f, 2560f, 1);
        BackGround_Scale.Reset();
        BackGround_Scale.Play(true);
    }

    void RevertScale()
    {
        // Skips when the scale already equals the tween's current target.
        if (BackGround.transform.localScale == BackGround_Scale.to)     //如果背景原本就是還原狀態,則不還原
            return;

        BackGround_Scale.to = new Vector3(960f, 1280f, 1);
        BackGround_Scale.from = new Vector3(1920f, 2560f, 1);
        BackGround_Scale.Reset();
        BackGround_Scale.Play(true);
    }

    /// <summary>
    ///背景放大1920*2560,要先知道原始大小再做移動 
    /// </summary>
    void ScaleZoom(float ZoomInTime)
    {
        BackGround_Scale.duration = ZoomInTime;
        BackGround_Scale.from = new Vector3(960f, 1280f, 1);
        BackGround_Scale.to = new Vector3(1920f, 2560f, 1);
        BackGround_Scale.Reset();
        BackGround_Scale.Play(true);

        // Invoke calls the parameterless MovePosition by name after the zoom's duration, so the
        // position tween plays with whatever from and to values it holds at that moment.
        Invoke("MovePosition", BackGround_Scale.duration);
    }

    void OnDestroy()
    {
        BackGround_Scale = null;
        BackGround_Position = null;
        BackGround = null;
    }
}
