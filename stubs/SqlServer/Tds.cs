// Stand-in for Microsoft SQL Server: the TDS 7.4 wire format (packets, tokens, typed values) as far as
// Mono's System.Data.SqlClient uses it.
using System;
using System.Data.SqlTypes;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>Reads and writes whole TDS messages, split into packets of the negotiated size.</summary>
	sealed class TdsStream
	{
		public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;

		readonly Stream m_stream;
		public int PacketSize = 4096;
		public ushort Spid;
		public bool ResetConnection;

		public TdsStream(Stream stream) { m_stream = stream; }

		/// <summary>The next message as (type, payload); null at the end of the stream.</summary>
		public Tuple<byte, byte[]> ReadMessage()
		{
			MemoryStream payload = new MemoryStream();
			byte type = 0;
			ResetConnection = false;
			byte[] header = new byte[8];
			while (true)
			{
				if (!Fill(header)) return null;
				type = header[0];
				if ((header[1] & 0x08) != 0) ResetConnection = true;
				byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
				if (!Fill(body)) return null;
				payload.Write(body, 0, body.Length);
				if ((header[1] & 0x01) != 0) return Tuple.Create(type, payload.ToArray());
			}
		}

		bool Fill(byte[] buffer)
		{
			int done = 0;
			while (done < buffer.Length)
			{
				int n = m_stream.Read(buffer, done, buffer.Length - done);
				if (n <= 0) return false;
				done += n;
			}
			return true;
		}

		public void WriteMessage(byte type, byte[] payload)
		{
			int chunk = PacketSize - 8, offset = 0;
			byte packetId = 1;
			do
			{
				int n = Math.Min(chunk, payload.Length - offset);
				bool last = offset + n >= payload.Length;
				byte[] packet = new byte[n + 8];
				packet[0] = type;
				packet[1] = (byte)(last ? 1 : 0);
				packet[2] = (byte)((n + 8) >> 8);
				packet[3] = (byte)(n + 8);
				packet[4] = (byte)(Spid >> 8);
				packet[5] = (byte)Spid;
				packet[6] = packetId++;
				Buffer.BlockCopy(payload, offset, packet, 8, n);
				m_stream.Write(packet, 0, packet.Length);
				offset += n;
			} while (offset < payload.Length);
			m_stream.Flush();
		}
	}

	/// <summary>Reads the fields of a request message.</summary>
	sealed class TdsReader
	{
		readonly byte[] m_data;
		public int Pos;

		public TdsReader(byte[] data, int pos = 0) { m_data = data; Pos = pos; }

		public bool AtEnd { get { return Pos >= m_data.Length; } }
		public byte U8() { return m_data[Pos++]; }
		public ushort U16() { ushort v = BitConverter.ToUInt16(m_data, Pos); Pos += 2; return v; }
		public int I32() { int v = BitConverter.ToInt32(m_data, Pos); Pos += 4; return v; }
		public long I64() { long v = BitConverter.ToInt64(m_data, Pos); Pos += 8; return v; }
		public byte[] Bytes(int n) { byte[] b = new byte[n]; Buffer.BlockCopy(m_data, Pos, b, 0, n); Pos += n; return b; }
		public string Unicode(int chars) { string s = Encoding.Unicode.GetString(m_data, Pos, chars * 2); Pos += chars * 2; return s; }
		public string BVarChar() { return Unicode(U8()); }

		/// <summary>Skips ALL_HEADERS at the start of a batch, RPC or transaction-manager request.</summary>
		public void SkipAllHeaders() { Pos += BitConverter.ToInt32(m_data, Pos); }

		/// <summary>A typed value (TYPE_INFO followed by the value), as an RPC parameter carries it.</summary>
		public object TypedValue()
		{
			byte type = U8();
			switch (type)
			{
				case 0x26: // INTN
				case 0x68: // BITN
				case 0x6D: // FLTN
				case 0x6F: // DATETIMN
				case 0x24: // GUID
				{
					U8();
					int len = U8();
					if (len == 0) return DBNull.Value;
					byte[] b = Bytes(len);
					if (type == 0x68) return b[0] != 0;
					if (type == 0x24) return new Guid(b);
					if (type == 0x6D) return len == 4 ? (double)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
					if (type == 0x6F) return len == 4
						? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
						: new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
					switch (len) { case 1: return (int)b[0]; case 2: return (int)BitConverter.ToInt16(b, 0); case 4: return BitConverter.ToInt32(b, 0); default: return BitConverter.ToInt64(b, 0); }
				}
				case 0x6A: // DECIMALN
				case 0x6C: // NUMERICN
				{
					U8();
					byte precision = U8(), scale = U8();
					int len = U8();
					if (len == 0) return DBNull.Value;
					bool positive = U8() == 1;
					byte[] b = new byte[16];
					Buffer.BlockCopy(Bytes(len - 1), 0, b, 0, len - 1);
					int[] parts = { BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), BitConverter.ToInt32(b, 12) };
					return new SqlDecimal(precision, scale, positive, parts).Value;
				}
				case 0xE7: case 0xEF: // NVARCHAR, NCHAR
				case 0xA7: case 0xAF: // VARCHAR, CHAR
				case 0xA5: case 0xAD: // VARBINARY, BINARY
				{
					int max = U16();
					bool text = type != 0xA5 && type != 0xAD;
					if (text) Bytes(5); // collation
					byte[] b = max == 0xFFFF ? Plp() : ShortLen();
					if (b == null) return DBNull.Value;
					if (!text) return b;
					// VARCHAR, CHAR and TEXT values are decoded as Latin-1 whatever collation the
					// five skipped bytes name, whereas SQL Server decodes them by the code page of
					// the value's collation.
					return (type == 0xE7 || type == 0xEF) ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
				}
				case 0x22: case 0x23: case 0x63: // IMAGE, TEXT, NTEXT
				{
					I32();
					if (type != 0x22) Bytes(5);
					int len = I32();
					if (len == -1) return DBNull.Value;
					byte[] b = Bytes(len);
					if (type == 0x22) return b;
					return type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
				}
				default:
					// Any other type, such as money, date, time or datetime2, throws here, whereas
					// SQL Server accepts these as RPC parameters.
					throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
			}
		}

		byte[] ShortLen()
		{
			int len = U16();
			return len == 0xFFFF ? null : Bytes(len);
		}

		byte[] Plp()
		{
			if ((ulong)I64() == ulong.MaxValue) return null;
			MemoryStream m = new MemoryStream();
			for (int n = I32(); n != 0; n = I32()) m.Write(Bytes(n), 0, n);
			return m.ToArray();
		}
	}

	/// <summary>Builds the tokens of a reply message.</summary>
	sealed class TdsWriter
	{
		public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		public const ushort CmdSelect = 0xC1;
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General, case-insensitive

		readonly MemoryStream m = new MemoryStream();

		public byte[] ToArray() { return m.ToArray(); }
		public bool IsEmpty { get { return m.Length == 0; } }
		public void U8(int v) { m.WriteByte((byte)v); }
		public void U16(int v) { U8(v); U8(v >> 8); }
		public void I32(int v) { Raw(BitConverter.GetBytes(v)); }
		public void I64(long v) { Raw(BitConverter.GetBytes(v)); }
		public void Raw(byte[] b) { m.Write(b, 0, b.Length); }
		public void BVarChar(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
		public void UsVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

		/// <summary>A token with a two-byte length: body is written by the action.</summary>
		void Sized(byte token, Action<TdsWriter> body)
		{
			TdsWriter inner = new TdsWriter();
			body(inner);
			byte[] b = inner.ToArray();
			U8(token);
			U16(b.Length);
			Raw(b);
		}

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			Sized(0xE3, w => { w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
		}

		public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
		{
			Sized(0xE3, w => { w.U8(type); w.U8(newValue.Length); w.Raw(newValue); w.U8(oldValue.Length); w.Raw(oldValue); });
		}

		public void EnvChangeCollation() { EnvChangeBytes(7, Collation, new byte[0]); }

		public void LoginAck(uint tdsVersion)
		{
			Sized(0xAD, w =>
			{
				w.U8(1);
				w.U8((int)(tdsVersion >> 24)); w.U8((int)(tdsVersion >> 16)); w.U8((int)(tdsVersion >> 8)); w.U8((int)tdsVersion);
				w.BVarChar("Microsoft SQL Server");
				// The version sent is fixed here, whereas SQL Server reports its own build.
				w.U8(15); w.U8(0); w.U8(0x07); w.U8(0xD0);
			});
		}

		/// <summary>An ERROR (class 11 and above, raised as SqlException) or INFO token.</summary>
		public void Message(bool error, int number, byte severity, string text)
		{
			Sized(error ? (byte)0xAA : (byte)0xAB, w =>
			{
				w.I32(number); w.U8(1); w.U8(severity);
				// State, server name, procedure name and line number are fixed here (1,
				// SqlServerStandIn, empty, 1), whereas SQL Server sends the real ones for each
				// message.
				w.UsVarChar(text); w.BVarChar("SqlServerStandIn"); w.BVarChar(""); w.I32(1);
			});
		}

		public void Done(byte token, ushort status, ushort command, long count)
		{
			U8(token); U16(status); U16(command); I64(count);
		}

		public void ReturnStatus(int value) { U8(0x79); I32(value); }

		// Column types of a result set, chosen from the .NET type MySqlConnector reads.
		public enum Col { Int, BigInt, Bit, Decimal, Float, DateTime, NVarChar, VarBinary }

		public static Col ColumnFor(Type t)
		{
			if (t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(sbyte) || t == typeof(byte)) return Col.Int;
			if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) return Col.BigInt;
			if (t == typeof(bool)) return Col.Bit;
			if (t == typeof(decimal)) return Col.Decimal;
			if (t == typeof(double) || t == typeof(float)) return Col.Float;
			if (t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(DateOnly) || t == typeof(TimeOnly)) return Col.DateTime;
			if (t == typeof(byte[])) return Col.VarBinary;
			return Col.NVarChar;
		}

		public void ColMetadata(string[] names, Col[] cols, byte[] scales)
		{
			// Every column goes out as nullable with user type 0, decimals at precision 38,
			// strings and binaries as max-length types, and every date or time as an 8-byte
			// datetime, whereas SQL Server describes each column by its declared type, length and
			// nullability.
			U8(0x81);
			U16(names.Length);
			for (int i = 0; i < names.Length; i++)
			{
				I32(0);
				U16(0x0001); // nullable
				switch (cols[i])
				{
					case Col.Int: U8(0x26); U8(4); break;
					case Col.BigInt: U8(0x26); U8(8); break;
					case Col.Bit: U8(0x68); U8(1); break;
					case Col.Decimal: U8(0x6A); U8(17); U8(38); U8(scales[i]); break;
					case Col.Float: U8(0x6D); U8(8); break;
					case Col.DateTime: U8(0x6F); U8(8); break;
					case Col.NVarChar: U8(0xE7); U16(0xFFFF); Raw(Collation); break;
					case Col.VarBinary: U8(0xA5); U16(0xFFFF); break;
				}
				BVarChar(names[i]);
			}
		}

		public void Row(object[] values, Col[] cols, byte[] scales)
		{
			U8(0xD1);
			for (int i = 0; i < values.Length; i++) Value(values[i], cols[i], scales[i]);
		}

		void Value(object v, Col col, byte scale)
		{
			bool plp = col == Col.NVarChar || col == Col.VarBinary;
			if (col == Col.DateTime) v = AsDateTime(v);
			if (v == null || v is DBNull)
			{
				if (plp) I64(-1); else U8(0);
				return;
			}
			switch (col)
			{
				case Col.Int: U8(4); I32(Convert.ToInt32(v)); break;
				case Col.BigInt: U8(8); I64(Convert.ToInt64(v)); break;
				case Col.Bit: U8(1); U8((bool)v ? 1 : 0); break;
				case Col.Float: U8(8); Raw(BitConverter.GetBytes(Convert.ToDouble(v))); break;
				case Col.Decimal:
				{
					SqlDecimal d = SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)v), 38, scale);
					U8(17); U8(d.IsPositive ? 1 : 0);
					foreach (int part in d.Data) I32(part);
					break;
				}
				case Col.DateTime:
				{
					DateTime dt = (DateTime)v;
					U8(8);
					I32((dt.Date - new DateTime(1900, 1, 1)).Days);
					I32(Math.Min(25919999, (int)Math.Round(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3)));
					break;
				}
				default:
				{
					byte[] b = v is byte[] bytes ? bytes : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
					I64(b.Length);
					if (b.Length > 0) { I32(b.Length); Raw(b); }
					I32(0);
					break;
				}
			}
		}

		/// <summary>A date or time as SQL Server's datetime holds it, or null when out of its range (1753-9999).</summary>
		static object AsDateTime(object v)
		{
			if (v is TimeSpan ts) return new DateTime(1900, 1, 1).Add(ts);
			if (v is TimeOnly to) return new DateTime(1900, 1, 1).Add(to.ToTimeSpan());
			if (v is DateOnly d) return d.ToDateTime(TimeOnly.MinValue);
			if (v is DateTime dt && dt.Year < 1753) return null;
			return v;
		}
	}
}
