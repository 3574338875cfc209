// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// results sc005: its objects and scripts; registers the prefabs it instantiates
	static string[] Results()
	{
		return new string[] {
		};
	}
}
