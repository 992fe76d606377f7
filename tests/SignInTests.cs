using System.Collections.Generic;
using System.Threading;
using PlayerIOClient;
using Xunit;

public class SignInTests
{
	static Dictionary<string, string> arguments(params string[] pairs)
	{
		var result = new Dictionary<string, string>();
		for (int i = 0; i < pairs.Length; i += 2)
			result[pairs[i]] = pairs[i + 1];
		return result;
	}

	static Client authenticate(string connectionId, Dictionary<string, string> authenticationArguments)
	{
		return Harness.Run<Client>((success, error) => PlayerIO.Authenticate("stand-in-game", connectionId, authenticationArguments, null, success, error));
	}

	[Fact]
	public void AuthenticateSimpleUser()
	{
		Assert.Equal("alice", Harness.SignIn().ConnectUserId);
		Assert.Equal("bob", authenticate("simple", arguments("email", "bob@example.com", "password", "builder")).ConnectUserId);
		Assert.Equal(ErrorCode.InvalidPassword, Assert.Throws<PlayerIOError>(() => Harness.SignIn("alice", "wrong")).ErrorCode);
	}

	[Fact]
	public void AuthenticateWithSecurePassword()
	{
		Assert.Equal("alice", authenticate("simple", arguments("username", "alice", "password", "wonderland", "secureSimpleUserPasswordsOverHttp", "true")).ConnectUserId);
		var error = Assert.Throws<PlayerIOError>(() => authenticate("simple", arguments("username", "alice", "password", "wrong", "secureSimpleUserPasswordsOverHttp", "true")));
		Assert.Equal(ErrorCode.InvalidPassword, error.ErrorCode);
	}

	[Fact]
	public void AuthenticateWithSharedSecret()
	{
		Assert.Equal("player7", authenticate("secured", arguments("userId", "player7", "auth", PlayerIO.CalcAuth("player7", "sh4red-secret"))).ConnectUserId);
		Assert.Equal("player8", authenticate("secured", arguments("userId", "player8", "auth", PlayerIO.CalcAuth256("player8", "sh4red-secret"))).ConnectUserId);
		Assert.Equal(ErrorCode.InvalidAuth, Assert.Throws<PlayerIOError>(() => authenticate("secured", arguments("userId", "player7", "auth", PlayerIO.CalcAuth("player7", "other-secret")))).ErrorCode);
	}

	[Fact]
	public void ConnectAllOverloads()
	{
		var auth = PlayerIO.CalcAuth("player9", "sh4red-secret");
		Assert.Equal("player9", Harness.Run<Client>((success, error) => PlayerIO.Connect("stand-in-game", "secured", "player9", auth, null, new[] { "level:5" }, success, error)).ConnectUserId);
		Assert.Equal("player9", Harness.Run<Client>((success, error) => PlayerIO.Connect("stand-in-game", "secured", "player9", auth, null, success, error)).ConnectUserId);
		Assert.Equal("player9", Harness.Run<Client>((success, error) => PlayerIO.Connect("stand-in-game", "secured", "player9", auth, null, new[] { "level:5" }, success)).ConnectUserId);
		Assert.Equal("player9", Harness.Run<Client>((success, error) => PlayerIO.Connect("stand-in-game", "secured", "player9", auth, null, success)).ConnectUserId);
		Assert.Equal(ErrorCode.InvalidAuth, Harness.Fails<Client>((success, error) => PlayerIO.Connect("stand-in-game", "secured", "player9", "1:00", null, success, error)).ErrorCode);
	}

	[Fact]
	public void QuickConnectSimpleConnect()
	{
		Assert.Equal("alice", Harness.Run<Client>((success, error) => PlayerIO.QuickConnect.SimpleConnect("stand-in-game", "alice@example.com", "wonderland", null, success, error)).ConnectUserId);
		Assert.Equal(ErrorCode.InvalidPassword, Harness.Fails<Client>((success, error) => PlayerIO.QuickConnect.SimpleConnect("stand-in-game", "alice", "wrong", null, success, error)).ErrorCode);
	}

	[Fact]
	public void PlayCodesGoWithTheNextSignIn()
	{
		Harness.SignIn();
		int returned = Harness.Server.ReturnedPlayCodes.Count;
		Harness.SignIn();
		Assert.Equal(returned + 1, Harness.Server.ReturnedPlayCodes.Count);
	}

	[Fact]
	public void CallsGoToTheNamedHostsAndMoveOnAfterANetworkIssue()
	{
		var client = Harness.Run<Client>((success, error) => PlayerIO.Authenticate("failover-game", "simple", arguments("username", "carol", "password", "sunshine"), null, success, error));
		try
		{
			PlayerIO.UseSecureApiRequests = true; // the game's rule says plain HTTP all the same
			Assert.Equal(ErrorCode.NetworkIssue, Harness.Fails((success, error) => client.PlayerInsight.Refresh(success, error)).ErrorCode);
			Thread.Sleep(10000);
			Assert.Equal(ErrorCode.NetworkIssue, Harness.Fails((success, error) => client.PlayerInsight.Refresh(success, error)).ErrorCode);
			Harness.Run((success, error) => client.PlayerInsight.Refresh(success, error));
		}
		finally
		{
			PlayerIO.UseSecureApiRequests = false;
		}
	}

	[Fact]
	public void CallsFailAfterLogout()
	{
		var client = Harness.SignIn();
		Harness.Run((success, error) => client.PlayerInsight.Refresh(success, error));
		client.Logout();
		Assert.Equal(ErrorCode.LoggedOut, Harness.Fails((success, error) => client.PlayerInsight.Refresh(success, error)).ErrorCode);
		Assert.Equal(ErrorCode.LoggedOut, Assert.Throws<PlayerIOError>(() => client.ErrorLog.WriteError("error", null, null, null)).ErrorCode);
	}
}
