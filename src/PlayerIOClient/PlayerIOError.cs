using System;

namespace PlayerIOClient
{
	public class PlayerIOError : Exception
	{
		public ErrorCode ErrorCode { get; private set; }

		public PlayerIOError(ErrorCode errorCode, string message) : base(message)
		{
			this.ErrorCode = errorCode;
		}

		public override string ToString()
		{
			return "PlayerIOError[" + ErrorCode + "]: " + Message;
		}
	}
}
