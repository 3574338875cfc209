/*
 * At start, keeps this object alive across scene loads and fills StageInfo with the section count
 * and each section's item count, taken from LoadMenuData.
 */
using UnityEngine;

public class StageInfoMgr : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this );
		LoadMenuData _loadMenuData = gameObject.GetComponent<LoadMenuData>();
		Singleton<StageInfo>.instance().SectionNum = _loadMenuData.CountSectionItemNum();
		// The array is sized from SectionNum, so SectionNum must be set first.
		Singleton<StageInfo>.instance().Evy_Section_Object_Num = new int[Singleton<StageInfo>.instance().SectionNum] ;
		for(int i=0;i<Singleton<StageInfo>.instance().SectionNum;i++){
			Singleton<StageInfo>.instance().Evy_Section_Object_Num[i] = _loadMenuData.CountItem(i);

		}
	}
}
