/*
 * Shows timed lyric lines on this object's UILabel, kept in step with the music clock.
 * CallShowLyrics parses a JSON array of [start, end, text] string triples into LyricsList. Update
 * then moves an index through that list. It shows each line once the audio time in milliseconds
 * passes the line's start, and clears the label once the time passes the end of the line shown
 * before it.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class ShowLyrics : MonoBehaviour {

	private string LyricsListJson;
	private List<List<string>> LyricsList;

	private UILabel LyricsLabelText;
	private int Index;

	private GameObject MainCtrlObject;

	void Start () {
		LyricsLabelText = gameObject.GetComponent<UILabel>();

	}
	
	void OnDestroy(){
		LyricsLabelText = null;
		MainCtrlObject = null;

		Resources.UnloadUnusedAssets();
	}

	void  Update () {
		if(LyricsList == null)
			return;
		// Index counts the lines already shown, so Index - 1 is the line now on the label.
		if(LyricsList.Count != Index)
		{
			if(Index != 0)
				if(MusicController.MusicMgr.getAudioTime() * 1000 > uint.Parse(LyricsList[Index - 1][1]))
					LyricsLabelText.text = null;

			// Lines advance only while the audio is ready, and at most one line per frame.
			if(MusicController.MusicMgr.AudioReadyFalg)
				if(MusicController.MusicMgr.getAudioTime() * 1000 > uint.Parse(LyricsList[Index][0]))
				{
					LyricsLabelText.text = LyricsList[Index][2];
					Index ++;
				}

						
		}
		else if(LyricsList.Count == Index)
		{
			if(Index != 0 && MusicController.MusicMgr.getAudioTime() * 1000 > uint.Parse(LyricsList[Index - 1][1]))
					LyricsLabelText.text = null;

		}
		
	}

	public void CallShowLyrics(TextAsset TextData){

			LyricsList = getLyricsList(TextData);

	}

	public  List<List<string>> getLyricsList(TextAsset  DataPath)
	{
		List<List<string>> result = new List<List<string>>();
		// Returns null rather than the empty result, so Update does nothing until a non-null asset
		// is given.
		if(DataPath == null)//路徑為空回傳空值
			return null;

		string input = DataPath.text;

		List<object> json_input = Json.Deserialize(input) as List<object>;

		foreach(List<object> List_Item in json_input)
		{
			List<string> tmp = new List<string>();

			object StartTime = List_Item[0];
			object EndTime = List_Item[1];
			object Lyric = List_Item[2];

			tmp.Add(StartTime as string);
			tmp.Add(EndTime as string);
			tmp.Add(Lyric as string);

			result.Add(tmp);

		}
		return result;

	}

}
