using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class LoadingTip : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<UILabel>().text = getTipDesc();
	}

    string getTipDesc()
    {
        // Tip.json must be an array of [index string, text] pairs. A tip is shown only when its
        // index matches a fresh random draw.
        TextAsset TextDesc = Resources.Load("data/Tip/Tip") as TextAsset;
        string JsonText = TextDesc.text;
        string tipDesc = "紅色點擊、綠色壓住、黃色滑行、藍色拖曳";
        List<object> TipList = MiniJSON.Json.Deserialize(JsonText) as List<object>;
        // One number is drawn for the whole list. If no entry's index matches it, the default tip
        // text above is kept.
        int Index = Random.Range(0,TipList.Count);
        foreach(List<object> Tip in TipList)
        {
            if(int.Parse(Tip[0] as string)==Index)
            {
                tipDesc = Tip[1] as string;
                break;
            }
        }

        return tipDesc;
    }
}
