using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// One achievement of a player: its definition and the player's progress towards its goal.
	/// </summary>
	public class Achievement
	{
		public string Id { get; private set; }
		public string Title { get; private set; }
		public string Description { get; private set; }
		public string ImageUrl { get; private set; }
		public uint Progress { get; private set; }
		public uint ProgressGoal { get; private set; }

		/// <summary>When the progress last changed (UTC).</summary>
		public DateTime LastUpdated { get; private set; }

		/// <summary>True when the progress has reached the goal.</summary>
		public bool Completed { get { return Progress >= ProgressGoal; } }

		internal Achievement(PlayerIOChannel.Achievement message)
		{
			Id = message.Identifier;
			Title = message.Title;
			Description = message.Description;
			ImageUrl = message.ImageUrl;
			Progress = message.Progress;
			ProgressGoal = message.ProgressGoal;
			// The service gives the time in milliseconds since 1970-01-01 UTC.
			LastUpdated = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(message.LastUpdated);
		}

		internal static Achievement[] FromMessages(List<PlayerIOChannel.Achievement> messages)
		{
			var result = new List<Achievement>();
			if (messages != null)
			{
				foreach (var message in messages)
					result.Add(new Achievement(message));
			}
			return result.ToArray();
		}
	}
}
