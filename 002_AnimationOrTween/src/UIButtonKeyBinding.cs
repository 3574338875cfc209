using UnityEngine;

/// <summary>
/// This script serves to translate the OnClick event into a keyboard event or a function call.
/// </summary>

[AddComponentMenu("Game/UI/Button Key Binding")]
public class UIButtonKeyBinding : MonoBehaviour
{
	public KeyCode keyCode;

	void Update ()
	{
		// Keys are ignored while an input has focus, so typing does not press bound buttons.
		if (!UICamera.inputHasFocus)
		{
			if (keyCode == KeyCode.None) return;

			if (Input.GetKeyDown(keyCode))
			{
				// Send out the press message
				SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			}

			// Release is sent before click, the same order as a pointer click; press and release
			// can both fire in one frame.
			if (Input.GetKeyUp(keyCode))
			{
				// Send out the unpress message
				SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);

				// Send the click notification after the button has been depressed
				SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
