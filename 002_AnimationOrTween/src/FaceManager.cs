using UnityEngine;

public class FaceManager {

	private FaceManager()
	{
		GameObject obj = GameObject.Find("FaceLoader");
		// Looked up once, on first access. If the FaceLoader object is missing then, every call is
		// ignored from then on.
		if(obj != null)
		{
			FL = obj.GetComponent<FaceLoader>();
			if(FL != null)
			{
				inited = true;
			}
		}
	}

	private FaceLoader FL;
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
			FL.Show(url, name);
		}
	}

	public void ShowFromFBID(string FBID, string name)
	{
		if(inited)
		{
			FL.ShowFromFBID(FBID, name);
		}
	}

}
