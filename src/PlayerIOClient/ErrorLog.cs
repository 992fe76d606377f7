using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// Writes errors to the game's error log. The call waits for the server; a failure is thrown.
	/// </summary>
	public abstract class ErrorLog
	{
		public abstract void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData);
	}
}
