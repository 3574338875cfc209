// Part of the UI toolkit stand-in: the button that tints its target on hover and press (base of the
// project's UIButton) and the button that swaps its sprite.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	/// <summary>
	/// The object whose widget is tinted (this object when none is set).
	/// </summary>
	public GameObject tweenTarget;

	public Color hover = new Color(0.6f, 1f, 0.2f, 1f);
	public Color pressed = Color.grey;
	public float duration = 0.2f;

	Color mColor = Color.white;
	bool mInit = false;
	bool mHighlighted = false;

	/// <summary>
	/// The target's colour as it was at the start, the one it returns to.
	/// </summary>
	public Color defaultColor
	{
		get { Init(); return mColor; }
	}

	void Init ()
	{
		if (mInit) return;
		mInit = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		UIWidget w = UIWidget.Find(tweenTarget);
		if (w != null) mColor = w.color;
	}

	protected void Awake ()
	{
		Init();
	}

	protected virtual void OnEnable ()
	{
		if (mHighlighted)
		{
			mHighlighted = false;
			Fade(mColor);
		}
	}

	protected virtual void OnHover (bool isOver)
	{
		if (!enabled) return;
		Init();
		mHighlighted = isOver;
		Fade(isOver ? hover : mColor);
	}

	protected virtual void OnPress (bool isPressed)
	{
		if (!enabled) return;
		Init();
		Fade(isPressed ? pressed : (mHighlighted ? hover : mColor));
	}

	void Fade (Color c)
	{
		if (tweenTarget != null) TweenColor.Begin(tweenTarget, duration, c);
	}
}

/// <summary>
/// Shows normalSprite, hoverSprite or pressedSprite on its target sprite as the pointer acts on it.
/// </summary>
public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;

	bool mHover = false;

	void Awake ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
	}

	void OnEnable ()
	{
		mHover = false;
		Show(normalSprite);
	}

	void OnHover (bool isOver)
	{
		if (!enabled) return;
		mHover = isOver;
		Show(isOver ? hoverSprite : normalSprite);
	}

	void OnPress (bool isPressed)
	{
		if (!enabled) return;
		Show(isPressed ? pressedSprite : (mHover ? hoverSprite : normalSprite));
	}

	void Show (string sprite)
	{
		// An unset name keeps the sprite that is there.
		if (target != null && !string.IsNullOrEmpty(sprite)) target.spriteName = sprite;
	}
}
