/*
 * Declares eight swipe directions plus eNull, and callback signatures that carry a touch position
 * or a swipe's direction with its start and end points.
 */
using UnityEngine;

public enum TouchDirection
{
    eRight,
    eLeft,
    eUp,
    eDown,
    eRightUp,
    eRightDown,
    eLeftUp,
    eLeftDown,
    eNull
}

public delegate void TouchCallback(Vector3 touchPosition);

public delegate void SwipeTrackCallback(Vector3 touchPosition);

public delegate void SwipeTrackFinishCallback(Vector3 touchPosition);

public delegate void SwipeCompleteCallback(TouchDirection eDirection, Vector3 StartPosition, Vector3 EndPosition);
