namespace PlayerIOClient
{
	public abstract class GameRequests
	{
	}
}
