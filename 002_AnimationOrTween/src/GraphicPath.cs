/*
 * Builds note path visuals from a JSON TextAsset. LoadIconInfo finds the entry whose first field
 * matches PathIndex and returns its third field, a list of offsets. DrawGraphPath creates a point
 * and a line per offset under DragObject, registers them with DragHit or PressHit on this object
 * and sets their tween timing. Drag points are also kept in Button_item_List. ChangePointTween
 * then moves the start node from one kept point to the next, hiding each point it passes, with
 * ChangeTweenIndex tracking progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class GraphicPath : MonoBehaviour {

    /// <summary>
    /// Not read or written by the code shown here.
    /// </summary>
    private Queue<GameObject> BtnItemCache = new Queue<GameObject>();
    /// <summary>
    /// Filled only in drag mode and never cleared, so points from successive DrawGraphPath calls
    /// form one sequence.
    /// </summary>
    private List<GameObject> Button_item_List = new List<GameObject>();
    private TweenPosition StartNodeTween;
    private int ChangeTweenIndex;

	void Start () 
    {
       
	}
    
	/// <summary>
	/// Builds one note path from the ';' list of "x|y" offsets relative to StartPosition. IsDrag true
	/// draws a drag path, false a press path; each segment gets EffectTime / count seconds.
	/// </summary>
	public void DrawGraphPath(int PathIndex, float EffectTime ,GameObject DragObject, GameObject StartNodeObj ,
                                    Vector3 StartPosition, float PointInTime ,bool IsDrag, TextAsset Path)
    {
        // If no entry matches, LoadIconInfo returns null and the Split below throws
        // NullReferenceException.
        string IconInfo = LoadIconInfo(PathIndex, Path);
        string[] Points = IconInfo.Split(';');

        Vector3 PreX_Y = StartPosition;
        float Target_time = 0;

        StartNodeTween = StartNodeObj.GetComponent<TweenPosition>();

        //@for ChangePointAni : UITweener 
        int RestNumber = 1;
        int DelayIndex = 0;

        foreach (string target in Points)
        {
            // InvariantCulture makes '.' the decimal separator whatever the device locale is.
            float X = float.Parse(target.Split('|')[0], System.Globalization.CultureInfo.InvariantCulture) + StartPosition.x;      
            float Y = float.Parse(target.Split('|')[1], System.Globalization.CultureInfo.InvariantCulture) + StartPosition.y;
            
            Vector2 CurrentPosition = new Vector2(X, Y);

            //Drag
            if (IsDrag == true)
            {
                GameObject ChangePoint_Item = (GameObject)Instantiate(Resources.Load("Prefabs/Point_Change"));
                GameObject ChangeLine_Item = (GameObject)Instantiate(Resources.Load("Prefabs/Drag_Line"));        
                
                Button_item_List.Add(ChangePoint_Item);
                float LineThickness = 64f;

                this.gameObject.GetComponent<DragHit>().CacheChangePointAndLine(ChangePoint_Item, ChangeLine_Item);

                TweenScale LineTween = ChangeLine_Item.GetComponent<TweenScale>();

                ChangeLine_Item.transform.parent = DragObject.transform;
                ChangePoint_Item.transform.parent = DragObject.transform;

                ChangePoint_Item.transform.localPosition = CurrentPosition;
                ChangePoint_Item.transform.localScale = new Vector3(128f, 128f, 1f);

                // The angle points from the new point back to the previous one.
                double Angle = (System.Math.Atan2((PreX_Y.y - ChangePoint_Item.transform.localPosition.y),
                                                       (PreX_Y.x - ChangePoint_Item.transform.localPosition.x)) * 180 / System.Math.PI);

                float Distance = Vector3.Distance(PreX_Y, ChangePoint_Item.transform.localPosition);


                ChangeLine_Item.transform.localPosition = CurrentPosition;
                Vector3 ScaleNormal = new Vector3(Distance - Distance * 2 + 30, LineThickness, 1f);

                ChangeLine_Item.transform.localScale = ScaleNormal;
                ChangeLine_Item.transform.localRotation = Quaternion.Euler(0, 0, (float)Angle);

                LineTween.from = ScaleNormal;

                float SegmentTime = EffectTime / Points.Length;

                LineTween.duration = SegmentTime;
                StartNodeTween.duration = SegmentTime;
                // Segment i starts at PointInTime + i*SegmentTime; with EffectTime 2 and 4 points, each
                // lasts 0.5 s and the third starts at PointInTime + 1.
                LineTween.delay = PointInTime + DelayIndex * SegmentTime;

                // Only the first segment moves the start node, from StartPosition to the first
                // point at PointInTime; later moves come from ChangePointTween.
                if (DelayIndex == 0)
                {
                    StartNodeTween.duration = SegmentTime;
                    StartNodeTween.from = PreX_Y;
                    StartNodeTween.to = CurrentPosition;
                    StartNodeTween.delay = PointInTime;
                }

                DelayIndex++;

            }
            else //Press
            {
                GameObject ChangePoint_Item = (GameObject)Instantiate(Resources.Load("Prefabs/Press_Change"));
                GameObject ChangeLine_Item = (GameObject)Instantiate(Resources.Load("Prefabs/Press_Line"));
                 float LineThickness = 47f;

                this.gameObject.GetComponent<PressHit>().CacheChangePointAndLine(ChangePoint_Item, ChangeLine_Item);

                TweenScale LineTween = ChangeLine_Item.GetComponent<TweenScale>();
                TweenPosition ChangeTween = ChangePoint_Item.GetComponent<TweenPosition>();

                ChangeLine_Item.transform.parent = DragObject.transform;
                ChangePoint_Item.transform.parent = DragObject.transform;

                ChangePoint_Item.transform.localPosition = CurrentPosition;
                ChangePoint_Item.transform.localScale = new Vector3(128f, 128f, 1f);

                // Press lines point from the previous point to the current one, are anchored at
                // the previous point and are 30 units shorter than the gap.
                double Angle = (System.Math.Atan2((ChangePoint_Item.transform.localPosition.y - PreX_Y.y),
                                                      (ChangePoint_Item.transform.localPosition.x - PreX_Y.x)) * 180 / System.Math.PI);

                ChangeLine_Item.transform.localScale = new Vector3(Vector3.Distance(PreX_Y, ChangePoint_Item.transform.localPosition) - 30, LineThickness, 1f);
                ChangeLine_Item.transform.localRotation = Quaternion.Euler(0, 0, (float)Angle);
                ChangeLine_Item.transform.localPosition = PreX_Y;

                LineTween.from = new Vector3(Vector3.Distance(PreX_Y, ChangePoint_Item.transform.localPosition) - 30, LineThickness, 1f);
                ChangeTween.from = CurrentPosition;

                // Each press point tweens back to the point before it; the first point tweens back
                // to StartPosition.
                int PreIndex = DelayIndex - 1;
                if (PreIndex >= 0)
                {
                    float preX = float.Parse(Points[PreIndex].Split('|')[0], System.Globalization.CultureInfo.InvariantCulture) +  StartPosition.x;
                    float preY = float.Parse(Points[PreIndex].Split('|')[1], System.Globalization.CultureInfo.InvariantCulture) + StartPosition.y;

                    ChangeTween.to = new Vector3(preX, preY, 0f);

                }
                else
                {
                    ChangeTween.to = StartPosition;

                }

                ChangeTween.duration = (EffectTime / Points.Length);
                // Press timing runs in reverse. With EffectTime 2 and 4 points, the delays are
                // PointInTime + 1.5, 1, 0.5 and 0, so the path retracts from its last point.
                ChangeTween.delay = PointInTime + (EffectTime / Points.Length) * (Points.Length - RestNumber);
                          
                LineTween.duration = (EffectTime / Points.Length);
                
                Target_time = PointInTime + (EffectTime / Points.Length) * (Points.Length - RestNumber);
                
                LineTween.delay = Target_time;
                
                DelayIndex++;
                RestNumber++;
            }

            // Stored with z set to 1, so the next Distance call also counts a z gap against the
            // point's local position.
            PreX_Y = new Vector3(X, Y, 1f);
        }
        
    }


    /// <summary>
    /// Each JSON entry is a list with an id string at [0] and the path string at [2]; the method
    /// returns null when no id matches.
    /// </summary>
    string LoadIconInfo(int PathIndex, TextAsset DataPath)
    {
        string IconInfo = null;
        List<object> Entries = MiniJSON.Json.Deserialize(DataPath.text) as List<object>;

        foreach (List<object> oneIconInfo in Entries)
        {
            int EntryID = System.Convert.ToInt32(oneIconInfo[0] as string);

            if (PathIndex == EntryID)
            {
                return oneIconInfo[2] as string;
            }
        }

        return IconInfo;
    }

    /// <summary>
    /// Each call advances the start node by one kept point. For example, with 3 points the first
    /// call moves 0 to 1, the second 1 to 2, and later calls return early.
    /// </summary>
    public void ChangePointTween()
    {
        if (Button_item_List.Count == ChangeTweenIndex + 1)
            return;

        if (ChangeTweenIndex < Button_item_List.Count)
        {
            StartNodeTween.from = Button_item_List[ChangeTweenIndex].transform.localPosition;
            StartNodeTween.to = Button_item_List[ChangeTweenIndex + 1].transform.localPosition;
            StartNodeTween.delay = 0f;
            StartNodeTween.Reset();
            StartNodeTween.Play(true);
            Button_item_List[ChangeTweenIndex].SetActive(false);
            ChangeTweenIndex += 1;
        }
    }
}
