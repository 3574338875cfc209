/*
 * Holds a DoubleCheckMgr reference and has an empty click handler.
 */
using UnityEngine;

public class UI_DoubleCheck_Cancel : MonoBehaviour {
	public DoubleCheckMgr UI_DoubleCheck_OK_DoubleCheckMgr;

	void OnClick(){

	}
}
