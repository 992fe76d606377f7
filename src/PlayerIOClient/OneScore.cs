namespace PlayerIOClient
{
	public abstract class OneScore
	{
	}
}
