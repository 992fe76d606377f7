using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// The OneScore of a user: the score, the share of scored players at or below it (in percent)
	/// and the rank among all players' scores (1 is the top; 0 while the user has no score).
	/// </summary>
	public class OneScoreValue
	{
		public string UserId { get; private set; }
		public int Score { get; private set; }
		public float Percentile { get; private set; }
		public int TopRank { get; private set; }

		internal OneScoreValue(PlayerIOChannel.OneScoreValue message)
		{
			UserId = message.UserId;
			Score = message.Score;
			Percentile = message.Percentile;
			TopRank = message.TopRank;
		}
	}
}
