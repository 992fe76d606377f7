namespace PlayerIOClient
{
	public abstract class QuickConnect
	{
		public abstract void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
