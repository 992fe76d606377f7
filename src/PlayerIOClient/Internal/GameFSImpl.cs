using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class GameFSImpl : GameFS
	{
		// Each game's GameFS redirect map, as the last sign-in to that game gave it.
		private static Dictionary<string, string> redirectMaps = new Dictionary<string, string>();

		private PlayerIOChannel channel;
		private string gameId;

		public GameFSImpl(PlayerIOChannel channel, string gameId)
		{
			this.channel = channel;
			this.gameId = gameId;
		}

		internal static void SetMap(string gameId, string redirectMap)
		{
			lock (redirectMaps)
				redirectMaps[gameId] = redirectMap;
		}
	}
}
