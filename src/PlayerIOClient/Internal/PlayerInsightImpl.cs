using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class PlayerInsightImpl : PlayerInsight
	{
		private PlayerIOChannel channel;
		private PlayerIOChannel.PlayerInsightState state;

		public PlayerInsightImpl(PlayerIOChannel channel, PlayerIOChannel.PlayerInsightState state)
		{
			this.channel = channel;
			this.state = state;
		}

		internal static List<string> GetSegments(string[] playerInsightSegments)
		{
			return playerInsightSegments == null ? new List<string>() : new List<string>(playerInsightSegments);
		}
	}
}
