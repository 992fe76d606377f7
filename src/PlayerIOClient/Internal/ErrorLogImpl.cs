using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class ErrorLogImpl : ErrorLog
	{
		private PlayerIOChannel channel;
		private string source;

		public ErrorLogImpl(PlayerIOChannel channel, string source)
		{
			this.channel = channel;
			this.source = source;
		}

		public override void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData)
		{
			channel.WriteError(source, error, details, stacktrace, extraData);
		}
	}
}
