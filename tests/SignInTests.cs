using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

public class SignInTests
{
	[Fact]
	public void AuthenticateSimpleUser()
	{
		Assert.Equal("alice", Harness.SignIn().ConnectUserId);
		Assert.Equal(ErrorCode.InvalidPassword, Assert.Throws<PlayerIOError>(() => Harness.SignIn("alice", "wrong")).ErrorCode);
	}
}
