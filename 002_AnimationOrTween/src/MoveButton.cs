/*
 * Attaches a TweenPosition to the object in MoveThisObject and sets its start point, end point,
 * duration and delay from separate x, y and z values. The tween is kept in MoveImageButton, so
 * later calls change or play that same component. AddTweenPosition only adds and configures it.
 * SetMoveUseTweenPosition reuses the kept tween or adds one, then plays it.
 */
using UnityEngine;

public class MoveButton : MonoBehaviour 
{
    public GameObject MoveThisObject;
    private TweenPosition MoveImageButton;
	// Use this for initialization
	void Start () 
    {
	}
	
    public void AddTweenPosition(float from_x, float from_y, float from_z, float to_x, float to_y, float to_z, float durations , float delays)
    {
        // Each call adds another TweenPosition, and the field keeps only the newest one.
        MoveImageButton = MoveThisObject.AddComponent<TweenPosition>();
        MoveImageButton.from = new Vector3(from_x, from_y, from_z);
        MoveImageButton.to = new Vector3(to_x, to_y, to_z);
        MoveImageButton.duration = durations;
        MoveImageButton.delay = delays;
    }

    public void SetMoveUseTweenPosition(float from_x, float from_y, float from_z, float to_x, float to_y, float to_z, float durations, float delays)
    {
        if (MoveImageButton != null)
        {
            MoveImageButton.from = new Vector3(from_x, from_y, from_z);
            MoveImageButton.to = new Vector3(to_x, to_y, to_z);
            MoveImageButton.duration = durations;
            MoveImageButton.delay = delays;
            // Passes false as NGUI's forward flag, so the tween runs in its reverse direction.
            MoveImageButton.Play(false);
        }
        else
        {
            MoveImageButton = MoveThisObject.AddComponent<TweenPosition>();
            MoveImageButton.from = new Vector3(from_x, from_y, from_z);
            MoveImageButton.to = new Vector3(to_x, to_y, to_z);
            MoveImageButton.duration = durations;
            MoveImageButton.delay = delays;
            MoveImageButton.Play(false);
        }
    }

    public void PlayTweenPosition(bool play)
    {
        // Needs an earlier Add or Set call, because MoveImageButton is only assigned there.
        MoveImageButton.Play(play);
    }

    void OnDestroy()
    {
        MoveThisObject = null;
        Resources.UnloadUnusedAssets();
    }
}
