// Stand-in for the outside protobuf wire runtime (Onemore.Protobuf) that the IMessage classes in
// src/TALNEVEX call: varints, tags, lengths and field skipping, with only the members they use.
using System;
using System.IO;
using System.Text;

namespace Onemore.Protobuf
{
	public interface IMessage
	{
		void WriteTo(OutputStream output);
		void ReadFrom(InputStream input);
		int GetSize();
		int CalculateSize();
	}

	public static class WireFormat
	{
		public enum WireType : uint
		{
			Varint = 0,
			Fixed64 = 1,
			LengthDelimited = 2,
			StartGroup = 3,
			EndGroup = 4,
			Fixed32 = 5
		}

		public static WireType GetTagWireType(uint tag)
		{
			return (WireType)(tag & 7);
		}

		public static int GetTagFieldNumber(uint tag)
		{
			return (int)(tag >> 3);
		}
	}

	public sealed class OutputStream
	{
		private readonly Stream stream;

		public OutputStream(Stream stream)
		{
			this.stream = stream;
		}

		public void WriteTag(uint tag) { WriteVarint(tag); }
		public void WriteUInt32(uint value) { WriteVarint(value); }
		public void WriteUInt64(ulong value) { WriteVarint(value); }
		public void WriteBool(bool value) { WriteVarint(value ? 1UL : 0UL); }
		public void WriteEnum(int value) { WriteVarint((ulong)(long)value); }
		public void WriteLength(int length) { WriteVarint((uint)length); }

		public void WriteFloat(float value)
		{
			this.stream.Write(BitConverter.GetBytes(value), 0, 4);
		}

		public void WriteString(string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			WriteLength(bytes.Length);
			this.stream.Write(bytes, 0, bytes.Length);
		}

		private void WriteVarint(ulong value)
		{
			while (value >= 0x80)
			{
				this.stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			this.stream.WriteByte((byte)value);
		}

		public static int ComputeUInt64Size(ulong value)
		{
			int size = 1;
			while (value >= 0x80)
			{
				value >>= 7;
				size++;
			}
			return size;
		}

		public static int ComputeUInt32Size(uint value) { return ComputeUInt64Size(value); }
		public static int ComputeBoolSize(bool value) { return 1; }
		public static int ComputeEnumSize(int value) { return ComputeUInt64Size((ulong)(long)value); }
		public static int ComputeFloatSize(float value) { return 4; }
		public static int ComputeLengthSize(int length) { return ComputeUInt64Size((uint)length); }

		public static int ComputeStringSize(string value)
		{
			int length = Encoding.UTF8.GetByteCount(value);
			return ComputeLengthSize(length) + length;
		}
	}

	public sealed class InputStream
	{
		private readonly Stream stream;

		public InputStream(Stream stream)
		{
			this.stream = stream;
		}

		public long Position
		{
			get { return this.stream.Position; }
		}

		// 0 at the end of the stream, which no field's tag can be.
		public uint ReadTag()
		{
			if (this.stream.Position >= this.stream.Length)
			{
				return 0;
			}
			return (uint)ReadVarint();
		}

		public uint ReadUInt32() { return (uint)ReadVarint(); }
		public ulong ReadUInt64() { return ReadVarint(); }
		public bool ReadBool() { return ReadVarint() != 0; }
		public int ReadEnum() { return (int)ReadVarint(); }
		public int ReadLength() { return (int)ReadVarint(); }

		public float ReadFloat()
		{
			return BitConverter.ToSingle(ReadBytes(4), 0);
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBytes(ReadLength()));
		}

		public void SkipField(WireFormat.WireType type)
		{
			switch (type)
			{
				case WireFormat.WireType.Varint:
					ReadVarint();
					break;
				case WireFormat.WireType.Fixed64:
					ReadBytes(8);
					break;
				case WireFormat.WireType.LengthDelimited:
					ReadBytes(ReadLength());
					break;
				case WireFormat.WireType.Fixed32:
					ReadBytes(4);
					break;
				default:
					throw new InvalidDataException("Unsupported wire type " + type);
			}
		}

		private ulong ReadVarint()
		{
			ulong result = 0;
			for (int shift = 0; shift < 64; shift += 7)
			{
				int b = this.stream.ReadByte();
				if (b < 0)
				{
					throw new EndOfStreamException();
				}
				result |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
				{
					return result;
				}
			}
			throw new InvalidDataException("Malformed varint");
		}

		private byte[] ReadBytes(int count)
		{
			byte[] bytes = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = this.stream.Read(bytes, read, count - read);
				if (n <= 0)
				{
					throw new EndOfStreamException();
				}
				read += n;
			}
			return bytes;
		}
	}
}
