// Stand-in for SQL Server: one client connection. Each SQL batch or RPC is run on MariaDB through
// MySqlConnector and its results are sent back as TDS tokens. T-SQL is translated only as far as
// this project's SQL needs: ISNULL -> IFNULL, no `dbo.` prefix, stored procedures -> CALL.
using System.Data.Common;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn;

sealed class Session
{
	enum Kind { Text, LongText, Int, Bit, Float, DateTime }

	static readonly Regex browseSetting = new Regex(@"\bSET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);
	static readonly Regex isNull = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
	static readonly Regex dbo = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);

	readonly TcpClient client;
	readonly string connectionString;
	TdsStream tds;
	MySqlConnection db;
	// SET NO_BROWSETABLE ON (sent for CommandBehavior.KeyInfo): results carry TABNAME and COLINFO.
	// The client sends " SET FMTONLY OFF; SET NO_BROWSETABLE ON;" + text + " SET NO_BROWSETABLE OFF;"
	// as one batch, so the whole batch runs in browse mode if the setting is on anywhere in it.
	bool browseMode, browseBatch;
	// declared parameter names of each procedure called on this connection
	readonly Dictionary<string, string[]> procedureParameters = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
	// number of primary-key columns of each table, read when browse mode is on
	Dictionary<string, int> primaryKeyLength = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

	public Session(TcpClient client, string connectionString)
	{
		this.client = client;
		this.connectionString = connectionString;
	}

	public void Run()
	{
		try
		{
			using (client)
			{
				tds = new TdsStream(client.GetStream());
				while (true)
				{
					var message = tds.ReadMessage(out byte type);
					if (message == null)
						break;
					if (type == Tds.PreLogin)
						PreLogin();
					else if (type == Tds.Login7)
						Login();
					else if (type == Tds.SqlBatch)
						Batch(message);
					else if (type == Tds.Rpc)
						Rpc(message);
					else if (type == Tds.Attention)
					{
						// statements run to the end before the next message is read: just acknowledge
						tds.Done(Tds.Done, Tds.DoneAttn, 0, 0);
						tds.Flush(true);
					}
					else
						Fail(new NotSupportedException("TDS message type 0x" + type.ToString("X2") + " is not supported by the stand-in"), false, null);
				}
			}
		}
		catch (IOException)
		{
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex);
		}
		finally
		{
			db?.Dispose();
		}
	}

	void PreLogin()
	{
		// option table (token, big-endian offset and length) ended by 0xFF, then the data:
		// VERSION, ENCRYPTION = not supported, INSTOPT, THREADID (empty), MARS = off
		byte[] reply =
		{
			0x00, 0, 26, 0, 6,
			0x01, 0, 32, 0, 1,
			0x02, 0, 33, 0, 1,
			0x03, 0, 34, 0, 0,
			0x04, 0, 34, 0, 1,
			0xFF,
			0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00,
			0x02,
			0x00,
			0x00,
		};
		tds.Bytes(reply);
		tds.Flush(true);
	}

	// Any login is accepted; the database is the one in the MariaDB connection string.
	void Login()
	{
		try
		{
			db = new MySqlConnection(connectionString);
			db.Open();
			// T-SQL string literals know no backslash escapes
			new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", db).ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			Fail(ex, false, null);
			return;
		}
		tds.EnvChange(1, BVarChar(db.Database), BVarChar("master"));
		tds.EnvChange(7, new byte[] { 5 }.Concat(Tds.Collation).ToArray(), new byte[] { 0 });
		var program = "SQL Server stand-in";
		tds.Byte(Tds.LoginAck);
		tds.U16(1 + 4 + 1 + program.Length * 2 + 4);
		tds.Byte(1);
		tds.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
		tds.BVarChar(program);
		tds.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
		tds.EnvChange(4, BVarChar(tds.PacketSize.ToString()), BVarChar(tds.PacketSize.ToString()));
		tds.Done(Tds.Done, 0, 0, 0);
		tds.Flush(true);
	}

	static byte[] BVarChar(string s)
	{
		return new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
	}

	void Batch(byte[] message)
	{
		var reader = new TdsReader(message);
		reader.SkipAllHeaders();
		var sql = Translate(Encoding.Unicode.GetString(message, reader.Position, message.Length - reader.Position));
		if (sql.Trim().Trim(';').Trim() == "")
		{
			tds.Done(Tds.Done, 0, 0, 0);
			tds.Flush(true);
			return;
		}
		Execute(new MySqlCommand(sql, db), false, null);
	}

	string Translate(string sql)
	{
		Console.WriteLine("sql: " + sql);
		browseBatch = browseMode;
		sql = browseSetting.Replace(sql, m =>
		{
			if (m.Groups[1].Value.Equals("NO_BROWSETABLE", StringComparison.OrdinalIgnoreCase))
				browseMode = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
			browseBatch |= browseMode;
			return "";
		});
		sql = isNull.Replace(sql, "IFNULL(");
		return dbo.Replace(sql, "");
	}

	// A stored procedure by name, or sp_executesql (procedure id 10) for text with parameters.
	void Rpc(byte[] message)
	{
		string procedure = null;
		MySqlCommand command;
		try
		{
			var reader = new TdsReader(message);
			reader.SkipAllHeaders();
			int nameLength = reader.U16();
			procedure = nameLength == 0xFFFF ? null : reader.Unicode(nameLength);
			int procedureId = nameLength == 0xFFFF ? reader.U16() : 0;
			reader.U16();	// option flags
			browseBatch = browseMode;
			var parameters = new List<KeyValuePair<string, object>>();
			while (!reader.AtEnd)
			{
				var name = reader.Unicode(reader.U8());
				reader.U8();	// status
				parameters.Add(new KeyValuePair<string, object>(name, reader.Value()));
			}
			if (procedure == null && procedureId == 10 || "sp_executesql".Equals(procedure, StringComparison.OrdinalIgnoreCase))
			{
				procedure = null;
				// statement, declarations, then the values under the statement's @names
				command = new MySqlCommand(Translate((string)parameters[0].Value), db);
				foreach (var p in parameters.Skip(2))
					command.Parameters.AddWithValue(p.Key, p.Value);
			}
			else if (procedure == null)
				throw new NotSupportedException("system procedure " + procedureId + " is not supported by the stand-in");
			else
				command = Call(dbo.Replace(procedure, ""), parameters);
		}
		catch (Exception ex)
		{
			Fail(ex, true, procedure);
			return;
		}
		Execute(command, true, procedure);
	}

	// CALL with the procedure's declared parameters in order: @X is bound to p_X (ignoring case),
	// a declared parameter that the call does not send gets NULL.
	MySqlCommand Call(string procedure, List<KeyValuePair<string, object>> parameters)
	{
		Console.WriteLine("call: " + procedure + "(" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + ")");
		if (!procedureParameters.TryGetValue(procedure, out var declared))
		{
			var names = new List<string>();
			var query = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
				"AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", db);
			query.Parameters.AddWithValue("@name", procedure);
			using (var reader = query.ExecuteReader())
				while (reader.Read())
					names.Add(reader.GetString(0));
			declared = procedureParameters[procedure] = names.ToArray();
		}
		var values = new object[declared.Length];
		foreach (var p in parameters)
		{
			int i = Array.FindIndex(declared, d => d.Equals("p_" + p.Key.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
			if (i < 0)
				throw new StandInException(8145, p.Key + " is not a parameter for procedure " + procedure + ".");
			values[i] ??= p.Value;
		}
		var command = new MySqlCommand("CALL `" + procedure.Replace("`", "``") + "`(" +
			string.Join(", ", declared.Select((d, i) => "@a" + i)) + ")", db);
		for (int i = 0; i < declared.Length; i++)
			command.Parameters.AddWithValue("@a" + i, values[i] ?? DBNull.Value);
		return command;
	}

	// Runs the command and sends each result set; a batch ends with DONE, a procedure call with
	// DONEINPROC per result, RETURNSTATUS and DONEPROC.
	void Execute(MySqlCommand command, bool inProc, string procedure)
	{
		byte done = inProc ? Tds.DoneInProc : Tds.Done;
		long pending = -1;	// rows of the last result set, whose DONE is not written yet
		int affected;
		try
		{
			if (browseBatch)
				ReadPrimaryKeyLengths();
			using (var reader = command.ExecuteReader())
			{
				do
				{
					if (reader.FieldCount == 0)
						continue;
					if (pending >= 0)
						tds.Done(done, Tds.DoneMore | Tds.DoneCount, 0xC1, pending);
					pending = SendResultSet(reader);
				}
				while (reader.NextResult());
				reader.Close();
				affected = reader.RecordsAffected;
			}
		}
		catch (Exception ex)
		{
			if (pending >= 0)
				tds.Done(done, Tds.DoneMore | Tds.DoneCount, 0xC1, pending);
			Fail(ex, inProc, procedure);
			return;
		}
		if (inProc)
		{
			if (pending >= 0)
				tds.Done(done, Tds.DoneMore | Tds.DoneCount, 0xC1, pending);
			if (affected >= 0)
				tds.Done(done, Tds.DoneMore | Tds.DoneCount, 0, affected);
			tds.Byte(Tds.ReturnStatus);
			tds.I32(0);
			tds.Done(Tds.DoneProc, 0, 0, 0);
		}
		else if (pending >= 0 && affected < 0)
			tds.Done(done, Tds.DoneCount, 0xC1, pending);
		else
		{
			if (pending >= 0)
				tds.Done(done, Tds.DoneMore | Tds.DoneCount, 0xC1, pending);
			tds.Done(done, affected >= 0 ? Tds.DoneCount : 0, 0, Math.Max(affected, 0));
		}
		tds.Flush(true);
	}

	void Fail(Exception ex, bool inProc, string procedure)
	{
		int number = ex is MySqlException my && my.Number != 0 ? my.Number : ex is StandInException s ? s.Number : 50000;
		Console.WriteLine("error " + number + ": " + ex.Message);
		tds.Error(number, ex.Message, procedure);
		tds.Done(inProc ? Tds.DoneProc : Tds.Done, Tds.DoneError, 0, 0);
		tds.Flush(true);
	}

	void ReadPrimaryKeyLengths()
	{
		var lengths = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		var query = new MySqlCommand("SELECT TABLE_NAME, COUNT(*) FROM information_schema.KEY_COLUMN_USAGE " +
			"WHERE TABLE_SCHEMA = DATABASE() AND CONSTRAINT_NAME = 'PRIMARY' GROUP BY TABLE_NAME", db);
		using (var reader = query.ExecuteReader())
			while (reader.Read())
				lengths[reader.GetString(0)] = reader.GetInt32(1);
		primaryKeyLength = lengths;
	}

	long SendResultSet(MySqlDataReader reader)
	{
		var schema = reader.GetColumnSchema();
		int count = reader.FieldCount;
		var kinds = new Kind[count];
		// a NOT NULL int, bit, float or datetime column goes as the fixed-length type (INT4, BIT,
		// FLT8, DATETIME): the client reads INTN etc. of a NOT NULL column without a length byte
		var fixedLength = new bool[count];
		tds.Byte(Tds.ColMetaData);
		tds.U16(count);
		for (int i = 0; i < count; i++)
		{
			var column = schema[i];
			var type = reader.GetFieldType(i);
			int size = column.ColumnSize ?? 0;
			kinds[i] = type == typeof(string) ? (size > 0 && size <= 4000 ? Kind.Text : Kind.LongText)
				: type == typeof(bool) ? Kind.Bit
				: type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(sbyte)
					|| type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort) ? Kind.Int
				: type == typeof(double) || type == typeof(float) || type == typeof(decimal) ? Kind.Float
				: type == typeof(DateTime) ? Kind.DateTime
				: Kind.LongText;
			bool nullable = column.AllowDBNull != false;
			fixedLength[i] = !nullable && kinds[i] != Kind.Text && kinds[i] != Kind.LongText;
			tds.U32(0);	// user type
			// nullable, updatable (read/write for a table column), identity
			tds.U16((nullable ? 0x01 : 0) | (string.IsNullOrEmpty(column.BaseTableName) ? 0 : 0x08) | (column.IsAutoIncrement == true ? 0x10 : 0));
			switch (kinds[i])
			{
				case Kind.Text:
				case Kind.LongText:
					tds.Byte(Tds.NVarChar);
					tds.U16(kinds[i] == Kind.Text ? size * 2 : 0xFFFF);
					tds.Bytes(Tds.Collation);
					break;
				default:
					TypeInfo(kinds[i], fixedLength[i]);
					break;
			}
			tds.BVarChar(reader.GetName(i));
		}
		if (browseBatch)
			SendBrowseInfo(schema);
		long rows = 0;
		var values = new object[count];
		while (reader.Read())
		{
			// convert the whole row first, so that a failure leaves no half-written row
			for (int i = 0; i < count; i++)
			{
				values[i] = reader.IsDBNull(i) ? null : Convert(kinds[i], reader.GetValue(i));
				if (values[i] == null && fixedLength[i])
					throw new InvalidOperationException("NULL in NOT NULL column " + reader.GetName(i));
			}
			tds.Byte(Tds.Row);
			for (int i = 0; i < count; i++)
				WriteValue(kinds[i], fixedLength[i], values[i]);
			rows++;
			if (tds.Buffered > tds.PacketSize)
				tds.Flush(false);
		}
		return rows;
	}

	static object Convert(Kind kind, object value)
	{
		switch (kind)
		{
			case Kind.Text:
			case Kind.LongText:
				return Encoding.Unicode.GetBytes(System.Convert.ToString(value, CultureInfo.InvariantCulture));
			case Kind.Int:
				return System.Convert.ToInt32(value);
			case Kind.Float:
				return System.Convert.ToDouble(value);
			default:
				return value;
		}
	}

	// fixed-length type (INT4, BIT, FLT8, DATETIME), nullable type and its length
	static readonly Dictionary<Kind, (byte Fixed, byte Nullable, int Length)> types = new Dictionary<Kind, (byte, byte, int)>
	{
		[Kind.Int] = (0x38, Tds.IntN, 4),
		[Kind.Bit] = (0x32, Tds.BitN, 1),
		[Kind.Float] = (0x3E, Tds.FltN, 8),
		[Kind.DateTime] = (0x3D, Tds.DateTimeN, 8),
	};

	void TypeInfo(Kind kind, bool fixedLength)
	{
		var type = types[kind];
		tds.Byte(fixedLength ? type.Fixed : type.Nullable);
		if (!fixedLength)
			tds.Byte(type.Length);
	}

	void WriteValue(Kind kind, bool fixedLength, object value)
	{
		switch (kind)
		{
			case Kind.Text:
				if (value == null)
					tds.U16(0xFFFF);
				else
				{
					tds.U16(((byte[])value).Length);
					tds.Bytes((byte[])value);
				}
				break;
			case Kind.LongText:
				// PLP: total length (all ones for NULL), one chunk, a zero-length end chunk
				if (value == null)
					tds.I64(-1);
				else
				{
					var bytes = (byte[])value;
					tds.I64(bytes.Length);
					if (bytes.Length > 0)
					{
						tds.I32(bytes.Length);
						tds.Bytes(bytes);
					}
					tds.I32(0);
				}
				break;
			case Kind.Int:
				LengthByte(fixedLength, value, 4);
				if (value != null)
					tds.I32((int)value);
				break;
			case Kind.Bit:
				LengthByte(fixedLength, value, 1);
				if (value != null)
					tds.Byte((bool)value ? 1 : 0);
				break;
			case Kind.Float:
				LengthByte(fixedLength, value, 8);
				if (value != null)
					tds.F64((double)value);
				break;
			case Kind.DateTime:
				LengthByte(fixedLength, value, 8);
				if (value != null)
				{
					Tds.DateTimeParts((DateTime)value, out int days, out uint ticks);
					tds.I32(days);
					tds.U32(ticks);
				}
				break;
		}
	}

	void LengthByte(bool fixedLength, object value, int length)
	{
		if (!fixedLength)
			tds.Byte(value == null ? 0 : length);
	}

	// Browse mode: TABNAME lists the base tables, COLINFO tells each column's table, base name and
	// whether it is a key column. SqlDataAdapter (AddWithKey) makes the key columns of all tables the
	// DataTable's primary key; SQL Server would add hidden key columns that the select list lacks, so
	// key columns are flagged only when the select list holds the whole primary key of every table.
	void SendBrowseInfo(IReadOnlyList<DbColumn> schema)
	{
		var tables = new List<string>();
		foreach (var column in schema)
			if (!string.IsNullOrEmpty(column.BaseTableName) && !tables.Contains(column.BaseTableName, StringComparer.OrdinalIgnoreCase))
				tables.Add(column.BaseTableName);
		tds.Byte(Tds.TabName);
		tds.U16(tables.Sum(t => 1 + 2 + t.Length * 2));
		foreach (var table in tables)
		{
			tds.Byte(1);	// one-part name
			tds.UsVarChar(table);
		}
		bool keys = tables.All(t => primaryKeyLength.TryGetValue(t, out int length) && length == schema
			.Where(c => c.IsKey == true && t.Equals(c.BaseTableName, StringComparison.OrdinalIgnoreCase))
			.Select(c => c.BaseColumnName).Distinct(StringComparer.OrdinalIgnoreCase).Count());
		tds.Byte(Tds.ColInfo);
		tds.U16(schema.Sum(c => 3 + (DifferentName(c) ? 1 + c.BaseColumnName.Length * 2 : 0)));
		for (int i = 0; i < schema.Count; i++)
		{
			var column = schema[i];
			int table = tables.FindIndex(t => t.Equals(column.BaseTableName, StringComparison.OrdinalIgnoreCase)) + 1;
			tds.Byte(i + 1);
			tds.Byte(table);
			// 0x04 expression, 0x08 key, 0x20 different name
			tds.Byte((table == 0 ? 0x04 : 0) | (keys && column.IsKey == true ? 0x08 : 0) | (DifferentName(column) ? 0x20 : 0));
			if (DifferentName(column))
				tds.BVarChar(column.BaseColumnName);
		}
	}

	static bool DifferentName(DbColumn column)
	{
		return !string.IsNullOrEmpty(column.BaseTableName) && !string.IsNullOrEmpty(column.BaseColumnName) && column.BaseColumnName != column.ColumnName;
	}
}

sealed class StandInException : Exception
{
	public readonly int Number;

	public StandInException(int number, string message) : base(message)
	{
		Number = number;
	}
}
