// API server stand-in: the sign-in service and the service's dialog pages. GET /dialog/<type>?<args>:
// the login page signs in the sign-in service's user that the data file names (signinuser) on a
// connection of type "signin", answers with a user token and sets the Y and T cookies for
// playerio.yahoo.com; a start-dialog page (the player's token in "playertoken") answers when closed,
// at once here. A page answers in its body, "key=value&..." URL-encoded. Authenticate on a signin
// connection accepts a user token, or a Y/T cookie pair, that this server issued.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using PlayerIOClient;
using PlayerIOClient.Internal;
using static PlayerIOClient.Internal.PlayerIOChannel;

namespace PlayerIOApiServer
{
	public partial class ApiServer
	{
		readonly Dictionary<string, string[]> userTokens = new Dictionary<string, string[]>();
		readonly Dictionary<string, string> cookiePairs = new Dictionary<string, string>();

		// Each dialog page shown, as "<dialog> <userId>", in order.
		public readonly List<string> DialogsShown = new List<string>();

		partial void initDialogs()
		{
		}

		partial void servePage(HttpListenerContext context, ref bool served)
		{
			var path = context.Request.Url.AbsolutePath;
			if (context.Request.HttpMethod != "GET" || !path.StartsWith("/dialog/"))
				return;
			var dialog = Uri.UnescapeDataString(path.Substring(8));
			var query = context.Request.QueryString;
			string answer;
			lock (sync)
			{
				try
				{
					answer = dialog == "login" ? loginPage(context.Response, query["gameId"], query["connectionId"]) : startDialogPage(dialog, query["playertoken"]);
				}
				catch (PlayerIOError e)
				{
					answer = "error=" + Uri.EscapeDataString(e.Message);
				}
			}
			var body = Encoding.UTF8.GetBytes(answer);
			context.Response.ContentType = "text/plain";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
			served = true;
		}

		string loginPage(HttpListenerResponse response, string gameId, string connectionId)
		{
			findConnection(gameId, connectionId, "signin");
			var userId = Records("signinuser").First()[0];
			var token = Guid.NewGuid().ToString("N");
			userTokens[token] = new[] { gameId, userId };
			var y = Guid.NewGuid().ToString("N");
			var t = Guid.NewGuid().ToString("N");
			cookiePairs[y + " " + t] = userId;
			response.Headers.Add("Set-Cookie", "Y=" + y + "; Domain=playerio.yahoo.com; Path=/");
			response.Headers.Add("Set-Cookie", "T=" + t + "; Domain=playerio.yahoo.com; Path=/");
			DialogsShown.Add("login " + userId);
			return "userToken=" + token;
		}

		string startDialogPage(string dialog, string playerToken)
		{
			Session session;
			if (playerToken == null || !sessions.TryGetValue(playerToken, out session))
				throw new PlayerIOError(ErrorCode.NotLoggedIn, "This page needs a signed-in player");
			if (!Records("startdialog").Any(r => r[0] == session.GameId && r[1] == session.UserId && r[2] == dialog))
				throw new PlayerIOError(ErrorCode.GeneralError, "No dialog " + dialog + " for " + session.UserId);
			DialogsShown.Add(dialog + " " + session.UserId);
			return "closed=" + Uri.EscapeDataString(dialog);
		}

		partial void authenticateOther(string gameId, Dictionary<string, string> arguments, ref string userId)
		{
			string token, y, t;
			string[] issued;
			if (arguments.TryGetValue("userToken", out token) && userTokens.TryGetValue(token, out issued) && issued[0] == gameId)
				userId = issued[1];
			else if (arguments.TryGetValue("yCookie", out y) && arguments.TryGetValue("tCookie", out t))
				cookiePairs.TryGetValue(y + " " + t, out userId);
		}

		partial void startDialogs(string gameId, string userId, List<AuthenticateStartDialog> dialogs)
		{
			foreach (var r in Records("startdialog").Where(r => r[0] == gameId && r[1] == userId))
				dialogs.Add(new AuthenticateStartDialog() { Name = r[2], Arguments = r.Skip(3).Select(a => a.Split(new[] { '=' }, 2)).Select(a => new KeyValuePair() { Key = a[0], Value = a[1] }).ToList() });
		}
	}
}
