namespace PlayerIOClient.Internal
{
	internal class NotificationsImpl : Notifications
	{
		private PlayerIOChannel channel;

		public NotificationsImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}
	}
}
