/*
 * A lazily created singleton that forwards calls to the FaceLoader component on the GameObject
 * named FaceLoader. The lookup happens once, on first access; if it fails then, every later call
 * is silently ignored.
 */
using UnityEngine;

public class FaceManager {

	private FaceManager()
	{
		GameObject obj = GameObject.Find("FaceLoader");
		if(obj != null)
		{
			faceLoader = obj.GetComponent<FaceLoader>();
			if(faceLoader != null)
			{
				inited = true;
			}
		}
	}

	private FaceLoader faceLoader;
	private bool inited = false;

	private static FaceManager m_instance;
	public static FaceManager instance
	{
		get
		{
			if(m_instance == null)
			{
				m_instance = new FaceManager();
			}
			return m_instance;
		}
	}
	
	public void Show(string url, string name)
	{
		if(inited)
		{
			faceLoader.Show(url, name);
		}
	}

	public void ShowFromFBID(string FBID, string name)
	{
		if(inited)
		{
			faceLoader.ShowFromFBID(FBID, name);
		}
	}

}
