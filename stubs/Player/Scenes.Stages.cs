// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// the older stage path's objects in the lobby: its objects and scripts; registers the prefabs it instantiates
	static string[] StageSelect()
	{
		return new string[] {
		};
	}

	// the older stage path's objects in the song scene: its objects and scripts; registers the prefabs it instantiates
	static string[] StagePlay()
	{
		return new string[] {
		};
	}
}
