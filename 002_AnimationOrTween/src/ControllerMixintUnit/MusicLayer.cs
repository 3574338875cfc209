namespace ControllerMixintUnit
{
	/// <summary>
	/// The mixer layer a background track is played on (MusicMgr.PlayBackgroundMusic). Callers pass 0 for
	/// the default music layer; the lobby passes Voice.
	/// </summary>
	public enum MusicLayer
	{
		Music = 0,
		Voice = 1
	}
}
