using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using Xunit;

public class ServicesTests
{
	[Fact]
	public void Achievements()
	{
		var achievements = Harness.SignIn().Achievements;
		Harness.Run((s, e) => achievements.Refresh(s, e));
		Assert.Equal(new[] { "first-win", "collector", "marathon" }, achievements.MyAchievements.Select(a => a.Id));
		Assert.Equal("Win one game", achievements.MyAchievements[0].Description);
		var won = Harness.Run<Achievement>((s, e) => achievements.ProgressComplete("first-win", s, e));
		Assert.True(won.Completed);
		Assert.Same(won, achievements.MyAchievements.Single(a => a.Id == "first-win"));
		var loaded = Harness.Run<Dictionary<string, Achievement[]>>((s, e) => achievements.Load(new[] { "alice", "bob" }, s, e));
		Assert.True(loaded["alice"].Single(a => a.Id == "first-win").Completed);
		Assert.Equal(3, loaded["bob"].Length);
	}

	[Fact]
	public void PlayerInsight()
	{
		var alice = Harness.Run<Client>((s, e) => PlayerIO.Authenticate("stand-in-game", "simple", new Dictionary<string, string>() { { "username", "alice" }, { "password", "wonderland" } }, new[] { "country:dk" }, s, e)).PlayerInsight;
		Assert.Equal("dk", alice.Segments["country"]);
		Harness.Run((s, e) => alice.SetSegments(new[] { "level:3" }, s, e));
		Assert.Equal("dk", alice.Segments["country"]);
		Assert.Equal("3", alice.Segments["level"]);

		var bob = Harness.SignIn("bob", "builder").PlayerInsight;
		Harness.Run((s, e) => alice.Refresh(s, e));
		int online = alice.PlayersOnline;
		Assert.True(online >= 2);
		Harness.Run((s, e) => bob.SessionStop(s, e));
		Harness.Run((s, e) => alice.Refresh(s, e));
		Assert.Equal(online - 1, alice.PlayersOnline);
		Harness.Run((s, e) => bob.SessionKeepAlive(s, e));
		Harness.Run((s, e) => alice.Refresh(s, e));
		Assert.Equal(online, alice.PlayersOnline);

		Harness.Run((s, e) => alice.TrackInvitedBy("bob", "email", s, e));
		Harness.Run((s, e) => alice.TrackEvent("won", 3, s, e));
		Harness.Run((s, e) => alice.TrackExternalPayment("USD", 5, s, e));
		var invitation = Harness.Server.Invitations.Last();
		Assert.Equal(new[] { "alice", "bob", "email" }, new[] { invitation.UserId, invitation.Args.InvitingUserId, invitation.Args.InvitationChannel });
		var tracked = Harness.Server.TrackedEvents.Last();
		Assert.Equal(new object[] { "alice", "won", 3 }, new object[] { tracked.UserId, tracked.Args.EventType, tracked.Args.Value });
		var payment = Harness.Server.Payments.Last();
		Assert.Equal(new object[] { "alice", "USD", 5 }, new object[] { payment.UserId, payment.Args.Currency, payment.Args.Amount });
	}

	[Fact]
	public void OneScore()
	{
		var oneScore = Harness.SignIn().OneScore;
		Assert.Equal(100, Harness.Run<OneScoreValue>((s, e) => oneScore.Set(100, s, e)).Score);
		Assert.Equal(120, Harness.Run<OneScoreValue>((s, e) => oneScore.Add(20, s, e)).Score);
		var again = Harness.SignIn().OneScore;
		Harness.Run((s, e) => again.Refresh(s, e));
		Assert.Equal(120, again.Score);
		Assert.True(again.TopRank >= 1);
		Assert.Equal(120, Harness.Run<OneScoreValue[]>((s, e) => again.Load(new[] { "alice" }, s, e)).Single().Score);
	}

	[Fact]
	public void ErrorLog()
	{
		Harness.SignIn().ErrorLog.WriteError("boom", "while loading", "at Game.Load()", new Dictionary<string, string>() { { "level", "3" } });
		var logged = Harness.Server.ErrorLog.Last();
		Assert.Equal(new[] { "Unity3D Client", "boom", "while loading", "at Game.Load()" }, new[] { logged.Source, logged.Error, logged.Details, logged.Stacktrace });
		Assert.Equal("3", logged.ExtraData.Single(p => p.Key == "level").Value);
	}

	[Fact]
	public void AchievementProgressRules()
	{
		var achievements = Harness.SignIn("bob", "builder").Achievements;
		Harness.Run<Achievement>((s, e) => achievements.ProgressSet("collector", 0, s, e));
		Assert.Equal(3u, Harness.Run<Achievement>((s, e) => achievements.ProgressSet("collector", 3, s, e)).Progress);
		Assert.Equal(7u, Harness.Run<Achievement>((s, e) => achievements.ProgressAdd("collector", 4, s, e)).Progress);
		Assert.Equal(7u, Harness.Run<Achievement>((s, e) => achievements.ProgressMax("collector", 5, s, e)).Progress);
		var nine = Harness.Run<Achievement>((s, e) => achievements.ProgressMax("collector", 9, s, e));
		Assert.Equal(9u, nine.Progress);
		Assert.False(nine.Completed);
		var done = Harness.Run<Achievement>((s, e) => achievements.ProgressAdd("collector", 5, s, e));
		Assert.Equal(10u, done.Progress);
		Assert.True(done.Completed);
		Assert.Equal(10u, achievements.MyAchievements.Single(a => a.Id == "collector").Progress);
		Assert.Equal(0u, Harness.Run<Achievement>((s, e) => achievements.ProgressSet("collector", -2, s, e)).Progress);
		Assert.Equal(10u, Harness.Run<Achievement>((s, e) => achievements.ProgressComplete("collector", s, e)).Progress);
	}

	[Fact]
	public void AchievementsRefreshKeepsAnUnchangedList()
	{
		var mine = Harness.SignIn().Achievements;
		var other = Harness.SignIn().Achievements;
		Harness.Run<Achievement>((s, e) => other.ProgressSet("marathon", 1, s, e));
		Harness.Run((s, e) => mine.Refresh(s, e));
		var list = mine.MyAchievements;
		Harness.Run((s, e) => mine.Refresh(s, e));
		Assert.Same(list, mine.MyAchievements);
		Harness.Run<Achievement>((s, e) => other.ProgressAdd("marathon", 1, s, e));
		Harness.Run((s, e) => mine.Refresh(s, e));
		Assert.Equal(2u, mine.MyAchievements.Single(a => a.Id == "marathon").Progress);
	}

	[Fact]
	public void OneScoreRanking()
	{
		var alice = Harness.SignIn().OneScore;
		var bob = Harness.SignIn("bob", "builder").OneScore;
		Harness.Run<OneScoreValue>((s, e) => alice.Set(500, s, e));
		Harness.Run<OneScoreValue>((s, e) => bob.Set(300, s, e));
		var values = Harness.Run<OneScoreValue[]>((s, e) => alice.Load(new[] { "alice", "bob" }, s, e));
		Assert.Equal(new object[] { "alice", 1, 100f, "bob", 2, 50f }, values.SelectMany(v => new object[] { v.UserId, v.TopRank, v.Percentile }));
		var passed = Harness.Run<OneScoreValue>((s, e) => bob.Add(300, s, e));
		Assert.Equal(new object[] { 600, 1, 100f }, new object[] { passed.Score, passed.TopRank, passed.Percentile });
		Harness.Run((s, e) => alice.Refresh(s, e));
		Assert.Equal(new object[] { 500, 2, 50f }, new object[] { alice.Score, alice.TopRank, alice.Percentile });
	}

	[Fact]
	public void UnknownAchievementReachesTheErrorCallback()
	{
		var achievements = Harness.SignIn().Achievements;
		Assert.Equal(ErrorCode.UnknownAchievement, Harness.Fails<Achievement>((s, e) => achievements.ProgressAdd("no-such", 1, s, e)).ErrorCode);
	}
}
