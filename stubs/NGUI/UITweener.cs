// Part of the UI toolkit stand-in: the tween base and the position, scale, colour and alpha tweens.
// A tween moves its factor between 0 and 1 over its duration in game time and applies it each frame.
using UnityEngine;
using AnimationOrTween;

public abstract class UITweener : MonoBehaviour
{
	/// <summary>
	/// Seconds to wait before the tween starts moving.
	/// </summary>
	public float delay = 0f;

	/// <summary>
	/// Seconds the tween takes from one end to the other.
	/// </summary>
	public float duration = 1f;

	/// <summary>
	/// When the tween reaches its end, callWhenFinished is sent to this object by name (none: nothing is sent).
	/// </summary>
	public GameObject eventReceiver;

	public string callWhenFinished;

	float mFactor = 0f;
	Direction mDirection = Direction.Forward;
	bool mStarted = false;
	bool mPlayed = false;
	float mWait = 0f;

	/// <summary>
	/// Where the tween is, from 0 (start) to 1 (end).
	/// </summary>
	public float tweenFactor { get { return mFactor; } }

	/// <summary>
	/// True when the tween's ends are the same, so running it would change nothing.
	/// </summary>
	protected virtual bool isIdle { get { return false; } }

	/// <summary>
	/// A tween that nobody played and that has nothing to move stays still, so one that stands for
	/// a scene component does not hold its object in place.
	/// </summary>
	protected void Start ()
	{
		if (!mPlayed && isIdle) enabled = false;
	}

	protected void Update ()
	{
		float delta = Time.deltaTime;

		if (!mStarted)
		{
			mStarted = true;
			mWait = delay;
		}

		if (mWait > 0f)
		{
			mWait -= delta;
			if (mWait > 0f) return;
			delta = -mWait;
			mWait = 0f;
		}

		float step = (duration > 0f) ? delta / duration : 1f;
		mFactor += step * (int)mDirection;

		bool finished = (mDirection == Direction.Reverse) ? mFactor <= 0f : mFactor >= 1f;
		if (mFactor < 0f) mFactor = 0f;
		if (mFactor > 1f) mFactor = 1f;

		Sample(mFactor, finished);
		if (!finished) return;
		enabled = false;
		// The receiver may play the tween again from here.
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Plays the tween forward (0 to 1) or in reverse (1 to 0). A tween that already sits at the end
	/// of that direction starts again from the other end, after its delay; one in the middle goes on
	/// from where it is.
	/// </summary>
	public void Play (bool forward)
	{
		mPlayed = true;
		mDirection = forward ? Direction.Forward : Direction.Reverse;

		if (forward ? mFactor >= 1f : mFactor <= 0f)
		{
			mFactor = forward ? 0f : 1f;
			mStarted = false;
		}
		enabled = true;
	}

	/// <summary>
	/// Puts the tween back at the start of its direction and applies it; the delay counts again.
	/// </summary>
	public void Reset ()
	{
		mStarted = false;
		mFactor = (mDirection == Direction.Reverse) ? 1f : 0f;
		Sample(mFactor, false);
	}

	protected void Sample (float factor, bool isFinished)
	{
		OnUpdate(factor, isFinished);
	}

	protected abstract void OnUpdate (float factor, bool isFinished);

	/// <summary>
	/// Finds or adds a T on the object and starts it forward from 0 with the given duration.
	/// </summary>
	static public T Begin<T> (GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();

		UITweener tw = comp;
		tw.mStarted = false;
		tw.mPlayed = true;
		tw.mFactor = 0f;
		tw.mDirection = Direction.Forward;
		tw.duration = duration;
		tw.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	void Awake ()
	{
		from = to = transform.localPosition;
	}

	protected override bool isIdle { get { return from == to; } }

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from;
	public Vector3 to;

	void Awake ()
	{
		from = to = transform.localScale;
	}

	protected override bool isIdle { get { return from == to; } }

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

/// <summary>
/// Tints the widget on its object.
/// </summary>
public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	UIWidget mWidget;
	Color mColor = Color.white;

	/// <summary>
	/// The colour of the widget (kept here when the object has none).
	/// </summary>
	public Color color
	{
		get
		{
			if (mWidget == null) mWidget = UIWidget.Find(gameObject);
			return (mWidget != null) ? mWidget.color : mColor;
		}
		set
		{
			if (mWidget == null) mWidget = UIWidget.Find(gameObject);
			if (mWidget != null) mWidget.color = value;
			mColor = value;
		}
	}

	void Awake ()
	{
		from = to = color;
	}

	protected override void OnUpdate (float factor, bool isFinished)
	{
		float f = 1f - factor;
		color = new Color(from.r * f + to.r * factor, from.g * f + to.g * factor,
			from.b * f + to.b * factor, from.a * f + to.a * factor);
	}

	/// <summary>
	/// Fades the object's widget from its present colour to the given one.
	/// </summary>
	static public TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
		comp.from = comp.color;
		comp.to = color;
		return comp;
	}
}

/// <summary>
/// Fades the alpha of the widget on its object.
/// </summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;

	void Awake ()
	{
		mWidget = UIWidget.Find(gameObject);
		if (mWidget != null) from = to = mWidget.alpha;
	}

	protected override bool isIdle { get { return from == to; } }

	protected override void OnUpdate (float factor, bool isFinished)
	{
		if (mWidget == null) mWidget = UIWidget.Find(gameObject);
		if (mWidget != null) mWidget.alpha = from * (1f - factor) + to * factor;
	}
}
