using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// The achievements of the game: the player's own (MyAchievements, after Refresh) and other users'.
	/// Callbacks are called on the main thread; when no error callback is given, an error is thrown instead.
	/// </summary>
	public abstract class Achievements
	{
		/// <summary>The player's achievements as last refreshed, with the progress changes made since.</summary>
		public abstract Achievement[] MyAchievements { get; }

		/// <summary>Fills MyAchievements from the server; an unchanged list is kept as it is.</summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Loads the achievements of the given users, by user id.</summary>
		public abstract void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Sets the player's progress of an achievement; the success callback gets the updated achievement.</summary>
		public abstract void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Adds to the player's progress of an achievement; the success callback gets the updated achievement.</summary>
		public abstract void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Sets the player's progress of an achievement if it is larger than the current progress.</summary>
		public abstract void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Completes an achievement for the player; the success callback gets the updated achievement.</summary>
		public abstract void ProgressComplete(string achievementId, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
