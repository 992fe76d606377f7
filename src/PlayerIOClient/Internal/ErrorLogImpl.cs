namespace PlayerIOClient.Internal
{
	internal class ErrorLogImpl : ErrorLog
	{
		private PlayerIOChannel channel;
		private string source;

		public ErrorLogImpl(PlayerIOChannel channel, string source)
		{
			this.channel = channel;
			this.source = source;
		}
	}
}
