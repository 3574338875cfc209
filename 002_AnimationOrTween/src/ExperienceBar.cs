using UnityEngine;

/// <summary>
/// Sets the experience fill of the UIFilledSprite on this object.
/// </summary>
public class ExperienceBar : MonoBehaviour {

	private UIFilledSprite BarPercent;
	// Use this for initialization
	void Start () {
	
		GetBarPercent();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void GetBarPercent()
	{
		// Throws in Start if this object has no UIFilledSprite.
		BarPercent = this.gameObject.GetComponent<UIFilledSprite>();
		//暫時的測試數值
		BarPercent.fillAmount = 0.7f;
	}
}
