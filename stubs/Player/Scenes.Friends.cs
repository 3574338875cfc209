// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// the lobby's friends pages (Panel_Friend): its objects and scripts; registers the prefabs it instantiates
	static string[] FriendPages()
	{
		return new string[] {
		};
	}
}
