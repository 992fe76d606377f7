using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class OneScoreImpl : OneScore
	{
		private PlayerIOChannel channel;
		private int score;
		private float percentile;
		private int topRank;

		public OneScoreImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		public override int Score
		{
			get { return score; }
		}

		public override float Percentile
		{
			get { return percentile; }
		}

		public override int TopRank
		{
			get { return topRank; }
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new RefreshCaller() { Channel = channel, Owner = this }.CallAsync(delegate (OneScoreValue value)
			{
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new SetCaller() { Channel = channel, Owner = this, Score = score }.CallAsync(successCallback, errorCallback);
		}

		public override void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new AddCaller() { Channel = channel, Owner = this, Score = score }.CallAsync(successCallback, errorCallback);
		}

		public override void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadCaller() { Channel = channel, UserIds = new List<string>(userIds) }.CallAsync(successCallback, errorCallback);
		}

		// This player's value as the server gave it last.
		private OneScoreValue update(PlayerIOChannel.OneScoreValue message)
		{
			var value = new OneScoreValue(message);
			score = value.Score;
			percentile = value.Percentile;
			topRank = value.TopRank;
			return value;
		}

		private class RefreshCaller : PlayerIOChannel.OneScoreRefreshCaller<OneScoreValue>
		{
			public OneScoreImpl Owner;

			public override OneScoreValue Convert(PlayerIOChannel.OneScoreRefreshOutput output)
			{
				return Owner.update(output.OneScore);
			}
		}

		private class SetCaller : PlayerIOChannel.OneScoreSetCaller<OneScoreValue>
		{
			public OneScoreImpl Owner;

			public override OneScoreValue Convert(PlayerIOChannel.OneScoreSetOutput output)
			{
				return Owner.update(output.OneScore);
			}
		}

		private class AddCaller : PlayerIOChannel.OneScoreAddCaller<OneScoreValue>
		{
			public OneScoreImpl Owner;

			public override OneScoreValue Convert(PlayerIOChannel.OneScoreAddOutput output)
			{
				return Owner.update(output.OneScore);
			}
		}

		private class LoadCaller : PlayerIOChannel.OneScoreLoadCaller<OneScoreValue[]>
		{
			public override OneScoreValue[] Convert(PlayerIOChannel.OneScoreLoadOutput output)
			{
				var values = new List<OneScoreValue>();
				if (output.OneScores != null)
				{
					foreach (var message in output.OneScores)
						values.Add(new OneScoreValue(message));
				}
				return values.ToArray();
			}
		}
	}
}
