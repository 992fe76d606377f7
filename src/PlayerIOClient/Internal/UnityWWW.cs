using System.IO;
using System.Net;
using MicroProtobuf;

namespace PlayerIOClient.Internal
{
	// The channel PlayerIO.GetChannel makes: posts each call to ApiUrl/method with the token,
	// the arguments as the body; the answer is 1 and the output, or 0 and an Error message.
	internal class UnityWWW : PlayerIOChannel
	{
		public UnityWWW(string apiUrl)
		{
			this.ApiUrl = apiUrl;
		}

		internal override byte[] Request(int method, byte[] args)
		{
			byte[] answer = post(ApiUrl + "/" + method, Token, args);
			if (answer.Length == 0)
				throw new PlayerIOError(ErrorCode.InternalError, "Empty answer from the API server");
			if (answer[0] == 1)
			{
				var output = new byte[answer.Length - 1];
				System.Buffer.BlockCopy(answer, 1, output, 0, output.Length);
				return output;
			}
			var error = new Error();
			try
			{
				error.Deserialize(new ProtobufReader(answer, 1, answer.Length - 1));
			}
			catch (ProtobufException e)
			{
				throw new PlayerIOError(ErrorCode.InternalError, "Invalid error from the API server: " + e.Message);
			}
			throw new PlayerIOError(error.ErrorCode, error.Message);
		}

		internal override void Request(int method, byte[] args, Callback<byte[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			UnityMessagePump.AddRequest(() => Request(method, args), successCallback, errorCallback);
		}

		static byte[] post(string url, string token, byte[] body)
		{
			try
			{
				var request = (HttpWebRequest)WebRequest.Create(url);
				request.Method = "POST";
				request.ContentType = "application/octet-stream";
				if (token != null)
					request.Headers["playertoken"] = token;
				using (var stream = request.GetRequestStream())
					stream.Write(body, 0, body.Length);
				using (var response = request.GetResponse())
				using (var stream = response.GetResponseStream())
				{
					var answer = new MemoryStream();
					stream.CopyTo(answer);
					return answer.ToArray();
				}
			}
			catch (WebException e)
			{
				if (e.Response != null)
					e.Response.Close();
				throw new PlayerIOError(ErrorCode.NetworkIssue, "Unable to reach the API server at " + url + ": " + e.Message);
			}
		}
	}
}
