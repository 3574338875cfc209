// Part of the UI toolkit stand-in: the widgets (labels, sprites, textures) and the font and atlas types.
// There is no art here, so a widget only keeps what the scripts give it: text, sprite name, colour.
using System;
using UnityEngine;

/// <summary>
/// Base of every drawn widget: a colour (with its alpha) that tweens and buttons tint.
/// </summary>
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	/// <summary>
	/// The widget already on the object, or null: tints look for one without making one.
	/// </summary>
	static internal UIWidget Find (GameObject go)
	{
		UIWidget[] list = (go != null) ? go.GetComponents<UIWidget>() : null;
		return (list != null && list.Length > 0) ? list[0] : null;
	}

	/// <summary>
	/// Snaps the widget to whole pixels. Without art there is no pixel size to take, so the scale is kept.
	/// </summary>
	public virtual void MakePixelPerfect ()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), p.z);
	}
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";

	public UIFont font;

	public string text
	{
		get { return mText; }
		set { mText = (value != null) ? value : ""; }
	}
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public UIAtlas atlas;
}

public class UISlicedSprite : UISprite
{
}

public class UIFilledSprite : UISprite
{
	[SerializeField] float mFillAmount = 1f;

	/// <summary>
	/// How much of the sprite is shown, from 0 to 1.
	/// </summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

/// <summary>
/// A font, found on a loaded font prefab and handed to UILabel.font.
/// </summary>
public class UIFont : MonoBehaviour
{
}

/// <summary>
/// A sprite atlas, loaded with Resources.Load and handed to UISprite.atlas.
/// </summary>
public class UIAtlas : MonoBehaviour
{
}
