namespace PlayerIOClient.Internal
{
	internal class PayVaultImpl : PayVault
	{
		private PlayerIOChannel channel;

		public PayVaultImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}
	}
}
