namespace MicroProtobuf
{
	public enum WireType
	{
		Varint = 0,
		Fixed64 = 1,
		LengthDelimited = 2,
		String = 2,
		Fixed32 = 5,
	}
}
