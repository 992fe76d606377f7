// API server stand-in: achievements, OneScore and PlayerInsight. Achievements are defined in the
// data file; each player's progress, score, segments and online state are kept in memory per game,
// with the invitations, events and payments tracked.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using static PlayerIOClient.Internal.PlayerIOChannel;
using AchievementMessage = PlayerIOClient.Internal.PlayerIOChannel.Achievement;
using OneScoreMessage = PlayerIOClient.Internal.PlayerIOChannel.OneScoreValue;

namespace PlayerIOApiServer
{
	public partial class ApiServer
	{
		class AchievementDefinition
		{
			public string GameId, Id, ImageUrl, Title, Description;
			public uint Goal;
		}

		class Player
		{
			public string GameId, UserId;
			public readonly Dictionary<string, uint> Progress = new Dictionary<string, uint>();
			public readonly Dictionary<string, long> Updated = new Dictionary<string, long>();
			public int AchievementsVersion;
			public int? Score;
			public readonly Dictionary<string, string> Segments = new Dictionary<string, string>();
			public bool Online;
		}

		// What a player sent to a tracking call.
		public class Tracked<T>
		{
			public string GameId, UserId;
			public T Args;
		}

		List<AchievementDefinition> achievementDefinitions;
		readonly Dictionary<string, Player> players = new Dictionary<string, Player>();

		public readonly List<Tracked<PlayerInsightTrackInvitedByArgs>> Invitations = new List<Tracked<PlayerInsightTrackInvitedByArgs>>();
		public readonly List<Tracked<PlayerInsightEvent>> TrackedEvents = new List<Tracked<PlayerInsightEvent>>();
		public readonly List<Tracked<PlayerInsightTrackExternalPaymentArgs>> Payments = new List<Tracked<PlayerInsightTrackExternalPaymentArgs>>();

		partial void initServices()
		{
			// achievement <gameId> <id> <goal> <image url> <title> | <description>
			achievementDefinitions = Records("achievement").Select(r =>
			{
				var texts = string.Join(" ", r.Skip(4)).Split('|');
				return new AchievementDefinition() { GameId = r[0], Id = r[1], Goal = uint.Parse(r[2]), ImageUrl = r[3], Title = texts[0].Trim(), Description = texts.Length > 1 ? texts[1].Trim() : "" };
			}).ToList();

			on<AchievementsRefreshArgs>(271, (args, session) =>
			{
				var player = playerOf(session);
				var version = player.AchievementsVersion.ToString();
				var output = new AchievementsRefreshOutput() { Version = version, Achievements = new List<AchievementMessage>() };
				if (args.LastVersion != version)
					output.Achievements = achievementDefinitions.Where(d => d.GameId == player.GameId).Select(d => achievement(player, d)).ToList();
				return output;
			});
			on<AchievementsLoadArgs>(274, (args, session) =>
			{
				var gameId = requireSession(session).GameId;
				return new AchievementsLoadOutput()
				{
					UserAchievements = (args.UserIds ?? new List<string>()).Select(userId => new UserAchievements()
					{
						UserId = userId,
						Achievements = achievementDefinitions.Where(d => d.GameId == gameId).Select(d => achievement(player(gameId, userId), d)).ToList(),
					}).ToList()
				};
			});
			on<AchievementsProgressSetArgs>(277, (args, session) =>
			{
				bool completedNow;
				var achievement = progress(session, args.AchievementId, old => (long)args.Progress, out completedNow);
				return new AchievementsProgressSetOutput() { Achievement = achievement, CompletedNow = completedNow };
			});
			on<AchievementsProgressAddArgs>(280, (args, session) =>
			{
				bool completedNow;
				var achievement = progress(session, args.AchievementId, old => old + args.ProgressDelta, out completedNow);
				return new AchievementsProgressAddOutput() { Achievement = achievement, CompletedNow = completedNow };
			});
			on<AchievementsProgressMaxArgs>(283, (args, session) =>
			{
				bool completedNow;
				var achievement = progress(session, args.AchievementId, old => Math.Max(old, args.Progress), out completedNow);
				return new AchievementsProgressMaxOutput() { Achievement = achievement, CompletedNow = completedNow };
			});
			on<AchievementsProgressCompleteArgs>(286, (args, session) =>
			{
				bool completedNow;
				var achievement = progress(session, args.AchievementId, old => long.MaxValue, out completedNow);
				return new AchievementsProgressCompleteOutput() { Achievement = achievement, CompletedNow = completedNow };
			});

			on<PlayerInsightRefreshArgs>(301, (args, session) => new PlayerInsightRefreshOutput() { State = insight(playerOf(session)) });
			on<PlayerInsightSetSegmentsArgs>(304, (args, session) =>
			{
				var player = playerOf(session);
				setSegments(player, args.Segments);
				return new PlayerInsightSetSegmentsOutput() { State = insight(player) };
			});
			on<PlayerInsightTrackInvitedByArgs>(307, (args, session) =>
			{
				Invitations.Add(tracked(session, args));
				return new PlayerInsightTrackInvitedByOutput();
			});
			on<PlayerInsightTrackEventsArgs>(311, (args, session) =>
			{
				requireSession(session);
				foreach (var e in args.Events ?? new List<PlayerInsightEvent>())
					TrackedEvents.Add(tracked(session, e));
				return new PlayerInsightTrackEventsOutput();
			});
			on<PlayerInsightTrackExternalPaymentArgs>(314, (args, session) =>
			{
				Payments.Add(tracked(session, args));
				return new PlayerInsightTrackExternalPaymentOutput();
			});
			on<PlayerInsightSessionKeepAliveArgs>(317, (args, session) =>
			{
				playerOf(session).Online = true;
				return new PlayerInsightSessionKeepAliveOutput();
			});
			on<PlayerInsightSessionStopArgs>(320, (args, session) =>
			{
				playerOf(session).Online = false;
				return new PlayerInsightSessionStopOutput();
			});

			on<OneScoreLoadArgs>(351, (args, session) =>
			{
				var gameId = requireSession(session).GameId;
				return new OneScoreLoadOutput() { OneScores = (args.UserIds ?? new List<string>()).Select(userId => oneScore(player(gameId, userId))).ToList() };
			});
			on<OneScoreSetArgs>(354, (args, session) =>
			{
				var player = playerOf(session);
				player.Score = args.Score;
				return new OneScoreSetOutput() { OneScore = oneScore(player) };
			});
			on<OneScoreAddArgs>(357, (args, session) =>
			{
				var player = playerOf(session);
				player.Score = (player.Score ?? 0) + args.Score;
				return new OneScoreAddOutput() { OneScore = oneScore(player) };
			});
			on<OneScoreRefreshArgs>(360, (args, session) => new OneScoreRefreshOutput() { OneScore = oneScore(playerOf(session)) });
		}

		// Every sign-in: the segments given are kept, the player is online, and gets the insight state.
		partial void signedIn(Session session, List<string> playerInsightSegments, ref PlayerInsightState state)
		{
			var player = playerOf(session);
			setSegments(player, playerInsightSegments);
			player.Online = true;
			state = insight(player);
		}

		Player player(string gameId, string userId)
		{
			Player player;
			if (!players.TryGetValue(gameId + "/" + userId, out player))
				players[gameId + "/" + userId] = player = new Player() { GameId = gameId, UserId = userId };
			return player;
		}

		Player playerOf(Session session)
		{
			requireSession(session);
			return player(session.GameId, session.UserId);
		}

		Tracked<T> tracked<T>(Session session, T args)
		{
			var player = playerOf(session);
			return new Tracked<T>() { GameId = player.GameId, UserId = player.UserId, Args = args };
		}

		AchievementMessage achievement(Player player, AchievementDefinition definition)
		{
			uint progress;
			long updated;
			player.Progress.TryGetValue(definition.Id, out progress);
			player.Updated.TryGetValue(definition.Id, out updated);
			return new AchievementMessage() { Identifier = definition.Id, Title = definition.Title, Description = definition.Description, ImageUrl = definition.ImageUrl, ProgressGoal = definition.Goal, Progress = progress, LastUpdated = updated };
		}

		// Moves the player's progress of an achievement to the new value the rule gives (kept
		// between 0 and the goal); completedNow is true when this change reached the goal.
		AchievementMessage progress(Session session, string achievementId, Func<long, long> rule, out bool completedNow)
		{
			var player = playerOf(session);
			var definition = achievementDefinitions.FirstOrDefault(d => d.GameId == player.GameId && d.Id == achievementId);
			if (definition == null)
				throw new PlayerIOError(ErrorCode.UnknownAchievement, "Unknown achievement: " + achievementId);
			uint old;
			player.Progress.TryGetValue(definition.Id, out old);
			var progress = (uint)Math.Min(Math.Max(rule(old), 0), definition.Goal);
			completedNow = old < definition.Goal && progress >= definition.Goal;
			if (progress != old)
			{
				player.Progress[definition.Id] = progress;
				player.Updated[definition.Id] = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
				player.AchievementsVersion++;
			}
			return achievement(player, definition);
		}

		// Each segment is "type:value"; a type given again gets the new value.
		static void setSegments(Player player, List<string> segments)
		{
			foreach (var segment in segments ?? new List<string>())
			{
				int colon = segment.IndexOf(':');
				if (colon < 0)
					player.Segments[segment] = "";
				else
					player.Segments[segment.Substring(0, colon)] = segment.Substring(colon + 1);
			}
		}

		PlayerInsightState insight(Player player)
		{
			return new PlayerInsightState()
			{
				PlayersOnline = players.Values.Count(p => p.GameId == player.GameId && p.Online),
				Segments = player.Segments.Select(s => new KeyValuePair() { Key = s.Key, Value = s.Value }).ToList(),
			};
		}

		// The player's score with its rank (1 + the players with a higher score) and percentile
		// (the share of scored players at or below it); a player without a score has neither.
		OneScoreMessage oneScore(Player player)
		{
			var value = new OneScoreMessage() { UserId = player.UserId };
			if (player.Score.HasValue)
			{
				var scores = players.Values.Where(p => p.GameId == player.GameId && p.Score.HasValue).Select(p => p.Score.Value).ToList();
				value.Score = player.Score.Value;
				value.TopRank = 1 + scores.Count(s => s > player.Score.Value);
				value.Percentile = 100f * scores.Count(s => s <= player.Score.Value) / scores.Count;
			}
			return value;
		}
	}
}
