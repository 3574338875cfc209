/*
 * Passes each click to Shop.OnPress_RightButton on Panel_Shop, which is found once in Start.
 */
using UnityEngine;

public class Select_Right : MonoBehaviour {
	private Shop ShopObj;

	// Use this for initialization
	void Start () {
		ShopObj = GameObject.Find("Panel_Shop").GetComponent<Shop>();
	}
	void OnClick()
	{
		ShopObj.OnPress_RightButton();
	}
}
