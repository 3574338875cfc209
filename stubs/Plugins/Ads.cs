// Stand-ins of the install-tracking (Partytrack) and display-ad (TapjoyPlugin) plugins: no network,
// nothing visible; the display ad only prints that it is shown or hidden.
public class Partytrack
{
	public static void start(int appId, string appKey) {}
}

public class TapjoyPlugin
{
	public static void GetDisplayAd() { UnityEngine.Debug.Log("TapjoyPlugin: display ad shown"); }
	public static void HideDisplayAd() { UnityEngine.Debug.Log("TapjoyPlugin: display ad hidden"); }
}
