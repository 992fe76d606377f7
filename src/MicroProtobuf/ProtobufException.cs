using System;

namespace MicroProtobuf
{
	public class ProtobufException : Exception
	{
		public ProtobufException(string message) : base(message)
		{
		}

		public class InvalidProtobufStream : ProtobufException
		{
			public InvalidProtobufStream(int fieldNumber, string fieldName) : base("Invalid wire type for field " + fieldNumber + " (" + fieldName + ")")
			{
			}
		}
	}
}
