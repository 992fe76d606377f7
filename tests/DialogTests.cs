using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using PlayerIOClient;
using UnityEngine;
using Xunit;

public class DialogTests
{
	static List<string> shown { get { return Harness.Server.DialogsShown; } }

	static Client signIn(string connectionId, Dictionary<string, string> arguments)
	{
		return Harness.Run<Client>((success, error) => PlayerIO.Authenticate("stand-in-game", connectionId, arguments, null, success, error));
	}

	static Dictionary<string, string> auto()
	{
		return new Dictionary<string, string>() { { "yahoologin", "auto" } };
	}

	static int logins()
	{
		return shown.Count(s => s == "login yuki");
	}

	[Fact]
	public void StartDialogsAnswerBeforeSuccess()
	{
		var dave = new Dictionary<string, string>() { { "username", "dave" }, { "password", "daylight" } };
		try
		{
			Application.platform = RuntimePlatform.Android;
			var before = shown.Count;
			List<string> atSuccess = null;
			var client = Harness.Run<Client>((success, error) => PlayerIO.Authenticate("stand-in-game", "simple", dave, null, c => { atSuccess = shown.Skip(before).ToList(); success(c); }, error));
			Assert.Equal("dave", client.ConnectUserId);
			Assert.Equal(new[] { "welcome dave", "news dave" }, atSuccess);

			// Without a web view the dialogs answer with an error, and sign-in goes on.
			Application.platform = RuntimePlatform.LinuxPlayer;
			before = shown.Count;
			Assert.Equal("dave", signIn("simple", dave).ConnectUserId);
			Assert.Equal(before, shown.Count);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void YahooLoginInEditorReadsTokenFile()
	{
		var page = new WebClient().DownloadString("http://" + Harness.Server.Host + "/dialog/login?gameId=stand-in-game&connectionId=yahoo");
		try
		{
			Application.platform = RuntimePlatform.WindowsEditor;
			File.WriteAllText("yahoo_usertoken.txt", page.Substring("userToken=".Length));
			Assert.Equal("yuki", signIn("yahoo", auto()).ConnectUserId);

			File.Delete("yahoo_usertoken.txt");
			var e = Assert.Throws<PlayerIOError>(() => PlayerIO.Authenticate("stand-in-game", "yahoo", auto(), null, c => { }, err => { }));
			Assert.Equal(ErrorCode.GeneralError, e.ErrorCode);
			Assert.Contains("yahoo_usertoken.txt", e.Message);
		}
		finally
		{
			File.Delete("yahoo_usertoken.txt");
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void YahooLoginOnWebPlayerAsksHostingPage()
	{
		try
		{
			Application.platform = RuntimePlatform.WindowsWebPlayer;
			string gameObjectPath = null;
			// The hosting page: shows the dialog page and answers through SendMessage.
			PlayerIO.JavaScriptEvaluator = js =>
			{
				var call = Regex.Match(js, "^PlayerIO\\.showDialog\\(\"([^\"]*)\", \"([^\"]*)\", \"([^\"]*)\"\\);$");
				gameObjectPath = call.Groups[2].Value;
				var answer = new WebClient().DownloadString(call.Groups[1].Value);
				FrameLoop.UnitySendMessage(gameObjectPath, "JavascriptPlayerIOCallback", "callbackId=" + call.Groups[3].Value + "&" + answer);
			};
			var before = logins();
			Assert.Equal("yuki", signIn("yahoo", auto()).ConnectUserId);
			Assert.Equal(before + 1, logins());
			Assert.NotNull(GameObject.Find(gameObjectPath).GetComponent<__PlayerIO_UnityInterop>());

			// Without the hosting page the dialog answers with an error: with no error callback, nothing fails.
			PlayerIO.JavaScriptEvaluator = null;
			var output = Console.Out;
			var log = new StringWriter();
			Console.SetOut(log);
			try
			{
				PlayerIO.Authenticate("stand-in-game", "yahoo", auto(), null, c => { });
				FrameLoop.Step();
			}
			finally
			{
				Console.SetOut(output);
			}
			Assert.DoesNotContain("Exception", log.ToString());
		}
		finally
		{
			PlayerIO.JavaScriptEvaluator = null;
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void YahooLoginOnAndroidUsesDialogThenCookies()
	{
		try
		{
			Application.platform = RuntimePlatform.Android;
			AndroidWebView.Cookies.Clear();
			var before = logins();
			Assert.Equal("yuki", signIn("yahoo", auto()).ConnectUserId);
			Assert.Equal(before + 1, logins());
			Assert.Equal(new[] { "Y", "T" }, AndroidWebView.Cookies["playerio.yahoo.com"].Keys);

			// The next sign-in uses the stored cookies, without a dialog.
			Assert.Equal("yuki", signIn("yahoo", auto()).ConnectUserId);
			Assert.Equal(before + 1, logins());

			// A cookie pair the service refuses falls back to the dialog.
			AndroidWebView.Cookies["playerio.yahoo.com"]["T"] = "forged";
			Assert.Equal("yuki", signIn("yahoo", auto()).ConnectUserId);
			Assert.Equal(before + 2, logins());
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void YahooLoginUnsupportedTypeOrPlatformThrows()
	{
		try
		{
			var e = Assert.Throws<PlayerIOError>(() => PlayerIO.Authenticate("stand-in-game", "yahoo", new Dictionary<string, string>() { { "yahoologin", "manual" } }, null, c => { }, err => { }));
			Assert.Contains("only supports the following 'yahoologin' types", e.Message);

			Application.platform = RuntimePlatform.OSXPlayer;
			e = Assert.Throws<PlayerIOError>(() => PlayerIO.Authenticate("stand-in-game", "yahoo", auto(), null, c => { }, err => { }));
			Assert.Contains("OSXPlayer, is not supported", e.Message);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void LogoutRemovesWebViewCookies()
	{
		try
		{
			Application.platform = RuntimePlatform.Android;
			var client = signIn("yahoo", auto());
			Assert.NotEmpty(AndroidWebView.Cookies);
			client.Logout();
			Assert.Empty(AndroidWebView.Cookies);

			var before = logins();
			Assert.Equal("yuki", signIn("yahoo", auto()).ConnectUserId);
			Assert.Equal(before + 1, logins());
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}
}
