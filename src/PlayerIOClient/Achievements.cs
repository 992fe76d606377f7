namespace PlayerIOClient
{
	public abstract class Achievements
	{
	}
}
