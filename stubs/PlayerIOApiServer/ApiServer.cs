// Stand-in of the game service's API server: HTTP on 127.0.0.1 at the port it is given. Each API
// method's answer is computed from its arguments and the in-memory state, which starts from the
// data file beside it (data.txt). One API call: POST /api/<method> with the arguments as the body
// and the player's token in the "playertoken" header; the answer is 1 and the output, or 0 and an
// Error message. Each area of the service lives in a file of its own (ApiServer.*.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MicroProtobuf;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace PlayerIOApiServer
{
	public partial class ApiServer : IDisposable
	{
		public class Session
		{
			public string Token;
			public string GameId;
			public string UserId;
		}

		readonly HttpListener listener = new HttpListener();
		readonly Dictionary<int, Func<byte[], Session, IProtobufMessage>> methods = new Dictionary<int, Func<byte[], Session, IProtobufMessage>>();
		readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
		readonly object sync = new object();
		readonly List<string[]> records = new List<string[]>();

		public int Port { get; private set; }
		public string Host { get { return "127.0.0.1:" + Port; } }

		// The data file is built into the assembly from data.txt beside this file.
		public ApiServer(int port)
		{
			Port = port;
			string data;
			using (var reader = new StreamReader(typeof(ApiServer).Assembly.GetManifestResourceStream("data.txt")))
				data = reader.ReadToEnd();
			foreach (var line in data.Split('\n'))
			{
				var words = line.Replace("{self}", Host).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length > 0 && !words[0].StartsWith("#"))
					records.Add(words);
			}
			initSignIn();
			initBigDB();
			initServices();
			initDialogs();
			listener.Prefixes.Add("http://" + Host + "/");
			listener.Start();
			new Thread(listen) { IsBackground = true }.Start();
		}

		partial void initBigDB();
		partial void initServices();
		partial void initDialogs();
		partial void servePage(HttpListenerContext context, ref bool served);

		// A free port on the loopback interface, for a server started by a test or the example.
		public static int FreePort()
		{
			var socket = new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			int port = ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			return port;
		}

		public void Dispose()
		{
			listener.Close();
		}

		// The data file's lines that start with this kind, without the kind.
		IEnumerable<string[]> Records(string kind)
		{
			return records.Where(r => r[0] == kind).Select(r => r.Skip(1).ToArray());
		}

		void on<TArgs>(int method, Func<TArgs, Session, IProtobufMessage> handler) where TArgs : IProtobufMessage, new()
		{
			methods[method] = delegate (byte[] body, Session session)
			{
				var args = new TArgs();
				args.Deserialize(new ProtobufReader(body));
				return handler(args, session);
			};
		}

		// The signed-in player of a call, or NotLoggedIn.
		static Session requireSession(Session session)
		{
			if (session == null)
				throw new PlayerIOError(ErrorCode.NotLoggedIn, "This method requires a signed-in player");
			return session;
		}

		Session newSession(string gameId, string userId)
		{
			var session = new Session() { Token = Guid.NewGuid().ToString("N"), GameId = gameId, UserId = userId };
			sessions[session.Token] = session;
			return session;
		}

		void listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { serve(context); });
			}
		}

		void serve(HttpListenerContext context)
		{
			try
			{
				var path = context.Request.Url.AbsolutePath;
				bool served = false;
				if (path.StartsWith("/api/"))
				{
					var body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					answer(context.Response, call(int.Parse(path.Substring(5)), body.ToArray(), context.Request.Headers["playertoken"]));
					served = true;
				}
				else
				{
					servePage(context, ref served);
				}
				if (!served)
				{
					context.Response.StatusCode = 404;
					context.Response.Close();
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("API server stand-in: " + e);
				try { context.Response.Abort(); } catch { }
			}
		}

		byte[] call(int method, byte[] body, string token)
		{
			var answer = new MemoryStream();
			try
			{
				Func<byte[], Session, IProtobufMessage> handler;
				if (!methods.TryGetValue(method, out handler))
					throw new PlayerIOError(ErrorCode.GeneralError, "Unknown API method " + method);
				IProtobufMessage output;
				lock (sync)
				{
					Session session = null;
					if (token != null && !sessions.TryGetValue(token, out session))
						throw new PlayerIOError(ErrorCode.NotLoggedIn, "Unknown player token");
					output = handler(body, session);
				}
				answer.WriteByte(1);
				output.Serialize(new ProtobufWriter(answer), new object());
			}
			catch (PlayerIOError e)
			{
				answer.SetLength(0);
				answer.WriteByte(0);
				new PlayerIOChannel.Error() { ErrorCode = e.ErrorCode, Message = e.Message }.Serialize(new ProtobufWriter(answer), new object());
			}
			catch (ProtobufException e)
			{
				answer.SetLength(0);
				answer.WriteByte(0);
				new PlayerIOChannel.Error() { ErrorCode = ErrorCode.InvalidArgument, Message = e.Message }.Serialize(new ProtobufWriter(answer), new object());
			}
			return answer.ToArray();
		}

		static void answer(HttpListenerResponse response, byte[] body)
		{
			response.ContentType = "application/octet-stream";
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}
	}
}
