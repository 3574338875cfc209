/*
 * Reads the Icon_Table JSON text asset from Resources as a list of rows and returns the rows whose
 * Function column is "HIT_ICON" as dictionaries of Atlas, Sprite and Price. Awake publishes the
 * instance through the static Icon_Table, so Shop and Shopping_Button can call it only after this
 * Awake has run. Every getHitIconInfo call loads and parses the table again.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class Load_Icon_Table : MonoBehaviour {
	
	public static Load_Icon_Table Icon_Table;
	// Use this for initialization
	void Awake()
	{
		Icon_Table = this;
	}	
	
	public List<Dictionary<string, string>> getHitIconInfo()
	{
		List<List<string>> Icon_data = Icon_Table_Info();
		List<Dictionary<string, string>> HitIconList = new List<Dictionary<string, string>>();
		int iconIndex = 0;
		
		foreach(List<string> Icon_Info in Icon_data )
		{
			if (Icon_Info[(int)Icon_Table_Attr.Function] == "HIT_ICON")
			{
				Dictionary<string, string> tmp = new Dictionary<string, string>();
				// PicName holds "atlas/sprite": the part before the first slash becomes Atlas and
				// the part after it becomes Sprite, so a value with no slash throws here.
				tmp["Atlas"] = Icon_Info[(int)Icon_Table_Attr.PicName].Split('/')[0];
				tmp["Sprite"] = Icon_Info[(int)Icon_Table_Attr.PicName].Split('/')[1];
				tmp["Price"] = Icon_Info[(int)Icon_Table_Attr.Price];
				HitIconList.Add(tmp);
				++iconIndex;
				
			}
		}
		return HitIconList;
	}
	List<List<string>> Icon_Table_Info()
	{
		TextAsset file_Icon_table= (TextAsset)Resources.Load("data/Icon_Table/Icon_Table");
		string Icon_table_str = file_Icon_table.text;
		
		List<List<string>> ret = new List<List<string>>();
		List<object> rawdata=MiniJSON.Json.Deserialize(Icon_table_str) as List<object>;
		foreach (List<object> data in rawdata){
			var tmp = new List<string>();
			// Raw column 1 is skipped, so the seven kept values follow Icon_Table_Attr and not the
			// raw positions; for example, raw column 4 becomes Function at index 3.
			var Index=data[0];
			var PicName=data[2];
			var SoundName=data[3];
			var Function=data[4];
			var Price=data[5];
			var TouchEffect=data[6];
			var Scale=data[7];
			
			// as string gives null for any cell that is not a JSON string.
			tmp.Add(Index as string);
			tmp.Add(PicName as string);
			tmp.Add(SoundName as string);
			tmp.Add(Function as string);
			tmp.Add(Price as string);
			tmp.Add(TouchEffect as string);
			tmp.Add(Scale as string);
			ret.Add(tmp);
		}
		return ret;
	}
	enum Icon_Table_Attr
	{
		Index,
		PicName,
		SoundName,
		Function,
		Price,
		TouchEffect,
		Scale,
	}
}
