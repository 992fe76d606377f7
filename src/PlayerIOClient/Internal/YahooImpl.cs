using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class YahooImpl : Yahoo
	{
		private PlayerIOChannel channel;

		public YahooImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, PlayerIOChannel channel, Callback<Dictionary<string, string>> callback)
		{
			UnityInterop.ShowDialog(dialog, arguments, channel, callback);
		}
	}
}
