using System;
using PlayerIOApiServer;
using PlayerIOClient;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One API server stand-in for all tests (the library's settings are static, as in a game), and
// the frame loop driven until a callback arrives.
public static class Harness
{
	public static readonly ApiServer Server = start();

	static ApiServer start()
	{
		var server = new ApiServer(ApiServer.FreePort());
		PlayerIO.ApiServerHost = server.Host;
		PlayerIO.UseSecureApiRequests = false;
		return server;
	}

	// Starts a call with success and error callbacks and runs frames until one is called:
	// the success value is returned, an error is thrown.
	public static T Run<T>(Action<Callback<T>, Callback<PlayerIOError>> call)
	{
		GC.KeepAlive(Server);
		bool done = false;
		T result = default(T);
		PlayerIOError error = null;
		call(value => { result = value; done = true; }, e => { error = e; done = true; });
		Assert.True(FrameLoop.RunUntil(() => done, 30000), "No callback within the time limit");
		if (error != null)
			throw error;
		return result;
	}

	public static void Run(Action<Callback, Callback<PlayerIOError>> call)
	{
		Run<bool>((success, error) => call(() => success(true), error));
	}

	public static PlayerIOError Fails<T>(Action<Callback<T>, Callback<PlayerIOError>> call)
	{
		return Assert.Throws<PlayerIOError>(() => Run(call));
	}

	public static PlayerIOError Fails(Action<Callback, Callback<PlayerIOError>> call)
	{
		return Assert.Throws<PlayerIOError>(() => Run(call));
	}

	// A simple user signed in to the stand-in game.
	public static Client SignIn(string username = "alice", string password = "wonderland")
	{
		return Run<Client>((success, error) => PlayerIO.Authenticate("stand-in-game", "simple", new System.Collections.Generic.Dictionary<string, string>() { { "username", username }, { "password", password } }, null, success, error));
	}
}
