// Stand-in for Microsoft SQL Server: turns the SQL Server forms that the suite sends into MariaDB's dialect,
// and picks out the statements the stand-in answers itself (USE, SET options, sp_who, BACKUP, RESTORE).
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	enum StatementKind { Sql, Use, NoOp, SpWho, Backup, Restore }

	sealed class Statement
	{
		public StatementKind Kind;
		public string Text;      // MariaDB text (Sql), or the database name (Use, Backup, Restore)
		public string File;      // the DISK of Backup and Restore
	}

	static class Dialect
	{
		const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

		/// <summary>The statements of a batch (split at ';' outside literals), translated.</summary>
		public static List<Statement> Translate(string batch)
		{
			List<string> literals = new List<string>();
			string masked = Mask(batch, literals);
			List<Statement> list = new List<Statement>();
			// Splits only at semicolons, so two statements without one between them go to MariaDB
			// as one statement, whereas SQL Server parses a batch without needing them.
			foreach (string part in masked.Split(';'))
			{
				string s = part.Trim();
				if (s.Length > 0) list.Add(TranslateOne(s, literals));
			}
			return list;
		}

		/// <summary>Replaces each string literal by \u0001n\u0001 (kept in literals) and [name] by `name`.</summary>
		static string Mask(string sql, List<string> literals)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				// Text in double quotes is kept as a string literal here, while SQL Server, with
				// its default QUOTED_IDENTIFIER ON, reads it as an identifier.
				if (c == '\'' || c == '"' || c == '[')
				{
					char close = c == '[' ? ']' : c;
					StringBuilder body = new StringBuilder();
					int j = i + 1;
					for (; j < sql.Length; j++)
					{
						if (sql[j] == close)
						{
							if (j + 1 < sql.Length && sql[j + 1] == close) { body.Append(close); j++; continue; }
							break;
						}
						body.Append(sql[j]);
					}
					if (c == '[') sb.Append('`').Append(body.ToString().Replace("`", "``")).Append('`');
					else { sb.Append('\u0001').Append(literals.Count).Append('\u0001'); literals.Add(sql.Substring(i, Math.Min(j, sql.Length - 1) - i + 1)); }
					i = j;
				}
				else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
				{
					while (i < sql.Length && sql[i] != '\n') i++;
					sb.Append('\n');
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}

		static string Unmask(string s, List<string> literals)
		{
			return Regex.Replace(s, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
		}

		/// <summary>The text of a masked literal without its quotes.</summary>
		static string LiteralValue(string masked, List<string> literals)
		{
			string lit = Unmask(masked, literals);
			return lit.Substring(1, lit.Length - 2).Replace("''", "'");
		}

		static Statement TranslateOne(string s, List<string> literals)
		{
			Match m;
			if ((m = Regex.Match(s, @"^use\s+`?([^`\s]+)`?$", I)).Success)
				return new Statement { Kind = StatementKind.Use, Text = m.Groups[1].Value };
			// SET options such as NOCOUNT are accepted and ignored here, whereas SQL Server
			// applies them to the session; NOCOUNT ON, for one, drops the row counts from its
			// replies.
			if (Regex.IsMatch(s, @"^set\s+\w+(\s*,\s*\w+)*\s+(on|off)$", I))
				return new Statement { Kind = StatementKind.NoOp };
			if (Regex.IsMatch(s, @"^exec(ute)?\s+(master\.(dbo)?\.)?sp_who\b", I))
				return new Statement { Kind = StatementKind.SpWho, Text = SpWho };
			if ((m = Regex.Match(s, @"^(backup|restore)\s+database\s+`?([^`\s]+)`?\s+(to|from)\s+disk\s*=\s*N?(\u0001\d+\u0001)", I)).Success)
				return new Statement
				{
					Kind = m.Groups[1].Value.ToLowerInvariant() == "backup" ? StatementKind.Backup : StatementKind.Restore,
					Text = m.Groups[2].Value,
					File = LiteralValue(m.Groups[4].Value, literals)
				};
			if ((m = Regex.Match(s, @"^exec(ute)?\s+([\w.]+)\s*(.*)$", I)).Success)
				s = "CALL " + m.Groups[2].Value + "(" + m.Groups[3].Value + ")";

			s = Regex.Replace(s, @"\bdbo\.", "", I);
			s = Regex.Replace(s, @"@@identity\b|\bscope_identity\s*\(\s*\)", "LAST_INSERT_ID()", I);
			s = Convert(s);
			s = Top(s);
			if (Regex.IsMatch(s, @"\bwith\s*\(\s*updlock\b", I)) s += " FOR UPDATE";
			s = Regex.Replace(s, @"\bwith\s*\(\s*(updlock|rowlock|nolock|holdlock)(\s*,\s*\w+)*\s*\)", "", I);
			return new Statement { Kind = StatementKind.Sql, Text = Unmask(s, literals) };
		}

		/// <summary>sp_who: a row per connection, from MariaDB's process list.</summary>
		const string SpWho =
			"SELECT ID AS spid, 0 AS ecid, CASE COMMAND WHEN 'Sleep' THEN 'sleeping' ELSE 'runnable' END AS status, " +
			"USER AS loginame, SUBSTRING_INDEX(HOST, ':', 1) AS hostname, '0' AS blk, DB AS dbname, UPPER(COMMAND) AS cmd, " +
			"0 AS request_id FROM information_schema.PROCESSLIST WHERE COMMAND <> 'Daemon' ORDER BY ID";

		/// <summary>CONVERT(type, expr [, style]) as MariaDB's CAST (style 108, hh:mi:ss, as DATE_FORMAT).</summary>
		static string Convert(string s)
		{
			MatchCollection all = Regex.Matches(s, @"\bconvert\s*\(", I);
			for (int k = all.Count - 1; k >= 0; k--)
			{
				int open = all[k].Index + all[k].Length - 1, close = Closing(s, open);
				if (close < 0) continue;
				List<string> args = SplitArgs(s.Substring(open + 1, close - open - 1));
				Match type = Regex.Match(args[0].Trim(), @"^(\w+)\s*(\(\s*\d+\s*(,\s*\d+\s*)?\))?$", I);
				if (args.Count < 2 || !type.Success) continue;
				string name = type.Groups[1].Value.ToLowerInvariant(), expr = args[1].Trim(), to;
				if (args.Count > 2 && args[2].Trim() == "108") to = "DATE_FORMAT(" + expr + ", '%H:%i:%s')";
				else
				{
					switch (name)
					{
						case "int": case "integer": case "bigint": case "smallint": case "tinyint": to = "SIGNED"; break;
						case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": to = "CHAR"; break;
						case "datetime": case "smalldatetime": case "datetime2": to = "DATETIME(3)"; break;
						case "date": to = "DATE"; break;
						case "float": case "real": to = "DOUBLE"; break;
						case "money": to = "DECIMAL(19,4)"; break;
						case "decimal": case "numeric": to = "DECIMAL" + type.Groups[2].Value; break;
						default: continue; // MariaDB's own CONVERT(expr, type) or CONVERT(expr USING cs)
					}
					to = "CAST(" + expr + " AS " + to + ")";
				}
				s = s.Substring(0, all[k].Index) + to + s.Substring(close + 1);
			}
			return s;
		}

		/// <summary>SELECT [DISTINCT] TOP n / TOP(n) ... as SELECT [DISTINCT] ... LIMIT n (at the end of that SELECT).</summary>
		static string Top(string s)
		{
			MatchCollection all = Regex.Matches(s, @"\bselect(\s+distinct)?\s+top\s*(\(\s*(\d+)\s*\)|(\d+))", I);
			for (int k = all.Count - 1; k >= 0; k--)
			{
				Match m = all[k];
				string n = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
				int end = m.Index + m.Length, depth = 0, stop = s.Length;
				for (int i = end; i < s.Length; i++)
				{
					if (s[i] == '(') depth++;
					else if (s[i] == ')' && depth-- == 0) { stop = i; break; }
				}
				string tail = s.Substring(end, stop - end).TrimEnd();
				s = s.Substring(0, m.Index) + "select" + m.Groups[1].Value + tail + " LIMIT " + n + s.Substring(stop);
			}
			return s;
		}

		static int Closing(string s, int open)
		{
			int depth = 0;
			for (int i = open; i < s.Length; i++)
			{
				if (s[i] == '(') depth++;
				else if (s[i] == ')' && --depth == 0) return i;
			}
			return -1;
		}

		static List<string> SplitArgs(string s)
		{
			List<string> args = new List<string>();
			int depth = 0, start = 0;
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '(') depth++;
				else if (s[i] == ')') depth--;
				else if (s[i] == ',' && depth == 0) { args.Add(s.Substring(start, i - start)); start = i + 1; }
			}
			args.Add(s.Substring(start));
			return args;
		}
	}
}
