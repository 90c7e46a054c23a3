// Stand-in for Microsoft SQL Server. The suite reaches its database through System.Data.SqlClient; this
// program answers it on 127.0.0.1 in SQL Server's wire protocol (TDS 7.4: prelogin without encryption,
// login, SQL batches, RPC, transaction-manager requests) and hands every statement to MariaDB through
// MySqlConnector, after Dialect has translated the SQL Server forms the suite sends.
// Usage: SqlServerStandIn [port (14330)] [MariaDB host:port (127.0.0.1:3307)]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
	static class Program
	{
		static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
			string[] backend = (args.Length > 1 ? args[1] : "127.0.0.1:3307").Split(':');
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port + ", MariaDB at " + backend[0] + ":" + backend[1]);
			int spid = 50;
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Session session = new Session(client, backend[0], int.Parse(backend[1]), (ushort)Interlocked.Increment(ref spid));
				new Thread(session.Run) { IsBackground = true }.Start();
			}
		}
	}

	/// <summary>One client connection, with its own MariaDB connection (so LAST_INSERT_ID and transactions are its own).</summary>
	sealed class Session
	{
		readonly TcpClient m_client;
		readonly string m_host;
		readonly int m_port;
		readonly ushort m_spid;
		TdsStream m_tds;
		MySqlConnection m_db;
		MySqlTransaction m_tx;
		long m_txId;
		string m_user, m_password, m_loginDb;

		public Session(TcpClient client, string host, int port, ushort spid)
		{
			m_client = client; m_host = host; m_port = port; m_spid = spid;
		}

		public void Run()
		{
			try
			{
				m_tds = new TdsStream(m_client.GetStream()) { Spid = m_spid };
				Tuple<byte, byte[]> msg = m_tds.ReadMessage();
				if (msg == null || msg.Item1 != TdsStream.PreLogin) return;
				m_tds.WriteMessage(TdsStream.Reply, PreLoginReply());
				msg = m_tds.ReadMessage();
				if (msg == null || msg.Item1 != TdsStream.Login7 || !Login(msg.Item2)) return;
				while ((msg = m_tds.ReadMessage()) != null)
				{
					if (m_tds.ResetConnection) Reset();
					TdsWriter w = new TdsWriter();
					switch (msg.Item1)
					{
						case TdsStream.SqlBatch: Batch(msg.Item2, w); break;
						case TdsStream.Rpc: Rpc(msg.Item2, w); break;
						case TdsStream.TransactionManager: Transaction(msg.Item2, w); break;
						// An attention is only answered and nothing is cancelled, because each
						// request runs to its end before the next message is read; SQL Server
						// stops the running request.
						case TdsStream.Attention: w.Done(0xFD, TdsWriter.DoneAttention, 0, 0); break;
						default:
							w.Message(true, 50000, 16, "request type " + msg.Item1 + " is not supported by the stand-in");
							w.Done(0xFD, TdsWriter.DoneError, 0, 0);
							break;
					}
					m_tds.WriteMessage(TdsStream.Reply, w.ToArray());
				}
			}
			catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
			{
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("session " + m_spid + ": " + ex);
			}
			finally
			{
				m_db?.Dispose();
				m_client.Dispose();
			}
		}

		static byte[] PreLoginReply()
		{
			// Options VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS (off); 4 x 5 bytes + terminator, then data.
			TdsWriter w = new TdsWriter();
			// Because encryption is answered as not supported, clients that require encryption
			// can't connect, unlike SQL Server, which can encrypt the login and the session.
			byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
			byte[] ids = { 0, 1, 2, 4 };
			int offset = ids.Length * 5 + 1;
			for (int i = 0; i < ids.Length; i++)
			{
				w.U8(ids[i]); w.U8(offset >> 8); w.U8(offset); w.U8(0); w.U8(data[i].Length);
				offset += data[i].Length;
			}
			w.U8(0xFF);
			foreach (byte[] d in data) w.Raw(d);
			return w.ToArray();
		}

		bool Login(byte[] login)
		{
			TdsReader r = new TdsReader(login, 4);
			uint tdsVersion = (uint)r.I32();
			int packetSize = r.I32();
			Func<int, string> field = at =>
			{
				TdsReader f = new TdsReader(login, at);
				int offset = f.U16(), chars = f.U16();
				return new TdsReader(login, offset).Unicode(chars);
			};
			m_user = field(40);
			char[] pwd = field(44).ToCharArray();
			byte[] raw = Encoding.Unicode.GetBytes(pwd);
			for (int i = 0; i < raw.Length; i++)
			{
				int b = raw[i] ^ 0xA5;
				raw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
			}
			m_password = Encoding.Unicode.GetString(raw);
			m_loginDb = field(68);
			if (m_loginDb.Length == 0) m_loginDb = "master";

			TdsWriter w = new TdsWriter();
			try
			{
				m_db = new MySqlConnection(Backend(m_loginDb));
				m_db.Open();
			}
			catch (MySqlException ex)
			{
				if (ex.ErrorCode == MySqlErrorCode.UnknownDatabase)
					w.Message(true, 4060, 11, "Cannot open database \"" + m_loginDb + "\" requested by the login. The login failed.");
				else
					w.Message(true, 18456, 14, "Login failed for user '" + m_user + "'.");
				w.Done(0xFD, TdsWriter.DoneError, 0, 0);
				m_tds.WriteMessage(TdsStream.Reply, w.ToArray());
				return false;
			}
			packetSize = Math.Max(512, Math.Min(32767, packetSize == 0 ? 4096 : packetSize));
			w.EnvChange(1, m_loginDb, "master");
			w.EnvChangeCollation();
			w.EnvChange(2, "us_english", "");
			w.LoginAck(tdsVersion);
			w.EnvChange(4, packetSize.ToString(), m_tds.PacketSize.ToString());
			w.Done(0xFD, 0, 0, 0);
			m_tds.WriteMessage(TdsStream.Reply, w.ToArray());
			m_tds.PacketSize = packetSize;
			return true;
		}

		string Backend(string database)
		{
			// NoBackslashEscapes: MariaDB runs with NO_BACKSLASH_ESCAPES, so inlined values must not be backslash-escaped.
			return new MySqlConnectionStringBuilder
			{
				Server = m_host, Port = (uint)m_port, UserID = m_user, Password = m_password, Database = database,
				AllowUserVariables = true, Pooling = false, ConvertZeroDateTime = true, DefaultCommandTimeout = 0,
				NoBackslashEscapes = true
			}.ConnectionString;
		}

		/// <summary>A pooled connection handed out again starts as a new one: no transaction, the login database.</summary>
		void Reset()
		{
			// A reset here only rolls back and returns to the login database, while SQL Server's
			// connection reset also clears session options and temporary objects.
			if (m_tx != null) { m_tx.Rollback(); m_tx = null; }
			if (!string.Equals(m_db.Database, m_loginDb, StringComparison.OrdinalIgnoreCase)) m_db.ChangeDatabase(m_loginDb);
		}

		void Batch(byte[] payload, TdsWriter w)
		{
			TdsReader r = new TdsReader(payload);
			r.SkipAllHeaders();
			bool ok = Execute(r.Unicode((payload.Length - r.Pos) / 2), new List<MySqlParameter>(), w, 0xFD);
			w.Done(0xFD, ok ? (ushort)0 : TdsWriter.DoneError, 0, 0);
		}

		void Rpc(byte[] payload, TdsWriter w)
		{
			TdsReader r = new TdsReader(payload);
			r.SkipAllHeaders();
			int nameLength = r.U16();
			string proc = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "") : r.Unicode(nameLength);
			r.U16(); // option flags
			List<Tuple<string, object>> args = new List<Tuple<string, object>>();
			bool ok = true;
			try
			{
				while (!r.AtEnd)
				{
					string name = r.BVarChar();
					r.U8(); // status flags (output parameters are not used by the suite)
					args.Add(Tuple.Create(name, r.TypedValue()));
				}
			}
			catch (Exception ex)
			{
				ok = Fail(w, ex);
			}
			proc = proc.Replace("[", "").Replace("]", "");
			if (ok && proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				List<MySqlParameter> ps = new List<MySqlParameter>();
				for (int i = 2; i < args.Count; i++) ps.Add(new MySqlParameter(args[i].Item1, args[i].Item2));
				ok = Execute((string)args[0].Item2, ps, w, 0xFF);
			}
			else if (ok)
			{
				ok = Execute(CallText(proc, args, out List<MySqlParameter> ps), ps, w, 0xFF);
				// The return status is always 0 here, while SQL Server sends the value the
				// procedure returned.
				if (ok) w.ReturnStatus(0);
			}
			w.Done(0xFE, ok ? (ushort)0 : TdsWriter.DoneError, 0, 0);
		}

		/// <summary>EXEC of a stored procedure by name as "CALL name(...)", its parameters in the procedure's own order.</summary>
		string CallText(string proc, List<Tuple<string, object>> args, out List<MySqlParameter> ps)
		{
			proc = System.Text.RegularExpressions.Regex.Replace(proc, @"^(\w*\.)?(dbo)?\.", "");
			ps = new List<MySqlParameter>();
			if (proc.Equals("sp_who", StringComparison.OrdinalIgnoreCase)) return "exec sp_who";
			List<string> names = new List<string>();
			using (MySqlCommand cmd = new MySqlCommand(
				"SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
				"AND SPECIFIC_NAME = @proc AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", m_db, m_tx))
			{
				cmd.Parameters.AddWithValue("@proc", proc);
				using (MySqlDataReader rd = cmd.ExecuteReader())
					while (rd.Read()) names.Add(rd.GetString(0));
			}
			List<string> call = new List<string>();
			foreach (string name in names)
			{
				Tuple<string, object> arg = args.Find(a => a.Item1.TrimStart('@').Equals(name, StringComparison.OrdinalIgnoreCase));
				ps.Add(new MySqlParameter("@" + name, arg == null ? DBNull.Value : arg.Item2));
				call.Add("@" + name);
			}
			return "CALL `" + proc.Replace("`", "``") + "`(" + string.Join(", ", call) + ")";
		}

		void Transaction(byte[] payload, TdsWriter w)
		{
			TdsReader r = new TdsReader(payload);
			r.SkipAllHeaders();
			int request = r.U16();
			try
			{
				if (request == 5) // begin
				{
					m_tx = m_db.BeginTransaction();
					w.EnvChangeBytes(8, BitConverter.GetBytes(++m_txId), new byte[0]);
				}
				else if (request == 7 || request == 8) // commit, rollback
				{
					if (m_tx == null) throw new InvalidOperationException("The " + (request == 7 ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
					if (request == 7) m_tx.Commit(); else m_tx.Rollback();
					m_tx = null;
					w.EnvChangeBytes(request == 7 ? (byte)9 : (byte)10, new byte[0], BitConverter.GetBytes(m_txId));
				}
				else throw new NotSupportedException("transaction request " + request + " is not supported by the stand-in");
				w.Done(0xFD, 0, 0, 0);
			}
			catch (Exception ex)
			{
				Fail(w, ex);
				w.Done(0xFD, TdsWriter.DoneError, 0, 0);
			}
		}

		static bool Fail(TdsWriter w, Exception ex)
		{
			MySqlException my = ex as MySqlException;
			// The number sent is MariaDB's own error number (or 50000) at severity 16, not the
			// number and severity SQL Server would give for the same error.
			w.Message(true, my != null ? my.Number : 50000, 16, ex.Message);
			return false;
		}

		/// <summary>Runs the statements of a batch in turn, up to the first error; false after an error.</summary>
		bool Execute(string sql, List<MySqlParameter> ps, TdsWriter w, byte done)
		{
			try
			{
				foreach (Statement st in Dialect.Translate(sql))
				{
					switch (st.Kind)
					{
						case StatementKind.NoOp: break;
						case StatementKind.Use:
							string old = m_db.Database;
							m_db.ChangeDatabase(st.Text);
							w.EnvChange(1, st.Text, old ?? "");
							break;
						case StatementKind.Backup: Backup(st.Text, HostPath(st.File)); break;
						case StatementKind.Restore: Restore(st.Text, HostPath(st.File)); break;
						default: Run(st.Text, ps, w, done); continue;
					}
					w.Done(done, TdsWriter.DoneMore, 0, 0);
				}
				return true;
			}
			catch (Exception ex)
			{
				return Fail(w, ex);
			}
		}

		void Run(string text, List<MySqlParameter> ps, TdsWriter w, byte done)
		{
			using (MySqlCommand cmd = new MySqlCommand(text, m_db, m_tx))
			{
				foreach (MySqlParameter p in ps) cmd.Parameters.Add(new MySqlParameter(p.ParameterName, p.Value));
				using (MySqlDataReader rd = cmd.ExecuteReader())
				{
					bool rows = false;
					do
					{
						if (rd.FieldCount == 0) continue;
						rows = true;
						int n = rd.FieldCount;
						string[] names = new string[n];
						TdsWriter.Col[] cols = new TdsWriter.Col[n];
						byte[] scales = new byte[n];
						var schema = rd.GetColumnSchema();
						for (int i = 0; i < n; i++)
						{
							names[i] = rd.GetName(i);
							cols[i] = TdsWriter.ColumnFor(rd.GetFieldType(i));
							// COUNT(*), LAST_INSERT_ID() and CAST(.. AS SIGNED) give BIGINT here, int in SQL Server.
							if (cols[i] == TdsWriter.Col.BigInt && string.IsNullOrEmpty(schema[i].BaseTableName)) cols[i] = TdsWriter.Col.Int;
							scales[i] = (byte)Math.Min(18, schema[i].NumericScale ?? 4);
						}
						w.ColMetadata(names, cols, scales);
						long count = 0;
						object[] values = new object[n];
						while (rd.Read())
						{
							rd.GetValues(values);
							w.Row(values, cols, scales);
							count++;
						}
						w.Done(done, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, count);
					} while (rd.NextResult());
					if (!rows || rd.RecordsAffected > 0)
						w.Done(done, rd.RecordsAffected >= 0 ? (ushort)(TdsWriter.DoneMore | TdsWriter.DoneCount) : TdsWriter.DoneMore, 0, Math.Max(0, rd.RecordsAffected));
				}
			}
		}

		/// <summary>A Windows path as Mono's IOMAP reads it: without its drive letter, with '/' for '\'.</summary>
		static string HostPath(string path)
		{
			path = path.Replace('\\', '/');
			return path.Length > 1 && path[1] == ':' ? path.Substring(2) : path;
		}

		/// <summary>BACKUP DATABASE: the database written to the file as a dump (mariadb-dump).</summary>
		void Backup(string database, string file)
		{
			// The file written is a MariaDB text dump, not SQL Server's backup format, so SQL
			// Server can't restore it and this Restore can't read a real SQL Server backup.
			string dir = Path.GetDirectoryName(file);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			Tool("mariadb-dump", "--routines --single-transaction --result-file=" + Quote(file) + " " + Quote(database), null);
		}

		/// <summary>RESTORE DATABASE: the database made anew and the dump file loaded into it (mariadb).</summary>
		void Restore(string database, string file)
		{
			if (!File.Exists(file))
				throw new IOException("Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
			string name = "`" + database.Replace("`", "``") + "`";
			using (MySqlCommand cmd = new MySqlCommand("SET SESSION lock_wait_timeout = 10; DROP DATABASE IF EXISTS " + name + "; CREATE DATABASE " + name, m_db, m_tx))
				cmd.ExecuteNonQuery();
			Tool("mariadb", Quote(database), file);
		}

		void Tool(string program, string args, string input)
		{
			ProcessStartInfo psi = new ProcessStartInfo(program,
				"--no-defaults --host=" + m_host + " --port=" + m_port + " --user=" + Quote(m_user) + " " + args)
			{
				RedirectStandardInput = input != null, RedirectStandardError = true, UseShellExecute = false
			};
			psi.Environment["MYSQL_PWD"] = m_password;
			using (Process p = Process.Start(psi))
			{
				if (input != null)
				{
					using (FileStream f = File.OpenRead(input)) f.CopyTo(p.StandardInput.BaseStream);
					p.StandardInput.Close();
				}
				string err = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0) throw new IOException(program + " failed: " + err.Trim());
			}
		}

		static string Quote(string s) { return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""; }
	}
}
