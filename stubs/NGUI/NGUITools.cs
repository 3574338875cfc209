// Part of the UI toolkit stand-in: the UI camera's static state, the helper functions and the
// language choice.
using UnityEngine;

/// <summary>
/// The engine stand-in's host delivers OnPress/OnClick itself; this keeps what scripts ask of the UI camera.
/// </summary>
public class UICamera : MonoBehaviour
{
	/// <summary>
	/// True while a text input has the keyboard. There is no text input widget, so never.
	/// </summary>
	static public bool inputHasFocus { get { return false; } }

	static public Camera mainCamera { get { return Camera.main; } }
}

static public class NGUITools
{
	static public void SetActive (GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}
}

/// <summary>
/// The languages on offer and the chosen one, which is kept in PlayerPrefs ("Language").
/// </summary>
public class Localization : MonoBehaviour
{
	static Localization mInst;

	/// <summary>
	/// The Localization that is awake, or null when there is none.
	/// </summary>
	static public Localization instance { get { return mInst; } }

	public TextAsset[] languages;

	string mLanguage;

	public string currentLanguage
	{
		get
		{
			if (string.IsNullOrEmpty(mLanguage))
			{
				if (PlayerPrefs.HasKey("Language")) mLanguage = PlayerPrefs.GetString("Language");
				else if (languages != null && languages.Length > 0 && languages[0] != null) mLanguage = languages[0].name;
			}
			return mLanguage;
		}
		set
		{
			if (string.IsNullOrEmpty(value) || value == mLanguage) return;
			mLanguage = value;
			PlayerPrefs.SetString("Language", value);
		}
	}

	void Awake ()
	{
		mInst = this;
	}

	void OnDestroy ()
	{
		if (mInst == this) mInst = null;
	}
}
