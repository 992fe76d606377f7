using System;
using System.Collections.Generic;
using System.Threading;

namespace PlayerIOClient.Internal
{
	// Runs the library's callbacks on the frame loop's thread: __PlayerIO_UnityInterop.Update
	// calls UpdateRequests (finished API requests) and UpdateMessagePump (posted messages).
	internal static class UnityMessagePump
	{
		class PendingRequest
		{
			public volatile bool Done;
			public byte[] Output;
			public PlayerIOError Error;
			public Callback<byte[]> SuccessCallback;
			public Callback<PlayerIOError> ErrorCallback;
		}

		static List<PendingRequest> requests = new List<PendingRequest>();
		static Queue<Callback> messages = new Queue<Callback>();

		internal static void AddRequest(Func<byte[]> request, Callback<byte[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			__PlayerIO_UnityInterop.Get();
			var pending = new PendingRequest() { SuccessCallback = successCallback, ErrorCallback = errorCallback };
			lock (requests)
				requests.Add(pending);
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					pending.Output = request();
				}
				catch (PlayerIOError e)
				{
					pending.Error = e;
				}
				catch (Exception e)
				{
					pending.Error = new PlayerIOError(ErrorCode.GeneralError, e.Message);
				}
				pending.Done = true;
			});
		}

		internal static void Post(Callback message)
		{
			lock (messages)
				messages.Enqueue(message);
		}

		public static void UpdateRequests()
		{
			while (true)
			{
				PendingRequest done;
				lock (requests)
				{
					done = requests.Find(r => r.Done);
					if (done == null)
						return;
					requests.Remove(done);
				}
				if (done.Error != null)
					done.ErrorCallback(done.Error);
				else
					done.SuccessCallback(done.Output);
			}
		}

		public static void UpdateMessagePump()
		{
			while (true)
			{
				Callback message;
				lock (messages)
				{
					if (messages.Count == 0)
						return;
					message = messages.Dequeue();
				}
				message();
			}
		}
	}
}
