namespace PlayerIOClient
{
	public abstract class GameFS
	{
	}
}
