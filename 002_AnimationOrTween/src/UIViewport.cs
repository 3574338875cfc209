/*
 * Keeps this camera's viewport on the screen area spanned by two world-space markers as
 * sourceCamera sees them, and scales its orthographic size to match. Both are recomputed every
 * LateUpdate.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to cameras will make them use the same viewing rectangle as the specified source camera.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 topLeftPosition = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRightPosition = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Example on an 800x600 screen: markers at screen (100,500) and (300,200) give a rect
			// with x 0.125, y 0.333, width 0.25 and height 0.5, so size is half of fullSize.
			Rect sourceRect = new Rect(
				topLeftPosition.x / Screen.width,
				bottomRightPosition.y / Screen.height,
				(bottomRightPosition.x - topLeftPosition.x) / Screen.width,
				(topLeftPosition.y - bottomRightPosition.y) / Screen.height);
			float size = fullSize * sourceRect.height;

			if (sourceRect != mCam.rect) mCam.rect = sourceRect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
