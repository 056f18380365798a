using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>The BER encoding SNMP messages use: tag, length, contents.</summary>
	internal static class Ber
	{
		public const byte Integer = 0x02, BitString = 0x03, OctetString = 0x04, Null = 0x05, Oid = 0x06, Sequence = 0x30;

		public static byte[] Tlv(byte tag, byte[] contents)
		{
			MemoryStream stream = new MemoryStream();
			stream.WriteByte(tag);
			int length = contents.Length;
			if (length < 0x80)
			{
				stream.WriteByte((byte)length);
			}
			else
			{
				List<byte> lengthBytes = new List<byte>();
				for (; length > 0; length >>= 8)
				{
					lengthBytes.Insert(0, (byte)length);
				}
				stream.WriteByte((byte)(0x80 | lengthBytes.Count));
				stream.Write(lengthBytes.ToArray(), 0, lengthBytes.Count);
			}
			stream.Write(contents, 0, contents.Length);
			return stream.ToArray();
		}

		public static byte[] Concat(params byte[][] parts)
		{
			MemoryStream stream = new MemoryStream();
			foreach (byte[] part in parts)
			{
				stream.Write(part, 0, part.Length);
			}
			return stream.ToArray();
		}

		/// <summary>Two's complement, shortest form.</summary>
		public static byte[] EncodeInteger(long value)
		{
			List<byte> bytes = new List<byte>();
			do
			{
				bytes.Insert(0, (byte)value);
				value >>= 8;
			}
			while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
			return bytes.ToArray();
		}

		/// <summary>Unsigned application types (Counter32, Gauge32, TimeTicks, Counter64) read the same way but never negative.</summary>
		public static long DecodeInteger(byte[] data, int offset, int length, bool unsigned)
		{
			long value = (!unsigned && length > 0 && (data[offset] & 0x80) != 0) ? -1 : 0;
			for (int i = 0; i < length; i++)
			{
				value = (value << 8) | data[offset + i];
			}
			return value;
		}

		public static byte[] EncodeOid(string oid)
		{
			string[] parts = oid.Trim().TrimStart('.').Split('.');
			if (parts.Length < 2)
			{
				throw new ArgumentException("OID needs at least two parts: " + oid);
			}
			MemoryStream stream = new MemoryStream();
			WriteSubIdentifier(stream, ulong.Parse(parts[0]) * 40 + ulong.Parse(parts[1]));
			for (int i = 2; i < parts.Length; i++)
			{
				WriteSubIdentifier(stream, ulong.Parse(parts[i]));
			}
			return stream.ToArray();
		}

		private static void WriteSubIdentifier(Stream stream, ulong value)
		{
			List<byte> bytes = new List<byte> { (byte)(value & 0x7F) };
			for (value >>= 7; value > 0; value >>= 7)
			{
				bytes.Insert(0, (byte)(0x80 | (value & 0x7F)));
			}
			stream.Write(bytes.ToArray(), 0, bytes.Count);
		}

		public static string DecodeOid(byte[] data, int offset, int length)
		{
			StringBuilder text = new StringBuilder();
			ulong value = 0;
			bool first = true;
			for (int i = offset; i < offset + length; i++)
			{
				value = (value << 7) | (ulong)(data[i] & 0x7F);
				if ((data[i] & 0x80) != 0)
				{
					continue;
				}
				if (first)
				{
					ulong head = value < 80 ? value / 40 : 2;
					text.Append(head).Append('.').Append(value - head * 40);
					first = false;
				}
				else
				{
					text.Append('.').Append(value);
				}
				value = 0;
			}
			return text.ToString();
		}

		/// <summary>Reads the tag and length at pos; pos moves to the contents.</summary>
		public static byte ReadHeader(byte[] data, ref int pos, out int length)
		{
			if (pos + 2 > data.Length)
			{
				throw new InvalidDataException("BER data ends early");
			}
			byte tag = data[pos++];
			int first = data[pos++];
			if ((first & 0x80) == 0)
			{
				length = first;
			}
			else
			{
				int count = first & 0x7F;
				if (count == 0 || count > 4 || pos + count > data.Length)
				{
					throw new InvalidDataException("BER length not supported");
				}
				length = 0;
				for (int i = 0; i < count; i++)
				{
					length = (length << 8) | data[pos++];
				}
			}
			if (length < 0 || pos + length > data.Length)
			{
				throw new InvalidDataException("BER length beyond the data");
			}
			return tag;
		}

		/// <summary>Reads one element of the expected tag and returns its contents' offset; pos moves past it.</summary>
		public static int Expect(byte[] data, ref int pos, byte expected, out int length)
		{
			byte tag = ReadHeader(data, ref pos, out length);
			if (tag != expected)
			{
				throw new InvalidDataException(string.Format("BER tag 0x{0:X2} where 0x{1:X2} was expected", tag, expected));
			}
			int start = pos;
			pos += length;
			return start;
		}
	}
}
