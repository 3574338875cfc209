/*
 * Shows remote pictures on named UITexture objects, using a cache keyed by URL. Show applies what
 * the cache already holds, then downloads the URL in a coroutine, stores the result and applies it
 * again. When the cache is full, the entry with the smallest last-shown time is evicted. The
 * dictionary is static, but init runs per instance and replaces it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class TextureRecord 
{
	public TextureRecord(Texture2D tex, uint shownTime)
	{
		texture = tex;
		time = shownTime;
	}
	public Texture2D texture{set;get;}
	public uint time{set;get;}
}

public class FaceLoader : MonoBehaviour {

	public FaceLoader()
	{
	
	}
	
	static Dictionary<string, TextureRecord> TextureRecordDict;
	
	string defaultTexture = "defaultTexture";
	string defaultURL = "defaultURL";
	int TextureLimit = 100;
	
	bool inited = false;
								
	public void init()
	{
		TextureRecordDict = new Dictionary<string, TextureRecord>();
		
		
		Texture2D iconDefault = (Resources.Load(defaultTexture) as Texture2D);

		// Because its time is uint.MaxValue, the strict less-than in the eviction loop never picks
		// it, so the fallback always stays cached.
		TextureRecordDict.Add(defaultURL, new TextureRecord(iconDefault, uint.MaxValue));

		inited = true;
	}


	public void Show(string url, string name)
	{
		if(!inited)
			init();
		// A non-empty url that is not yet cached gets no texture here; only the finished download
		// sets one.
		if( url == string.Empty || TextureRecordDict.ContainsKey(url ) )
			SetTexture(url, name);
			
		if(url != string.Empty && name != string.Empty)
			StartCoroutine(GetPicFromWeb(url,name));
	}
	public void ShowFromFBID(string FBID, string name)
	{
		string url = string.Empty;
		// The picture host; the environment variable PICTURE_SERVER points it at another one.
		// An empty FBID leaves url empty, which shows the default and skips the download.
		if(FBID != string.Empty)
		      url = (System.Environment.GetEnvironmentVariable("PICTURE_SERVER") ?? "http://graph.facebook.com/") + FBID + "/picture";
		     		     
		Show(url, name);
	}

	IEnumerator GetPicFromWeb(string url,string name)
	{
		WWW www = new WWW(url);
			
		yield return www;
		if(www != null)
		{
			if (www.error == null)
		    {
		    	// Only a url not yet cached makes room.
		    	if(TextureRecordDict.Count >= TextureLimit && !TextureRecordDict.ContainsKey(url))
		    	{
		    		uint min = uint.MaxValue;
		    		string minKey = "NotFound";
		    		
		    		// Times are whole seconds from Time.time. Entries shown in the same second
		    		// tie, and the first one met in enumeration order is removed.
		    		foreach(var kvp in TextureRecordDict)
		    		{
		    			if(kvp.Value.time < min)
		    			{
		    				min = kvp.Value.time;
		    				minKey = kvp.Key;
		    			}
		    		}
		    		
		    		if(minKey != "NotFound")
		    		{
		    			TextureRecordDict.Remove(minKey);
		    		}
		    	}
		    	if(!TextureRecordDict.ContainsKey(url))
		        {
		        	//check if it's a gif rather than a texture
					if(www.bytes[0] == 71 && www.bytes[1] == 73 && www.bytes[2] == 70)
					{
						TextureRecordDict.Add(url, new TextureRecord(null, (uint)Time.time));
					}
					else
					{
						TextureRecordDict.Add(url, new TextureRecord(www.texture, (uint)Time.time));
					}
		        }
		    }
			// This also runs after a failed download, where an uncached url gets the default
			// picture.
			SetTexture(url,name);	
		}
	}
	
	void SetTexture(string url,string name)
	{
		GameObject obj = GameObject.Find(name);
		if(obj != null)
		{
			UITexture texure = obj.GetComponent<UITexture>();
			if(texure != null)
			{
				// Showing a cached texture refreshes its time, and that time is what eviction
				// ranks entries by.
				if(url != string.Empty && TextureRecordDict.ContainsKey(url) && TextureRecordDict[url].texture != null)
				{
			    	texure.mainTexture = TextureRecordDict[url].texture;
			    	TextureRecordDict[url].time = (uint)Time.time;
				}
				else
				{					
					texure.mainTexture = TextureRecordDict[defaultURL].texture;					
				}
			}
			
		}		
	}
	

    
}
