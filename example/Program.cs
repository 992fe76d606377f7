// Plays the host's part (Unity's frame loop) and calls the library as a game script would,
// against the API server stand-in on this machine.
using System;
using System.Collections.Generic;
using PlayerIOApiServer;
using PlayerIOClient;
using UnityEngine;

static class Program
{
	static int Main()
	{
		using (var server = new ApiServer(ApiServer.FreePort()))
		{
			PlayerIO.ApiServerHost = server.Host;
			PlayerIO.UseSecureApiRequests = false;

			bool done = false;
			int exitCode = 1;
			PlayerIO.Authenticate("stand-in-game", "simple", new Dictionary<string, string>() { { "username", "alice" }, { "password", "wonderland" } }, null, delegate (Client client)
			{
				Console.WriteLine("Signed in as " + client.ConnectUserId);
				client.BigDB.LoadMyPlayerObject(delegate (DatabaseObject player)
				{
					player.Set("level", player.GetInt("level", 0) + 1).Set("inventory.0", "sword");
					player.Save(delegate
					{
						client.BigDB.LoadMyPlayerObject(delegate (DatabaseObject again)
						{
							Console.WriteLine("Player object of " + again.Key + ": " + again);
							exitCode = 0;
							done = true;
						});
					}, delegate (PlayerIOError error)
					{
						Console.WriteLine("Save failed: " + error);
						done = true;
					});
				});
			}, delegate (PlayerIOError error)
			{
				Console.WriteLine("Sign-in failed: " + error);
				done = true;
			});
			if (!FrameLoop.RunUntil(() => done, 30000))
				Console.WriteLine("No answer within 30 seconds");
			return exitCode;
		}
	}
}
