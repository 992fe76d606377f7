// API server stand-in: sign-in (Connect, Authenticate, SimpleConnect, SimpleUserGetSecureLoginInfo)
// and the error log (WriteError).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PlayerIOClient;
using PlayerIOClient.Internal;
using static PlayerIOClient.Internal.PlayerIOChannel;

namespace PlayerIOApiServer
{
	public partial class ApiServer
	{
		class SimpleUser
		{
			public string GameId, Username, Email, Password;
		}

		readonly RSACryptoServiceProvider loginKey = new RSACryptoServiceProvider(1024);
		readonly HashSet<string> nonces = new HashSet<string>();
		readonly HashSet<string> issuedPlayCodes = new HashSet<string>();
		List<SimpleUser> simpleUsers;

		// Play codes sent with a sign-in that this server had handed out before.
		public readonly List<string> ReturnedPlayCodes = new List<string>();

		// Every WriteError call, as it arrived.
		public readonly List<WriteErrorArgs> ErrorLog = new List<WriteErrorArgs>();

		partial void authenticateOther(string gameId, Dictionary<string, string> arguments, ref string userId);
		partial void startDialogs(string gameId, string userId, List<AuthenticateStartDialog> dialogs);
		partial void signedIn(Session session, List<string> playerInsightSegments, ref PlayerInsightState state);

		void initSignIn()
		{
			simpleUsers = Records("user").Select(r => new SimpleUser() { GameId = r[0], Username = r[1], Email = r[2], Password = r[3] }).ToList();
			on<ConnectArgs>(10, (args, session) =>
			{
				var connection = findConnection(args.GameId, args.ConnectionId, "basic");
				checkAuth(connection, args.UserId, args.Auth);
				var signed = newSession(args.GameId, args.UserId);
				return new ConnectOutput() { Token = signed.Token, UserId = args.UserId, PartnerId = args.PartnerId, GameFSRedirectMap = "", PlayerInsightState = insightState(signed, args.PlayerInsightSegments) };
			});
			on<AuthenticateArgs>(13, (args, session) =>
			{
				var arguments = new Dictionary<string, string>();
				foreach (var pair in args.AuthenticationArguments ?? new List<KeyValuePair>())
					arguments[pair.Key] = pair.Value;
				string userId = null;
				bool social = false;
				if (findConnection(args.GameId, args.ConnectionId, null)[2] == "simple")
				{
					string name;
					if (!arguments.TryGetValue("username", out name) && !arguments.TryGetValue("email", out name))
						throw new PlayerIOError(ErrorCode.InvalidArgument, "A simple user connection needs a username or an email");
					string password;
					arguments.TryGetValue("password", out password);
					string nonce;
					if (arguments.TryGetValue("nonce", out nonce))
					{
						if (!nonces.Remove(nonce))
							throw new PlayerIOError(ErrorCode.InvalidPassword, "Unknown or used nonce");
						password = Encoding.UTF8.GetString(loginKey.Decrypt(Convert.FromBase64String(password), false));
					}
					userId = checkSimpleUser(args.GameId, name, password).Username;
				}
				else if (arguments.ContainsKey("userId"))
				{
					userId = arguments["userId"];
					string auth;
					arguments.TryGetValue("auth", out auth);
					checkAuth(findConnection(args.GameId, args.ConnectionId, "basic"), userId, auth);
				}
				else
				{
					authenticateOther(args.GameId, arguments, ref userId);
					if (userId == null)
						throw new PlayerIOError(ErrorCode.InvalidArgument, "No authentication arguments this connection accepts");
					social = true;
				}
				foreach (var code in args.PlayCodes ?? new List<string>())
					if (issuedPlayCodes.Contains(code))
						ReturnedPlayCodes.Add(code);
				var playCode = Guid.NewGuid().ToString("N").Substring(0, 8);
				issuedPlayCodes.Add(playCode);
				var signed = newSession(args.GameId, userId);
				var game = Records("game").First(g => g[0] == args.GameId);
				var dialogs = new List<AuthenticateStartDialog>();
				startDialogs(args.GameId, userId, dialogs);
				return new AuthenticateOutput()
				{
					Token = signed.Token,
					UserId = userId,
					GameFSRedirectMap = "",
					PlayerInsightState = insightState(signed, args.PlayerInsightSegments),
					StartDialogs = dialogs,
					IsSocialNetworkUser = social,
					NewPlayCodes = new List<string>() { playCode },
					ApiServerHosts = game.Skip(2).ToList(),
					ApiSecurity = (ApiSecurityRule)Enum.Parse(typeof(ApiSecurityRule), game[1]),
				};
			});
			on<SimpleConnectArgs>(400, (args, session) =>
			{
				var user = checkSimpleUser(args.GameId, args.UsernameOrEmail, args.Password);
				var signed = newSession(args.GameId, user.Username);
				return new SimpleConnectOutput() { Token = signed.Token, UserId = user.Username, GameFSRedirectMap = "", PlayerInsightState = insightState(signed, args.PlayerInsightSegments) };
			});
			on<SimpleUserGetSecureLoginInfoArgs>(14, (args, session) =>
			{
				var nonce = Guid.NewGuid().ToString("N");
				nonces.Add(nonce);
				return new SimpleUserGetSecureLoginInfoOutput() { PublicKey = loginKey.ExportCspBlob(false), Nonce = nonce };
			});
			on<WriteErrorArgs>(50, (args, session) =>
			{
				ErrorLog.Add(args);
				return new WriteErrorOutput();
			});
		}

		string[] findConnection(string gameId, string connectionId, string type)
		{
			if (!Records("game").Any(g => g[0] == gameId))
				throw new PlayerIOError(ErrorCode.UnknownGame, "Unknown game: " + gameId);
			var connection = Records("connection").FirstOrDefault(c => c[0] == gameId && c[1] == connectionId && (type == null || c[2] == type));
			if (connection == null)
				throw new PlayerIOError(ErrorCode.UnknownConnection, "Unknown connection: " + connectionId);
			return connection;
		}

		SimpleUser checkSimpleUser(string gameId, string usernameOrEmail, string password)
		{
			if (!Records("game").Any(g => g[0] == gameId))
				throw new PlayerIOError(ErrorCode.UnknownGame, "Unknown game: " + gameId);
			var user = simpleUsers.FirstOrDefault(u => u.GameId == gameId && (u.Username == usernameOrEmail || u.Email == usernameOrEmail));
			if (user == null)
				throw new PlayerIOError(ErrorCode.UnknownUser, "Unknown user: " + usernameOrEmail);
			if (user.Password != password)
				throw new PlayerIOError(ErrorCode.InvalidPassword, "Wrong password for " + usernameOrEmail);
			return user;
		}

		// A basic connection takes "timestamp:hmac" of "timestamp:userId", made with
		// HMAC-SHA1 or HMAC-SHA256 of its shared secret, at most five minutes off this server's clock.
		static void checkAuth(string[] connection, string userId, string auth)
		{
			if (string.IsNullOrEmpty(userId))
				throw new PlayerIOError(ErrorCode.InvalidArgument, "No userId given");
			var parts = (auth ?? "").Split(':');
			long timestamp;
			if (parts.Length != 2 || !long.TryParse(parts[0], out timestamp))
				throw new PlayerIOError(ErrorCode.InvalidAuth, "Malformed auth");
			var key = Encoding.UTF8.GetBytes(connection[3]);
			HMAC hmac = parts[1].Length == 64 ? (HMAC)new HMACSHA256(key) : new HMACSHA1(key);
			var expected = BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(parts[0] + ":" + userId))).Replace("-", "").ToLowerInvariant();
			var now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
			if (expected != parts[1] || Math.Abs(now - timestamp) > 300)
				throw new PlayerIOError(ErrorCode.InvalidAuth, "The auth does not match this user and connection, or is too old");
		}

		PlayerInsightState insightState(Session session, List<string> playerInsightSegments)
		{
			PlayerInsightState state = null;
			signedIn(session, playerInsightSegments, ref state);
			return state;
		}
	}
}
