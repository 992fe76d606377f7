namespace PlayerIOClient
{
	public abstract class ErrorLog
	{
	}
}
