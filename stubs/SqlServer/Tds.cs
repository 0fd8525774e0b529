// Stand-in for SQL Server: TDS packets, reading request payloads and writing reply tokens.
// Only the part of TDS 7.4 that Mono's System.Data.SqlClient uses.
using System.Buffers.Binary;
using System.Text;

namespace SqlServerStandIn;

static class Tds
{
	// client message types
	public const byte SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
	// reply tokens
	public const byte ColMetaData = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
		ReturnStatus = 0x79, Error = 0xAA, LoginAck = 0xAD, EnvChange = 0xE3, TabName = 0xA4, ColInfo = 0xA5;
	// DONE status bits
	public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
	// data types
	public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DateTimeN = 0x6F, NVarChar = 0xE7, NText = 0x63;
	// Latin1_General_CI_AS
	public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	static readonly DateTime Epoch = new DateTime(1900, 1, 1);

	public static DateTime ReadDateTime(int days, uint ticks)
	{
		return Epoch.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
	}

	public static void DateTimeParts(DateTime d, out int days, out uint ticks)
	{
		days = (int)(d.Date - Epoch).TotalDays;
		// The time is capped at the last tick of the same day, so 23:59:59.999 stays on that date;
		// SQL Server rounds such a value up to midnight of the next day.
		ticks = (uint)Math.Min(Math.Round(d.TimeOfDay.Ticks / 1e7 * 300), 300 * 86400 - 1);
	}
}

// Reads and writes whole messages as TDS packets on one connection.
sealed class TdsStream
{
	readonly Stream stream;
	readonly MemoryStream output = new MemoryStream();
	byte packetId;
	public int PacketSize = 4096;

	public TdsStream(Stream stream)
	{
		this.stream = stream;
	}

	// One message (one or more packets up to the one marked last); null at end of stream.
	public byte[] ReadMessage(out byte type)
	{
		var message = new MemoryStream();
		var header = new byte[8];
		type = 0;
		while (true)
		{
			if (!ReadFully(header, 8))
				return null;
			type = header[0];
			var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
			if (!ReadFully(body, body.Length))
				return null;
			message.Write(body);
			if ((header[1] & 0x01) != 0)
				return message.ToArray();
		}
	}

	bool ReadFully(byte[] buffer, int count)
	{
		int done = 0;
		while (done < count)
		{
			int n = stream.Read(buffer, done, count - done);
			if (n <= 0)
				return false;
			done += n;
		}
		return true;
	}

	// Sends what has been written so far: full packets only, or everything as the end of the reply.
	public void Flush(bool last)
	{
		var data = output.GetBuffer();
		int length = (int)output.Length, offset = 0, max = PacketSize - 8;
		while (true)
		{
			int remaining = length - offset;
			if (!last && remaining <= max)
				break;
			int n = Math.Min(max, remaining);
			bool final = last && n == remaining;
			var header = new byte[8];
			header[0] = 0x04;
			header[1] = (byte)(final ? 0x01 : 0x00);
			BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(2), (ushort)(n + 8));
			header[6] = ++packetId;
			stream.Write(header);
			stream.Write(data, offset, n);
			offset += n;
			if (final)
				break;
		}
		var rest = data.AsSpan(offset, length - offset).ToArray();
		output.SetLength(0);
		output.Write(rest);
		if (last)
			stream.Flush();
	}

	public int Buffered => (int)output.Length;

	public void Byte(int v) => output.WriteByte((byte)v);
	public void Bytes(byte[] v) => output.Write(v);
	public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); output.Write(b); }
	public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); output.Write(b); }
	public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); output.Write(b); }
	public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); output.Write(b); }
	public void F64(double v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteDoubleLittleEndian(b, v); output.Write(b); }
	public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
	public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

	public void Done(byte token, int status, int curCmd, long count)
	{
		Byte(token);
		U16(status);
		U16(curCmd);
		I64(count);
	}

	public void Error(int number, string message, string procedure)
	{
		var server = "standin";
		procedure ??= "";
		Byte(Tds.Error);
		U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + procedure.Length * 2 + 4);
		I32(number);
		Byte(1);	// state
		Byte(16);	// class: a user error, raised as SqlException
		UsVarChar(message);
		BVarChar(server);
		BVarChar(procedure);
		I32(1);
	}

	public void EnvChange(int type, byte[] newValue, byte[] oldValue)
	{
		Byte(Tds.EnvChange);
		U16(1 + newValue.Length + oldValue.Length);
		Byte(type);
		Bytes(newValue);
		Bytes(oldValue);
	}
}

// Reads a request payload.
sealed class TdsReader
{
	readonly byte[] data;
	public int Position;

	public TdsReader(byte[] data)
	{
		this.data = data;
	}

	public bool AtEnd => Position >= data.Length;
	public byte U8() => data[Position++];
	public int U16() { int v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(Position)); Position += 2; return v; }
	public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(Position)); Position += 4; return v; }
	public uint U32() { uint v = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(Position)); Position += 4; return v; }
	public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(data.AsSpan(Position)); Position += 8; return v; }
	public byte[] Bytes(int n) { var v = data.AsSpan(Position, n).ToArray(); Position += n; return v; }
	public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

	// ALL_HEADERS at the start of a batch or RPC: its first u32 is its total length.
	public void SkipAllHeaders()
	{
		int length = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(Position));
		Position += length;
	}

	// An RPC parameter value after its TYPE_INFO; DBNull.Value for NULL.
	public object Value()
	{
		byte type = U8();
		switch (type)
		{
			case Tds.IntN:
			case Tds.BitN:
			case Tds.FltN:
			case Tds.DateTimeN:
			{
				U8();
				int length = U8();
				if (length == 0)
					return DBNull.Value;
				if (type == Tds.BitN)
					return U8() != 0;
				if (type == Tds.IntN)
					return length == 1 ? U8() : length == 2 ? (short)U16() : length == 4 ? I32() : I64();
				if (type == Tds.FltN)
					return length == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
				if (length == 4)
					return new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16());
				int days = I32();
				return Tds.ReadDateTime(days, U32());
			}
			case Tds.NVarChar:
			case 0xEF:	// NCHAR
			case 0xA7:	// VARCHAR
			case 0xAF:	// CHAR
			{
				int max = U16();
				Bytes(5);
				byte[] value;
				if (max == 0xFFFF)
					value = Plp();
				else
				{
					int length = U16();
					value = length == 0xFFFF ? null : Bytes(length);
				}
				return value == null ? DBNull.Value : Decode(type, value);
			}
			case Tds.NText:
			case 0x23:	// TEXT
			{
				U32();
				Bytes(5);
				int length = I32();
				return length == -1 ? DBNull.Value : Decode(type, Bytes(length));
			}
			default:
				// Parameter types not listed here throw in this stub, while SQL Server accepts
				// further types such as decimal, varbinary and uniqueidentifier.
				throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
		}
	}

	static string Decode(byte type, byte[] value)
	{
		return type == Tds.NVarChar || type == 0xEF || type == Tds.NText ? Encoding.Unicode.GetString(value) : Encoding.Latin1.GetString(value);
	}

	// Partially length-prefixed value: u64 total (all ones for NULL), then chunks ended by a zero length.
	byte[] Plp()
	{
		if (I64() == -1)
			return null;
		var value = new MemoryStream();
		for (int n = I32(); n != 0; n = I32())
			value.Write(Bytes(n));
		return value.ToArray();
	}
}
