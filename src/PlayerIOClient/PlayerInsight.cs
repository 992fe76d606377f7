namespace PlayerIOClient
{
	public abstract class PlayerInsight
	{
	}
}
