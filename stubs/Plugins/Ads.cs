// Stand-ins of the install-tracking (Partytrack) and display-ad (TapjoyPlugin) plugins: no network,
// nothing visible.
public class Partytrack
{
	public static void start(int appId, string appKey) {}
}

public class TapjoyPlugin
{
	public static void GetDisplayAd() {}
	public static void HideDisplayAd() {}
}
