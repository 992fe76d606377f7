namespace PlayerIOClient
{
	public class Message
	{
		public class SerializedMessage
		{
			public byte[] Array;
			public int Start;
			public int Count;

			public SerializedMessage(byte[] array) : this(array, 0, array.Length)
			{
			}

			public SerializedMessage(byte[] array, int start, int count)
			{
				this.Array = array;
				this.Start = start;
				this.Count = count;
			}
		}
	}
}
