namespace PlayerIOClient
{
	public abstract class Multiplayer
	{
	}
}
