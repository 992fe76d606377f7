namespace PlayerIOClient.Internal
{
	internal class GameRequestsImpl : GameRequests
	{
		private PlayerIOChannel channel;

		public GameRequestsImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}
	}
}
