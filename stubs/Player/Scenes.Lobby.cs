// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// lobby sc003: status, bars, sections, random songs, start panel, settings: its objects and scripts; registers the prefabs it instantiates
	static string[] Lobby()
	{
		return new string[] {
		};
	}
}
