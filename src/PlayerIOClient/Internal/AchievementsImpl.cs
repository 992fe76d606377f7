using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class AchievementsImpl : Achievements
	{
		private PlayerIOChannel channel;
		private Achievement[] myAchievements = new Achievement[0];
		private string lastVersion;

		public AchievementsImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		public override Achievement[] MyAchievements
		{
			get { return myAchievements; }
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new RefreshCaller() { Channel = channel, Owner = this, LastVersion = lastVersion }.CallAsync(delegate (Achievement[] achievements)
			{
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadCaller() { Channel = channel, UserIds = new List<string>(userIds) }.CallAsync(successCallback, errorCallback);
		}

		public override void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new ProgressSetCaller() { Channel = channel, Owner = this, AchievementId = achievementId, Progress = progress }.CallAsync(successCallback, errorCallback);
		}

		public override void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new ProgressAddCaller() { Channel = channel, Owner = this, AchievementId = achievementId, ProgressDelta = progressDelta }.CallAsync(successCallback, errorCallback);
		}

		public override void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new ProgressMaxCaller() { Channel = channel, Owner = this, AchievementId = achievementId, Progress = progress }.CallAsync(successCallback, errorCallback);
		}

		public override void ProgressComplete(string achievementId, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new ProgressCompleteCaller() { Channel = channel, Owner = this, AchievementId = achievementId }.CallAsync(successCallback, errorCallback);
		}

		// Puts the updated achievement in MyAchievements (a new array, so a list handed out stays as it was).
		private Achievement update(PlayerIOChannel.Achievement message)
		{
			var achievement = new Achievement(message);
			var list = new List<Achievement>(myAchievements);
			int index = list.FindIndex(a => a.Id == achievement.Id);
			if (index < 0)
				list.Add(achievement);
			else
				list[index] = achievement;
			myAchievements = list.ToArray();
			return achievement;
		}

		private class RefreshCaller : PlayerIOChannel.AchievementsRefreshCaller<Achievement[]>
		{
			public AchievementsImpl Owner;

			public override Achievement[] Convert(PlayerIOChannel.AchievementsRefreshOutput output)
			{
				// The same version as the one sent: the list has not changed and is kept.
				if (output.Version != LastVersion)
				{
					Owner.myAchievements = Achievement.FromMessages(output.Achievements);
					Owner.lastVersion = output.Version;
				}
				return Owner.myAchievements;
			}
		}

		private class LoadCaller : PlayerIOChannel.AchievementsLoadCaller<Dictionary<string, Achievement[]>>
		{
			public override Dictionary<string, Achievement[]> Convert(PlayerIOChannel.AchievementsLoadOutput output)
			{
				var result = new Dictionary<string, Achievement[]>();
				if (output.UserAchievements != null)
				{
					foreach (var user in output.UserAchievements)
						result[user.UserId] = Achievement.FromMessages(user.Achievements);
				}
				return result;
			}
		}

		private class ProgressSetCaller : PlayerIOChannel.AchievementsProgressSetCaller<Achievement>
		{
			public AchievementsImpl Owner;

			public override Achievement Convert(PlayerIOChannel.AchievementsProgressSetOutput output)
			{
				return Owner.update(output.Achievement);
			}
		}

		private class ProgressAddCaller : PlayerIOChannel.AchievementsProgressAddCaller<Achievement>
		{
			public AchievementsImpl Owner;

			public override Achievement Convert(PlayerIOChannel.AchievementsProgressAddOutput output)
			{
				return Owner.update(output.Achievement);
			}
		}

		private class ProgressMaxCaller : PlayerIOChannel.AchievementsProgressMaxCaller<Achievement>
		{
			public AchievementsImpl Owner;

			public override Achievement Convert(PlayerIOChannel.AchievementsProgressMaxOutput output)
			{
				return Owner.update(output.Achievement);
			}
		}

		private class ProgressCompleteCaller : PlayerIOChannel.AchievementsProgressCompleteCaller<Achievement>
		{
			public AchievementsImpl Owner;

			public override Achievement Convert(PlayerIOChannel.AchievementsProgressCompleteOutput output)
			{
				return Owner.update(output.Achievement);
			}
		}
	}
}
