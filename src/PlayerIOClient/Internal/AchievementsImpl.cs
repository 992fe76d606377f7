namespace PlayerIOClient.Internal
{
	internal class AchievementsImpl : Achievements
	{
		private PlayerIOChannel channel;

		public AchievementsImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}
	}
}
