namespace PlayerIOClient
{
	public abstract class Yahoo
	{
	}
}
