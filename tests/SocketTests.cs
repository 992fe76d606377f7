using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using QuariLor.ServerCore.SocketLibrary;
using UnityEngine;
using Xunit;

// The socket library: a game's own SocketConnection on loopback sockets,
// HttpRequest, BufferPool and SimpleBandwidthMeter.
public class SocketTests
{
	// A game's connection: keeps what arrives; bytes with a '!' make ReceivedBytes throw.
	class Conn : SocketConnection
	{
		readonly MemoryStream received = new MemoryStream();
		public int DisconnectedCalls;
		public SocketError Error;
		public string Message;

		public override void ReceivedBytes(byte[] buffer, int start, int count)
		{
			var text = Encoding.ASCII.GetString(buffer, start, count);
			lock (received)
				received.Write(buffer, start, count);
			if (text.Contains("!"))
				throw new InvalidOperationException("game code failed on " + text);
		}

		public override void Disconnected(SocketError error, string message)
		{
			Error = error;
			Message = message;
			Interlocked.Increment(ref DisconnectedCalls);
		}

		public string Text { get { lock (received) return Encoding.ASCII.GetString(received.ToArray()); } }
	}

	static void pair(out Socket mine, out Socket peer)
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		mine = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		mine.Connect(listener.LocalEndpoint);
		peer = listener.AcceptSocket();
		peer.ReceiveTimeout = 10000;
		listener.Stop();
	}

	static void waitFor(Func<bool> done)
	{
		var end = DateTime.UtcNow.AddSeconds(10);
		while (!done())
		{
			Assert.True(DateTime.UtcNow < end, "Not done within the time limit");
			Thread.Sleep(5);
		}
	}

	static string read(Socket peer, int count)
	{
		var buffer = new byte[count];
		for (int n = 0; n < count; )
		{
			int got = peer.Receive(buffer, n, count - n, SocketFlags.None);
			Assert.NotEqual(0, got);
			n += got;
		}
		return Encoding.ASCII.GetString(buffer);
	}

	static void send(Socket peer, string text)
	{
		peer.Send(Encoding.ASCII.GetBytes(text));
	}

	static byte[] ascii(string text)
	{
		return Encoding.ASCII.GetBytes(text);
	}

	[Fact]
	public void ConnectionSendsReceivesAndDisconnects()
	{
		Socket mine, peer;
		pair(out mine, out peer);
		var conn = new Conn();
		conn.Setup(mine, mine.RemoteEndPoint, null, 0, 0, false);
		conn.SendBytes(ascii("hello "));
		conn.SendBytes(ascii("<world>"), 1, 5);
		Assert.Equal("hello world", read(peer, 11));
		send(peer, "one,");
		waitFor(() => conn.Text == "one,");
		send(peer, "two");
		waitFor(() => conn.Text == "one,two");

		conn.Disconnect();
		waitFor(() => conn.DisconnectedCalls > 0);
		Assert.Equal(0, peer.Receive(new byte[8]));
		Assert.False(conn.IsConnected);
		Assert.Equal(SocketError.Shutdown, conn.Error);
		var snapshot = conn.GetBandwidthSnapshot();
		Assert.True(snapshot.SentBytesPerSecond > 0);
		Assert.Equal(11.0 / 7, snapshot.SentBytesPerSecond / snapshot.ReceivedBytesPerSecond, 6);
		conn.Disconnect();
		Thread.Sleep(100);
		Assert.Equal(1, conn.DisconnectedCalls);
	}

	[Fact]
	public void HttpRequestReadsRequestLineAndHeaders()
	{
		var bytes = ascii("GET /chat?room=1 HTTP/1.1\r\nHost: example.com\r\nX-Game-Name: Tag: two\r\n\r\n");
		var request = new HttpRequest();
		Assert.True(request.AddBytes(bytes, 0, bytes.Length));
		Assert.Equal("/chat?room=1", request.Resource);
		Assert.Equal("example.com", request.Headers["host"]);
		Assert.Equal("Tag: two", request.Headers["x-game-name"]);
		Assert.Null(request.Body);
	}

	[Fact]
	public void BufferPoolAndBandwidthMeter()
	{
		var pool = new BufferPool(16, 1, 3, "pool");
		var first = pool.CheckoutBuffer();
		Assert.Equal(16, first.Length);
		Assert.False(pool.Balanced);
		var grown = pool.CheckoutBuffer();
		Assert.Equal("pool   -> Created: 4, BuffersHome: 2,  Checkouts: 2, Checkins: 0", pool.Status);
		pool.ReturnBuffer(first);
		pool.ReturnBuffer(grown);
		Assert.True(pool.Balanced);
		Assert.Same(grown, pool.CheckoutBuffer());

		var meter = new SimpleBandwidthMeter(TimeSpan.FromMilliseconds(200));
		meter.Sent(300, 1);
		meter.Received(100, 1);
		var snapshot = meter.GetSnapshot();
		Assert.Equal(3.0, snapshot.SentBytesPerSecond / snapshot.ReceivedBytesPerSecond, 6);
		Assert.Equal(snapshot.SentBytesPerSecond + snapshot.ReceivedBytesPerSecond, snapshot.BytesPerSecond);
		meter.Sent(500, 1);
		Assert.Same(snapshot, meter.GetSnapshot());
		Thread.Sleep(250);
		var next = meter.GetSnapshot();
		Assert.InRange(next.SentBytesPerSecond, 100, 2000);
		Assert.Equal(0, next.ReceivedBytesPerSecond);
	}

	// Both paths (asynchronous, and the web player's synchronous one): initial bytes come first,
	// ReceivedBytes throwing reaches the API server's error log and the connection goes on,
	// the peer closing ends in Disconnected once.
	[Fact]
	public void ConnectionOnBothPathsReportsErrorsAndSeesThePeerClose()
	{
		var log = Harness.Server.ErrorLog;
		try
		{
			foreach (var platform in new[] { RuntimePlatform.LinuxPlayer, RuntimePlatform.OSXWebPlayer })
			{
				Application.platform = platform;
				Assert.Equal(platform != RuntimePlatform.OSXWebPlayer, SocketConnection.UseAsynchronousSockets);
				Socket mine, peer;
				pair(out mine, out peer);
				var conn = new Conn();
				conn.Setup(mine, mine.RemoteEndPoint, ascii("[first]"), 1, 5, false);
				conn.SendBytes(ascii("ping"));
				Assert.Equal("ping", read(peer, 4));
				var bad = platform == RuntimePlatform.LinuxPlayer ? "a!" : "b!";
				send(peer, bad);
				waitFor(() => log.Exists(e => e != null && e.Error == "game code failed on " + bad));
				var entry = log.Find(e => e != null && e.Error == "game code failed on " + bad);
				Assert.Equal("PlayerIOClient.SocketLibrary", entry.Source);
				Assert.Contains("ReceivedBytes", entry.Stacktrace);
				send(peer, "more");
				waitFor(() => conn.Text == "first" + bad + "more");

				peer.Close();
				waitFor(() => conn.DisconnectedCalls > 0);
				Assert.False(conn.IsConnected);
				Thread.Sleep(100);
				Assert.Equal(1, conn.DisconnectedCalls);
			}
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	// A TLS listener whose certificate (self-signed, in untrusted.pfx) the machine does not trust.
	[Fact]
	public void SecureConnectionToAnUntrustedCertificateEndsInDisconnected()
	{
		var certificate = new X509Certificate2(Path.Combine(Path.GetDirectoryName(sourceFile()), "untrusted.pfx"), "");
		try
		{
			foreach (var platform in new[] { RuntimePlatform.LinuxPlayer, RuntimePlatform.OSXWebPlayer })
			{
				Application.platform = platform;
				Socket mine, peer;
				pair(out mine, out peer);
				var server = new Thread(() =>
				{
					try { new SslStream(new NetworkStream(peer, true)).AuthenticateAsServer(certificate); }
					catch (Exception) { }
				}) { IsBackground = true };
				server.Start();
				var conn = new Conn();
				conn.Setup(mine, mine.RemoteEndPoint, null, 0, 0, true);
				waitFor(() => conn.DisconnectedCalls > 0);
				Assert.Equal(SocketError.SocketError, conn.Error);
				Assert.StartsWith("client ssl handshake failed. AuthenticationException", conn.Message);
				Assert.False(conn.IsConnected);
			}
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	static string sourceFile([CallerFilePath] string path = null)
	{
		return path;
	}

	// The same bytes in pieces of every size go through the leftover path; the old WebSocket
	// handshake (sec-websocket-key1) is done only with its 8-byte body.
	[Fact]
	public void HttpRequestInPiecesAndOldWebSocketHandshake()
	{
		var bytes = ascii("GET /demo HTTP/1.1\r\nSec-WebSocket-Key1: 4 @1  46546xW%0l 1 5\r\nSec-WebSocket-Key2: 12998 5 Y3 1  .P00\r\n\r\n^n:ds[4U");
		for (int size = 1; size <= bytes.Length; size++)
		{
			var request = new HttpRequest();
			for (int start = 0; start < bytes.Length; start += size)
			{
				int count = Math.Min(size, bytes.Length - start);
				Assert.Equal(start + count == bytes.Length, request.AddBytes(bytes, start, count));
			}
			Assert.Equal("/demo", request.Resource);
			Assert.Equal("4 @1  46546xW%0l 1 5", request.Headers["sec-websocket-key1"]);
			Assert.Equal("12998 5 Y3 1  .P00", request.Headers["sec-websocket-key2"]);
			Assert.Equal(0, request.Body.Position);
			Assert.Equal("^n:ds[4U", Encoding.ASCII.GetString(request.Body.ToArray()));
		}
	}
}
