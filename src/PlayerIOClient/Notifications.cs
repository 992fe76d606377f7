namespace PlayerIOClient
{
	public abstract class Notifications
	{
	}
}
