using System.Text;

namespace MicroProtobuf
{
	public static class ProtobufSizeCalculator
	{
		private static int getVarintSize(ulong value)
		{
			int size = 1;
			while (value >= 0x80)
			{
				value >>= 7;
				size++;
			}
			return size;
		}

		public static int GetTagSize(int fieldNumber) { return getVarintSize((uint)(fieldNumber << 3)); }
		public static int GetBoolSize(bool value) { return 1; }
		public static int GetInt32Size(int value) { return getVarintSize((ulong)(long)value); }
		public static int GetUInt32Size(uint value) { return getVarintSize(value); }
		public static int GetInt64Size(long value) { return getVarintSize((ulong)value); }
		public static int GetFloatSize(float value) { return 4; }
		public static int GetDoubleSize(double value) { return 8; }
		public static int GetBytesSize(byte[] value) { return getVarintSize((uint)value.Length) + value.Length; }
		public static int GetStringSize(string value) { int length = Encoding.UTF8.GetByteCount(value); return getVarintSize((uint)length) + length; }

		public static int GetMessageSize(IProtobufMessage message, object sizeCacheId)
		{
			int size = message.CalculateSize(sizeCacheId);
			return getVarintSize((uint)size) + size;
		}
	}
}
