namespace PlayerIOClient
{
	/// <summary>
	/// The player's OneScore (renewed by Refresh, Set and Add) and other users' OneScores.
	/// Callbacks are called on the main thread; when no error callback is given, an error is thrown instead.
	/// </summary>
	public abstract class OneScore
	{
		public abstract int Score { get; }
		public abstract float Percentile { get; }
		public abstract int TopRank { get; }

		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Loads the OneScores of the given users, in the order given.</summary>
		public abstract void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
