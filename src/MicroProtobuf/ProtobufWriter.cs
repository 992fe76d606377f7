using System;
using System.IO;
using System.Text;

namespace MicroProtobuf
{
	public class ProtobufWriter
	{
		private Stream stream;

		public ProtobufWriter(Stream stream)
		{
			this.stream = stream;
		}

		public static byte[] Serialize(IProtobufMessage message)
		{
			var stream = new MemoryStream();
			message.Serialize(new ProtobufWriter(stream), new object());
			return stream.ToArray();
		}

		private void writeVarint(ulong value)
		{
			while (value >= 0x80)
			{
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}

		private void writeFixed(byte[] bytes)
		{
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			stream.Write(bytes, 0, bytes.Length);
		}

		public void WriteTag(int fieldNumber, WireType wireType) { writeVarint((uint)(fieldNumber << 3 | (int)wireType)); }
		public void WriteBool(bool value) { writeVarint(value ? 1UL : 0UL); }
		public void WriteInt32(int value) { writeVarint((ulong)(long)value); }
		public void WriteUInt32(uint value) { writeVarint(value); }
		public void WriteInt64(long value) { writeVarint((ulong)value); }
		public void WriteFloat(float value) { writeFixed(BitConverter.GetBytes(value)); }
		public void WriteDouble(double value) { writeFixed(BitConverter.GetBytes(value)); }

		public void WriteBytes(byte[] value)
		{
			writeVarint((uint)value.Length);
			stream.Write(value, 0, value.Length);
		}

		public void WriteString(string value)
		{
			WriteBytes(Encoding.UTF8.GetBytes(value));
		}

		public void WriteMessage(IProtobufMessage message, object sizeCacheId)
		{
			writeVarint((uint)message.CalculateSize(sizeCacheId));
			message.Serialize(this, sizeCacheId);
		}
	}
}
