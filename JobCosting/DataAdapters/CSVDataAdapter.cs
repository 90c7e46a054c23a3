using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;

namespace Pelmevia.DataAdapters
{
	/// <summary>
	/// Reads a comma-separated file into a DataSet table of string columns. Fields may be quoted
	/// with double quotes (a doubled quote inside stands for one); quoted fields may hold commas
	/// and line breaks. With bFirstRowIsHeader the first line names the columns, otherwise the
	/// columns are Column1..n and the first line is an ordinary row.
	/// </summary>
	public class CSVDataAdapter
	{
		private string m_sFileName;
		private bool m_bFirstRowIsHeader;

		public CSVDataAdapter(string sFileName, bool bFirstRowIsHeader)
		{
			m_sFileName = sFileName;
			m_bFirstRowIsHeader = bFirstRowIsHeader;
		}

		/// <summary>
		/// Replaces the table sTableName in ds with the file's rows and returns the row count. Rows
		/// shorter than the widest row are padded with empty strings.
		/// </summary>
		public int Fill(DataSet ds, string sTableName)
		{
			ArrayList rows;
			using (StreamReader sr = new StreamReader(m_sFileName, Encoding.Default, true))
			{
				rows = ReadRows(sr.ReadToEnd());
			}

			int nColumns = 0;
			foreach (string[] row in rows)
				nColumns = Math.Max(nColumns, row.Length);

			if (ds.Tables.Contains(sTableName))
				ds.Tables.Remove(sTableName);
			DataTable table = new DataTable(sTableName);
			int nFirst = 0;
			for (int i = 0; i < nColumns; i++)
			{
				string sName = "Column" + (i + 1).ToString();
				if (m_bFirstRowIsHeader && rows.Count > 0 && i < ((string[])rows[0]).Length && ((string[])rows[0])[i].Length > 0
					&& !table.Columns.Contains(((string[])rows[0])[i]))
					sName = ((string[])rows[0])[i];
				table.Columns.Add(sName, typeof(string));
			}
			if (m_bFirstRowIsHeader)
				nFirst = 1;

			for (int r = nFirst; r < rows.Count; r++)
			{
				string[] fields = (string[])rows[r];
				object[] values = new object[nColumns];
				for (int i = 0; i < nColumns; i++)
					values[i] = i < fields.Length ? fields[i] : string.Empty;
				table.Rows.Add(values);
			}
			ds.Tables.Add(table);
			return table.Rows.Count;
		}

		private static ArrayList ReadRows(string sText)
		{
			ArrayList rows = new ArrayList();
			ArrayList fields = new ArrayList();
			StringBuilder field = new StringBuilder();
			bool bQuoted = false;
			bool bAnything = false;

			for (int i = 0; i < sText.Length; i++)
			{
				char c = sText[i];
				if (bQuoted)
				{
					if (c == '"')
					{
						if (i + 1 < sText.Length && sText[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else
							bQuoted = false;
					}
					else
						field.Append(c);
					continue;
				}

				switch (c)
				{
					case '"':
						bQuoted = true;
						bAnything = true;
						break;
					case ',':
						fields.Add(field.ToString());
						field.Length = 0;
						bAnything = true;
						break;
					case '\r':
						break;
					case '\n':
						if (bAnything || field.Length > 0)
						{
							fields.Add(field.ToString());
							rows.Add(fields.ToArray(typeof(string)));
						}
						fields.Clear();
						field.Length = 0;
						bAnything = false;
						break;
					default:
						field.Append(c);
						break;
				}
			}
			if (bAnything || field.Length > 0)
			{
				fields.Add(field.ToString());
				rows.Add(fields.ToArray(typeof(string)));
			}
			return rows;
		}
	}
}
