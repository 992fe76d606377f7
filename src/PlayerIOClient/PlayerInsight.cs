using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// PlayerInsight: the players online and this player's segments (from sign-in, renewed by Refresh
	/// and SetSegments), and tracking of invitations, events, payments and the play session.
	/// Callbacks are called on the main thread; when no error callback is given, an error is thrown instead.
	/// </summary>
	public abstract class PlayerInsight
	{
		/// <summary>The number of players online in the game.</summary>
		public abstract int PlayersOnline { get; }

		/// <summary>This player's segments: segment type to value.</summary>
		public abstract Dictionary<string, string> Segments { get; }

		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>Sets segments of this player, each given as "type:value".</summary>
		public abstract void SetSegments(string[] segments, Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void SessionKeepAlive(Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract void SessionStop(Callback successCallback, Callback<PlayerIOError> errorCallback);
	}
}
