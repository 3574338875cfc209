/*
 * Clears the texture of the Texture_Album UI object, then destroys the GameObject this component
 * sits on.
 */
using UnityEngine;

public class DestroyConditionBG : MonoBehaviour
{
	public void DestroyBG(){
		GameObject.Find ("Texture_Album").GetComponent<UITexture> ().mainTexture = null;
		Object.Destroy(gameObject);
	}

	void OnDestroy(){
	}
}
