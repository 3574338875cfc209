using UnityEngine;

/// <summary>
/// Simple script that will load the specified level on click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Load Level On Click")]
public class LoadLevelOnClick : MonoBehaviour
{
	public string levelName;

	void OnClick ()
	{
		// A null or empty name is skipped instead of being passed to LoadLevel.
		if (!string.IsNullOrEmpty(levelName))
		{
			Application.LoadLevel(levelName);
		}
	}
}
