using UnityEngine;

/// <summary>
/// Empty component with no behavior.
/// </summary>
public class CreateScenes1 : MonoBehaviour {

	// Use this for initialization
	void Awake () {

    }
}
