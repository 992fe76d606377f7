// Stand-in of the device's web view on Android, as the library's Android plugin class
// (com.playerio.UWebView) drives it: android.webkit.WebView with the device's CookieManager.
// loadUrl loads the page over HTTP on a thread of its own, keeps the cookies the page sets (in the
// device's cookie store, shared by every web view), reports the page loaded, then delivers the
// message the page posts (a stand-in page's body), both to the GameObject named at creation, as
// Unity's UnitySendMessage does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine
{
	public class AndroidWebView
	{
		public const string ClassName = "com.playerio.UWebView";

		// The device's cookie store: domain, then name and value.
		public static readonly Dictionary<string, Dictionary<string, string>> Cookies = new Dictionary<string, Dictionary<string, string>>();

		readonly string callbackGameObject;
		volatile bool destroyed;

		// Where the view is, and whether it shows.
		public int Left, Top, Width, Height;
		public bool Visible;

		public AndroidWebView(string callbackGameObject)
		{
			this.callbackGameObject = callbackGameObject;
		}

		public void loadUrl(string url)
		{
			new Thread(delegate ()
			{
				string body = null;
				try
				{
					var request = (HttpWebRequest)WebRequest.Create(url);
					using (var response = (HttpWebResponse)request.GetResponse())
					using (var reader = new StreamReader(response.GetResponseStream()))
					{
						keepCookies(request.RequestUri.Host, response.Headers.GetValues("Set-Cookie"));
						body = reader.ReadToEnd();
					}
				}
				catch (WebException)
				{
					// The load still finishes (on an error page), and that page posts nothing.
				}
				if (destroyed)
					return;
				FrameLoop.UnitySendMessage(callbackGameObject, "UWebViewLoaded", url);
				if (!string.IsNullOrEmpty(body))
					FrameLoop.UnitySendMessage(callbackGameObject, "UWebViewMessage", body);
			}) { IsBackground = true }.Start();
		}

		// "name=value; Domain=...; Path=..." headers; a cookie without a domain is the page host's.
		static void keepCookies(string host, string[] headers)
		{
			foreach (var header in headers ?? new string[0])
			{
				var parts = header.Split(';');
				var nameValue = parts[0].Split(new[] { '=' }, 2);
				var domain = host;
				foreach (var part in parts)
					if (part.Trim().StartsWith("Domain=", StringComparison.OrdinalIgnoreCase))
						domain = part.Trim().Substring(7).TrimStart('.');
				lock (Cookies)
				{
					if (!Cookies.ContainsKey(domain))
						Cookies[domain] = new Dictionary<string, string>();
					Cookies[domain][nameValue[0].Trim()] = nameValue.Length > 1 ? nameValue[1].Trim() : "";
				}
			}
		}

		// As CookieManager.getCookie: "name=value; name=value" of the cookies for that domain and
		// the domains above it, or null when there are none.
		public string getCookies(string domain)
		{
			var found = new List<string>();
			lock (Cookies)
				foreach (var stored in Cookies)
					if (domain == stored.Key || domain.EndsWith("." + stored.Key))
						foreach (var cookie in stored.Value)
							found.Add(cookie.Key + "=" + cookie.Value);
			return found.Count == 0 ? null : string.Join("; ", found.ToArray());
		}

		public void removeAllCookies()
		{
			lock (Cookies)
				Cookies.Clear();
		}

		public void setFrame(int left, int top, int width, int height, bool visible)
		{
			Left = left;
			Top = top;
			Width = width;
			Height = height;
			Visible = visible;
		}

		public void destroy()
		{
			destroyed = true;
		}
	}
}
