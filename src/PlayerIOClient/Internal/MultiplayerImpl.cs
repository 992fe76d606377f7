namespace PlayerIOClient.Internal
{
	internal class MultiplayerImpl : Multiplayer
	{
		private PlayerIOChannel channel;

		public MultiplayerImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}
	}
}
