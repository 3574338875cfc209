/*
 * Turns accelerometer and touch input into callbacks for shake, touch start, swipe tracking, swipe
 * end and completed swipes. A lazily created singleton GameObject holds one multicast delegate per
 * event. The static Set and Remove methods reach it through Instance, which creates the object on
 * first use. Each frame, Update runs shake detection and then walks the current touches. Each
 * finger has a TouchInfo, indexed by fingerId, that holds its start point and whether a swipe has
 * already been reported for it.
 */
using UnityEngine;


/// <summary>
/// Per-finger record: StartPosition is overwritten on each Began, and swipeComplete blocks further
/// direction reports for that finger.
/// </summary>
public class TouchInfo
{
    public Vector3 StartPosition;
    public Vector3 EndPosition;
    public bool swipeComplete = false;
    public float timeSwipeStarted;
}

public class DeviceInputMgr : MonoBehaviour
{
    static private DeviceInputMgr _Instance;
    private float accelerometerUpdateInterval = 1.0f / 60.0f;
    private float lowPassKernelWidthInSeconds = 1.0f;
    private float shakeDetectionThreshold = 2.0f;
    /// <summary>
    /// Pixels a touch must travel from its start on an axis before a swipe in that direction is
    /// reported.
    /// </summary>
    public int swipeLengthX = 100; 
    public int swipeLengthY = 100; 
    /// <summary>
    /// Movement of more than this many pixels from the start on an axis sends the position to the
    /// swipe-track callbacks.
    /// </summary>
    public int swipeVarianceY = 3;
    public int swipeVarianceX = 3;
    public float timeToSwipe; 
    private float lowPassFilterFactor;
    private Vector3  lowPassValue = Vector3.zero; 
    private Vector3 acceleration; 
    private Vector3 deltaAcceleration;
    public const int MAX_TOUCH_NUMBER = 20;
    private ShackCallback ShakeCallBackList;
    private GUIText swipeText;
    private TouchInfo[] touchInfoArray;
    private TouchCallback TouchCallbackList;
    private SwipeTrackCallback SwipeTrackCallbackList;
    private SwipeTrackFinishCallback SwipeTrackFinishCallbackList;
    private SwipeCompleteCallback SwipeCompleteCallbackList;

    /// <summary>
    /// Because the object is created on first access, registering any callback is enough to start
    /// per-frame input detection.
    /// </summary>
    static private DeviceInputMgr Instance 
    {
        get
        {
            if (_Instance == null)
            {
                GameObject go = new GameObject("DeviceInputMgr");
                _Instance = go.AddComponent<DeviceInputMgr>();
                _Instance.init();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Clears the touch and swipe lists; the shake list keeps its default null.
    /// </summary>
    private void init()
    {
        TouchCallbackList = null;
        SwipeTrackCallbackList = null;
        SwipeTrackFinishCallbackList = null;
        SwipeCompleteCallbackList = null;
    }

    void Start()
    {
        // Squared once so it can be compared with sqrMagnitude: 2.0 becomes 4.0, so a deviation of
        // length 2 or more counts as a shake.
        shakeDetectionThreshold *= shakeDetectionThreshold;
        // Seeding the filter with the current reading keeps the starting tilt from counting as a
        // shake.
        lowPassValue = Input.acceleration;
        // One slot for each fingerId from 0 to 19; entries are created lazily.
        touchInfoArray = new TouchInfo[MAX_TOUCH_NUMBER];
    }

    static public void SetShakeCallback(ShackCallback callback)
    {
        Instance.ShakeCallBackList += callback;
    }

    static public void RemoveShakeCallback(ShackCallback callback)
    {
        Instance.ShakeCallBackList -= callback;
    }

    void Update()
    {
        AccelerationDetection();
        TouchDetection();
    }

    void AccelerationDetection()
    {
        acceleration = Input.acceleration;
        // The factor is (1/60) / 1 ≈ 0.0167, so the filtered value moves about 1.7% toward each
        // new reading, and deltaAcceleration is the quick change left over.
        lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds; 
        lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
        deltaAcceleration = acceleration - lowPassValue; 
        // The callback fires on every frame the deviation stays above the threshold, not once per
        // shake.
        if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold && ShakeCallBackList != null)
        {
            ShakeCallBackList();
        }
    }

    void TouchDetection()
    {
        // Touches are handled only while 1 to 5 fingers are down; with 6 or more, none are
        // processed that frame.
        if(Input.touchCount > 0 && 
           Input.touchCount < 6)
        {
            foreach (Touch touch in Input.touches)
            {

                // A fingerId of 20 or more has no slot in the 20-slot array: it is logged and skipped.
                if (touch.fingerId >= MAX_TOUCH_NUMBER)
                {
                    Debug.Log("Call OA touch.fingerId > 5!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!"+touch.fingerId);
                    Debug.Log("Call OA touch.fingerId > 5!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!"+touch.fingerId);
                    continue;
				}

                if (touchInfoArray[touch.fingerId] == null)
                { 
                    touchInfoArray[touch.fingerId] = new TouchInfo();
                }

                // Began is handled before the movement checks, so the same frame already measures
                // from the new start point.
                if (touch.phase == TouchPhase.Began)
                {
                    touchInfoArray[touch.fingerId].StartPosition = touch.position;
                    touchInfoArray[touch.fingerId].timeSwipeStarted = Time.time;
                    TriggerTouch(touch.position);
                }

                // The vertical and horizontal checks are independent, so diagonal movement can
                // send the track callback twice in one frame.
                if (touch.position.y > touchInfoArray[touch.fingerId].StartPosition.y + swipeVarianceY || 
                    touch.position.y < touchInfoArray[touch.fingerId].StartPosition.y - swipeVarianceY) 
                { 
                    TriggerSwipe(touch.position);
                }

                if (touch.position.x > touchInfoArray[touch.fingerId].StartPosition.x + swipeVarianceX || 
                    touch.position.x < touchInfoArray[touch.fingerId].StartPosition.x - swipeVarianceX) 
                { 
                    TriggerSwipe(touch.position);
                }
            
                // A finger completes at most one swipe until it lifts; the flag is cleared on
                // Ended or Canceled.
                if (!touchInfoArray[touch.fingerId].swipeComplete)
                { 
                    // With the default 100 px limits and a start of (0,0), a position of (150,20)
                    // gives eRight, (150,130) gives eRightUp and (50,-120) gives eDown. Horizontal
                    // is tested first, so movement past both limits is reported as a corner
                    // direction.
                    if (touch.position.x > touchInfoArray[touch.fingerId].StartPosition.x + swipeLengthX)
                    { 
                        if (touch.position.y > touchInfoArray[touch.fingerId].StartPosition.y + swipeLengthY)
                        { 
                            SwipeComplete(TouchDirection.eRightUp, touch);
                        }
                        else if (touch.position.y < touchInfoArray[touch.fingerId].StartPosition.y - swipeLengthY)
                        {
                            SwipeComplete(TouchDirection.eRightDown,touch);
                        }
                        else 
                        {
                            SwipeComplete(TouchDirection.eRight, touch);
                        }
                    }
                    else if (touch.position.x < touchInfoArray[touch.fingerId].StartPosition.x - swipeLengthX)
                    { 
                        if (touch.position.y > touchInfoArray[touch.fingerId].StartPosition.y + swipeLengthY)
                        { 
                            SwipeComplete(TouchDirection.eLeftUp,touch);
                        }
                        else if (touch.position.y < touchInfoArray[touch.fingerId].StartPosition.y - swipeLengthY)
                        { 
                            SwipeComplete(TouchDirection.eLeftDown,touch);
                        }
                        else
                        {
                           SwipeComplete(TouchDirection.eLeft,touch);
                        }
                    }
                    else if (touch.position.y > touchInfoArray[touch.fingerId].StartPosition.y + swipeLengthY)
                    { 
                        SwipeComplete(TouchDirection.eUp,touch);
                    }
                    else if (touch.position.y < touchInfoArray[touch.fingerId].StartPosition.y - swipeLengthY)
                    {
                        SwipeComplete(TouchDirection.eDown,touch);
                    }
                }

                // Finish fires even when no swipe completed, and clearing the flag lets the next
                // touch with this fingerId report a swipe again.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    TriggerSwipeFinish(touch.position);
                    touchInfoArray[touch.fingerId].swipeComplete = false;
                }
            }
        }
    }

    void TriggerTouch(Vector3 touchPosition)
    {
        if (TouchCallbackList != null)
        {
            TouchCallbackList(touchPosition);
        }
    }

    void TriggerSwipe(Vector3 touchPosition)
    {
        if (SwipeTrackCallbackList != null)
        {
            SwipeTrackCallbackList(touchPosition);
        }
    }

    void TriggerSwipeFinish(Vector3 touchPosition)
    {
        if (SwipeTrackFinishCallbackList != null)
        {
            SwipeTrackFinishCallbackList(touchPosition);
        }
    }



    void SwipeComplete(TouchDirection eDirection, Touch touch)
    {
        // The end point comes from Touch.position, a Vector2, so its z is 0.
        Vector3 StartPosition = touchInfoArray[touch.fingerId].StartPosition;
        Vector3 EndPosition = touch.position;

        if (SwipeCompleteCallbackList != null)
        {
			SwipeCompleteCallbackList(eDirection,StartPosition,EndPosition);
        }

        Reset(touch);
    }



    /// <summary>
    /// Marks the finger's swipe as reported so no further direction is sent until the finger lifts.
    /// </summary>
    void Reset(Touch touch)
    {
        touchInfoArray[touch.fingerId].swipeComplete = true;
    }

    // Static functions.
    static public void SetTouchCallback(TouchCallback callback)
    {
        // Handlers are combined with +=, so a handler added twice is called twice until it is
        // removed twice.
        Instance.TouchCallbackList += callback;
    }

    static public void RemoveTouchCallback(TouchCallback callback)
    {
        Instance.TouchCallbackList -= callback;
    }

    static public void SetSwipeTrackCallback(SwipeTrackCallback callback)
    {
        Instance.SwipeTrackCallbackList += callback;
    }

    static public void RemoveSwipeTrackCallback(SwipeTrackCallback callback)
    {
        Instance.SwipeTrackCallbackList -= callback;
    }

    static public void SetSwipeTrackFinishCallback(SwipeTrackFinishCallback callback)
    {
        Instance.SwipeTrackFinishCallbackList += callback;
    }

    static public void RemoveSwipeTrackFinishCallback(SwipeTrackFinishCallback callback)
    {
        Instance.SwipeTrackFinishCallbackList -= callback;
    }


    static public void SetSwipeCompleteCallback(SwipeCompleteCallback callback)
    {
        Instance.SwipeCompleteCallbackList += callback;
    }
    static public void RemoveSwipeCompleteCallback(SwipeCompleteCallback callback)
    {
        Instance.SwipeCompleteCallbackList -= callback;
    }




}
