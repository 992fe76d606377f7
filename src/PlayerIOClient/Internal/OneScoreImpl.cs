namespace PlayerIOClient.Internal
{
	internal class OneScoreImpl : OneScore
	{
		private PlayerIOChannel channel;

		public OneScoreImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}
	}
}
