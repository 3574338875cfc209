using UnityEngine;

/// <summary>
/// Tween the transform's local rotation.
/// </summary>

[AddComponentMenu("NGUI/Tween/Rotation Z")]
public class TweenRotationZ : UITweener
{
    public float from;			// Starting rotation
    public float to;			// Ending rotation
    private float rotationZ;
    public float RotationZ
    {
        get { return rotationZ; }
        set { rotationZ = value; }
    }

	/// <summary>
	/// Cache the transform.
	/// </summary>

	Transform mTrans;
	
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

	/// <summary>
	/// Update the transform's rotation.
	/// </summary>

    public enum Type { X_AXIS, Y_AXIS, Z_AXIS };
    public Type axis = Type.Z_AXIS;

	protected override void OnUpdate (float factor, bool isFinished)
	{
        // The other two axes keep their current Euler values; only the chosen axis is overwritten.
        Vector3 rot = cachedTransform.localRotation.eulerAngles;
        // Linear blend, for example from 30, to 390 and factor 0.5 give 210.
        float val = from * (1f - factor) + to * factor;
        // Wraps into 0 to 360, so 390 becomes 30 and -90 becomes 270.
        val = Mathf.Repeat(val, 360f);
        switch (axis)
        {
            case Type.X_AXIS: rot.x = val; break;
            case Type.Y_AXIS: rot.y = val; break;
            case Type.Z_AXIS: rot.z = val; break;
        }

        cachedTransform.localRotation = Quaternion.Euler(rot);

	}

	/// <summary>
	/// Start the tweening operation.
	/// </summary>

	static public TweenRotationZ Begin (GameObject go, float duration, float rot)
	{
		TweenRotationZ comp = UITweener.Begin<TweenRotationZ>(go, duration);
		// Starts from the stored RotationZ, which stays 0 unless its setter was called, not from
		// the current transform angle.
		comp.from = comp.RotationZ;
		comp.to = rot;
		return comp;
	}
}
