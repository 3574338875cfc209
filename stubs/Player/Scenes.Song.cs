// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// song play sc004: its objects and scripts; registers the prefabs it instantiates
	static string[] Song()
	{
		return new string[] {
		};
	}
}
