using System;
using System.Text;

namespace MicroProtobuf
{
	public class ProtobufReader
	{
		private byte[] buffer;
		private int position;
		private int end;

		public ProtobufReader(byte[] buffer) : this(buffer, 0, buffer.Length)
		{
		}

		public ProtobufReader(byte[] buffer, int start, int count)
		{
			this.buffer = buffer;
			this.position = start;
			this.end = start + count;
		}

		public bool ReadHeader(out int fieldNumber, out WireType wireType)
		{
			if (position >= end)
			{
				fieldNumber = 0;
				wireType = WireType.Varint;
				return false;
			}
			uint tag = ReadUInt32();
			fieldNumber = (int)(tag >> 3);
			wireType = (WireType)(tag & 7);
			return true;
		}

		private byte readByte()
		{
			if (position >= end)
				throw new ProtobufException("Unexpected end of protobuf stream");
			return buffer[position++];
		}

		private ulong readVarint()
		{
			ulong result = 0;
			for (int shift = 0; shift < 64; shift += 7)
			{
				byte b = readByte();
				result |= (ulong)(b & 0x7f) << shift;
				if ((b & 0x80) == 0)
					return result;
			}
			throw new ProtobufException("Malformed varint");
		}

		private byte[] readFixed(int count)
		{
			if (end - position < count)
				throw new ProtobufException("Unexpected end of protobuf stream");
			var bytes = new byte[count];
			Buffer.BlockCopy(buffer, position, bytes, 0, count);
			position += count;
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			return bytes;
		}

		public bool ReadBool() { return readVarint() != 0; }
		public int ReadInt32() { return (int)readVarint(); }
		public uint ReadUInt32() { return (uint)readVarint(); }
		public long ReadInt64() { return (long)readVarint(); }
		public float ReadFloat() { return BitConverter.ToSingle(readFixed(4), 0); }
		public double ReadDouble() { return BitConverter.ToDouble(readFixed(8), 0); }

		public byte[] ReadBytes()
		{
			int length = ReadInt32();
			if (length < 0 || end - position < length)
				throw new ProtobufException("Unexpected end of protobuf stream");
			var bytes = new byte[length];
			Buffer.BlockCopy(buffer, position, bytes, 0, length);
			position += length;
			return bytes;
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBytes());
		}

		public T ReadMessage<T>(T message) where T : IProtobufMessage
		{
			var bytes = ReadBytes();
			message.Deserialize(new ProtobufReader(bytes));
			return message;
		}

		public void Skip(int fieldNumber, WireType wireType)
		{
			switch (wireType)
			{
				case WireType.Varint: readVarint(); break;
				case WireType.Fixed64: readFixed(8); break;
				case WireType.LengthDelimited: ReadBytes(); break;
				case WireType.Fixed32: readFixed(4); break;
				default: throw new ProtobufException("Unknown wire type " + (int)wireType + " for field " + fieldNumber);
			}
		}
	}
}
