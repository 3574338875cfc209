// The host's part (the engine's player): builds the scene table, starts the stand-in of the game's
// servers on this machine unless LOGIN_SERVER already points at one (the profile pictures too, unless
// PICTURE_SERVER points elsewhere), loads scene 0 and runs the frame loop on the commands typed on standard input.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		GameServer.Server server = null;
		if (Environment.GetEnvironmentVariable("LOGIN_SERVER") == null) {
			server = new GameServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Download"));
			server.Start(0);
			Environment.SetEnvironmentVariable("LOGIN_SERVER", server.BaseUrl);
			if (Environment.GetEnvironmentVariable("PICTURE_SERVER") == null) Environment.SetEnvironmentVariable("PICTURE_SERVER", server.BaseUrl);
			Console.WriteLine("server: " + server.BaseUrl);
		}
		Scenes.Register();
		Host.Run(Console.In);
		if (server != null) server.Stop();
		Environment.Exit(0);
		return 0;
	}
}
