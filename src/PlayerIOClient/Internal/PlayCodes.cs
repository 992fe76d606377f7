using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	// The play codes the API server gave at the last sign-in, sent with the next one.
	internal static class PlayCodes
	{
		private static List<string> playCodes = new List<string>();

		internal static List<string> GetPlayCodes()
		{
			lock (playCodes)
				return new List<string>(playCodes);
		}

		internal static void SetPlayCodes(List<string> newPlayCodes)
		{
			lock (playCodes)
			{
				playCodes.Clear();
				if (newPlayCodes != null)
					playCodes.AddRange(newPlayCodes);
			}
		}
	}
}
