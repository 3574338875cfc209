// Part of the UI toolkit stand-in: scroll bar, slider, checkbox, sprite animation, draggable panel
// and popup list. They keep their values; the popup list tells its receiver what was selected.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	[SerializeField] float mScroll = 0f;
	[SerializeField] float mSize = 1f;

	/// <summary>
	/// How far the bar is scrolled, from 0 to 1.
	/// </summary>
	public float scrollValue
	{
		get { return mScroll; }
		set { mScroll = Clamp01(value); }
	}

	/// <summary>
	/// The share of the bar the handle fills, from 0 to 1.
	/// </summary>
	public float barSize
	{
		get { return mSize; }
		set { mSize = Clamp01(value); }
	}

	public float alpha = 1f;

	static internal float Clamp01 (float v)
	{
		return v < 0f ? 0f : (v > 1f ? 1f : v);
	}
}

public class UISlider : MonoBehaviour
{
	[SerializeField] float mValue = 1f;

	public float sliderValue
	{
		get { return mValue; }
		set { mValue = UIScrollBar.Clamp01(value); }
	}
}

public class UICheckbox : MonoBehaviour
{
	public bool isChecked = true;
}

/// <summary>
/// Steps through its frames at framesPerSecond; Reset starts again from the first frame.
/// </summary>
public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public int frameIndex = 0;

	float mDelta = 0f;

	public void Reset ()
	{
		frameIndex = 0;
		mDelta = 0f;
	}

	void Update ()
	{
		if (framesPerSecond <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			++frameIndex;
		}
	}
}

public class UIDraggablePanel : MonoBehaviour
{
}

/// <summary>
/// A list of choices. Setting the selection sends functionName, with the selected item, to eventReceiver.
/// </summary>
public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";

	[SerializeField] string mSelection;

	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value) return;
			mSelection = value;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, mSelection, SendMessageOptions.DontRequireReceiver);
		}
	}
}
