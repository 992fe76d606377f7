namespace PlayerIOClient
{
	public abstract class PayVault
	{
	}
}
