// Part of the UI toolkit stand-in: scroll bar, slider, checkbox, sprite animation, draggable panel
// and popup list. They keep their values; the checkbox and the popup list tell their receiver what changed.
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

/// <summary>
/// A click flips it; once started, each change sends functionName, with the new state, to eventReceiver.
/// </summary>
public class UICheckbox : MonoBehaviour
{
	public bool startsChecked = true;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool mChecked = true;
	bool mStarted = false;

	/// <summary>
	/// Set before the checkbox starts, it only gives the starting state.
	/// </summary>
	public bool isChecked
	{
		get { return mStarted ? mChecked : startsChecked; }
		set { Set(value); }
	}

	void Start ()
	{
		mChecked = startsChecked;
		mStarted = true;
	}

	void OnClick ()
	{
		if (enabled) isChecked = !isChecked;
	}

	void Set (bool state)
	{
		if (!mStarted)
		{
			startsChecked = state;
			return;
		}
		if (mChecked == state) return;
		mChecked = state;
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
	}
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
