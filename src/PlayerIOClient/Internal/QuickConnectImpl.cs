using System;

namespace PlayerIOClient.Internal
{
	internal class QuickConnectImpl : QuickConnect
	{
		private PlayerIOChannel channel;
		private Func<string, string, string, string, bool, string, PlayerIOChannel.PlayerInsightState, Client> createClient;

		public QuickConnectImpl(PlayerIOChannel channel, Func<string, string, string, string, bool, string, PlayerIOChannel.PlayerInsightState, Client> createClient)
		{
			this.channel = channel;
			this.createClient = createClient;
		}

		public override void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.Call<PlayerIOChannel.SimpleConnectArgs, PlayerIOChannel.SimpleConnectOutput, PlayerIOError>(400, new PlayerIOChannel.SimpleConnectArgs()
			{
				GameId = gameId,
				UsernameOrEmail = usernameOrEmail,
				Password = password,
				PlayerInsightSegments = PlayerInsightImpl.GetSegments(playerInsightSegments),
				ClientAPI = PlayerIO.GetClientAPI(),
				ClientInfo = PlayerIOChannel.ToKeyValuePairs(PlayerIO.GetClientInfo())
			}, delegate (PlayerIOChannel.SimpleConnectOutput output)
			{
				Client client = createClient(gameId, output.GameFSRedirectMap, output.Token, output.UserId, output.ShowBranding, output.PartnerId, output.PlayerInsightState);
				if (successCallback != null)
					successCallback(client);
			}, errorCallback);
		}
	}
}
