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

		public override int PlayersOnline
		{
			get { return state.PlayersOnline; }
		}

		public override Dictionary<string, string> Segments
		{
			get
			{
				var segments = new Dictionary<string, string>();
				if (state.Segments != null)
				{
					foreach (var pair in state.Segments)
						segments[pair.Key] = pair.Value;
				}
				return segments;
			}
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new RefreshCaller() { Channel = channel, Owner = this }.CallAsync(delegate (PlayerIOChannel.PlayerInsightState newState)
			{
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void SetSegments(string[] segments, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new SetSegmentsCaller() { Channel = channel, Owner = this, Segments = GetSegments(segments) }.CallAsync(delegate (PlayerIOChannel.PlayerInsightState newState)
			{
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new PlayerIOChannel.PlayerInsightTrackInvitedByCaller() { Channel = channel, InvitingUserId = invitingUserId, InvitationChannel = invitationChannel }.CallAsync(successCallback, errorCallback);
		}

		public override void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			var events = new List<PlayerIOChannel.PlayerInsightEvent>() { new PlayerIOChannel.PlayerInsightEvent() { EventType = eventType, Value = value } };
			new PlayerIOChannel.PlayerInsightTrackEventsCaller() { Channel = channel, Events = events }.CallAsync(successCallback, errorCallback);
		}

		public override void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new PlayerIOChannel.PlayerInsightTrackExternalPaymentCaller() { Channel = channel, Currency = currency, Amount = amount }.CallAsync(successCallback, errorCallback);
		}

		public override void SessionKeepAlive(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new PlayerIOChannel.PlayerInsightSessionKeepAliveCaller() { Channel = channel }.CallAsync(successCallback, errorCallback);
		}

		public override void SessionStop(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new PlayerIOChannel.PlayerInsightSessionStopCaller() { Channel = channel }.CallAsync(successCallback, errorCallback);
		}

		private class RefreshCaller : PlayerIOChannel.PlayerInsightRefreshCaller<PlayerIOChannel.PlayerInsightState>
		{
			public PlayerInsightImpl Owner;

			public override PlayerIOChannel.PlayerInsightState Convert(PlayerIOChannel.PlayerInsightRefreshOutput output)
			{
				return Owner.state = output.State;
			}
		}

		private class SetSegmentsCaller : PlayerIOChannel.PlayerInsightSetSegmentsCaller<PlayerIOChannel.PlayerInsightState>
		{
			public PlayerInsightImpl Owner;

			public override PlayerIOChannel.PlayerInsightState Convert(PlayerIOChannel.PlayerInsightSetSegmentsOutput output)
			{
				return Owner.state = output.State;
			}
		}
	}
}
