/*
 * Holds query output as a table of named columns and rows of boxed values, and converts cells back
 * to typed values. All headers must be added before the first row, because AddNewRow sizes each
 * row to the column count at that moment. Values are written only into the most recently added
 * row. Reads go through GetValueAsObject, which checks the column index and then the row index;
 * the name-based overloads first look the name up in the hashtable to get its index.
 */
using System;
using System.Collections;
using Pelmevia.Utility;

namespace Pelmevia.QBConnect
{
	/// <summary>
	/// Encapsulate results from QB query
	/// </summary>
	public class WtQbResults
	{
        /// <summary>
        /// Make consumer of this object easier
        /// </summary>
        private const string EMPTY_STRING="";
		/// <summary>
		/// Three parallel stores: column names by index, rows as ArrayLists of cells, and a
		/// name-to-index map that AddColumnHeader keeps in step with the names.
		/// </summary>
		private ArrayList m_alColumns=new ArrayList();
		private ArrayList m_alRows=new ArrayList();
		private Hashtable m_htColumns=new Hashtable();
		public WtQbResults()
		{
		}
		/// <summary>
		/// The new column's index is the count before it is added, so the fourth header gets 3.
		/// Names must be unique, because Hashtable.Add throws on a repeated key.
		/// </summary>
		public void AddColumnHeader(string sColName)
		{
			int nColumn=GetColumnCount();
			m_alColumns.Add(sColName);
			m_htColumns.Add(sColName,nColumn);
		}
		/// <summary>
		/// Every cell starts null, so a column never assigned reads back as null, 0, MinValue or an
		/// empty string, depending on the getter.
		/// </summary>
		public void AddNewRow()
		{
			ArrayList alNewRow=new ArrayList();
			for (int i=0;i<GetColumnCount();i++)
			{
				alNewRow.Add(null);
			}
			m_alRows.Add(alNewRow);
		}
		public void AddRowValue(int nCol,object oValue)
		{
			// With no rows the index is -1, and the ArrayList throws ArgumentOutOfRangeException.
			ArrayList alNewRow=(ArrayList) m_alRows[this.GetRowCount()-1];
			alNewRow[nCol]=oValue;
		}
		public int GetRowCount()
		{
			return RowCount;
		}
		public int RowCount
		{
			get
			{
				return m_alRows.Count;
			}
		}
		public int ColumnCount
		{
			get
			{
				return m_alColumns.Count;
			}
		}
		public int GetColumnCount()
		{
			return ColumnCount;
		}
		public string GetColumnName(int nCol)
		{
			if (nCol<0||nCol>=GetColumnCount())
			{
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			return (string)m_alColumns[nCol];
		}
		private bool IsNull(object obj)
		{
			if (obj==null||obj==System.DBNull.Value)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public object GetValueAsObject(string strColumnName,int nRow)
		{
			// Names must match exactly, including case, under the Hashtable's default key
			// comparison. An unknown name is logged before the exception is thrown.
			if (!m_htColumns.ContainsKey(strColumnName)) 
			{
				WtQbSession.Log(WtLogLevel.Error,"Column name not found: "+strColumnName);
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			int nCol=(int) m_htColumns[strColumnName];
			return this.GetValueAsObject(nCol,nRow);
		}
		public decimal GetValueAsDecimal(int nCol,int nRow)
		{
			object oValue=GetValueAsObject(nCol,nRow);
			// A double is converted, so 2.5 becomes 2.5m. Null or DBNull gives 0. Any other type
			// must be a boxed decimal, or the unbox throws InvalidCastException.
			if (oValue is double)
			{
				return Convert.ToDecimal(oValue);
			}
			if (this.IsNull(oValue))
			{
				return 0.0m;
			}
			return (decimal) oValue;
		}
		public int GetValueAsInt(int nCol,int nRow)
		{
			object oValue=GetValueAsObject(nCol,nRow);
			if (this.IsNull(oValue))
			{
				return 0;
			}
			// A boxed short is widened first, because unboxing it straight to int would throw.
			if (oValue is System.Int16)
			{
				oValue=(int)(short)oValue;
			}
			return (int) oValue;
		}
		public DateTime GetValueAsDateTime(int nCol,int nRow)
		{
			object oValue=GetValueAsObject(nCol,nRow);
			if (this.IsNull(oValue))
			{
				// new DateTime() is DateTime.MinValue.
				return new DateTime();
			}
			return (DateTime) oValue;
		}
		public bool GetValueAsBool(int nCol,int nRow)
		{
			// There is no null check here, so a null cell makes the unboxing cast throw
			// NullReferenceException.
			return (bool) this.GetValueAsObject(nCol,nRow);
		}
		public bool GetValueAsBool(string strColumnName,int nRow)
		{
			if (!m_htColumns.ContainsKey(strColumnName)) 
			{
				WtQbSession.Log(WtLogLevel.Error,"Column name not found: "+strColumnName);
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			int nCol=(int) m_htColumns[strColumnName];
			return this.GetValueAsBool(nCol,nRow);
		}
		public decimal GetValueAsDecimal(string strColumnName,int nRow)
		{
			if (!m_htColumns.ContainsKey(strColumnName)) 
			{
				WtQbSession.Log(WtLogLevel.Error,"Column name not found: "+strColumnName);
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			int nCol=(int) m_htColumns[strColumnName];
			return this.GetValueAsDecimal(nCol,nRow);
		}
		public int GetValueAsInt(string strColumnName,int nRow)
		{
			if (!m_htColumns.ContainsKey(strColumnName)) 
			{
				WtQbSession.Log(WtLogLevel.Error,"Column name not found: "+strColumnName);
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			int nCol=(int) m_htColumns[strColumnName];
			return this.GetValueAsInt(nCol,nRow);
		}
		public DateTime GetValueAsDateTime(string strColumnName,int nRow)
		{
			if (!m_htColumns.ContainsKey(strColumnName)) 
			{
				WtQbSession.Log(WtLogLevel.Error,"Column name not found: "+strColumnName);
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			int nCol=(int) m_htColumns[strColumnName];
			return this.GetValueAsDateTime(nCol,nRow);
		}
		public object GetValueAsObject(int nCol,int nRow)
		{
			if (nCol<0||nCol>=this.ColumnCount)
			{
				WtQbSession.Log(WtLogLevel.Error,"Column number not found: "+nCol);
				throw new WtQbException(EnumWtQb.INDEX_OUT_OF_BOUNDS);
			}
			if (nRow<0||nRow>=this.RowCount)
			{
                throw new WtQbException(EnumWtQb.ROW_OUT_OF_BOUNDS);
			}
			ArrayList row=(ArrayList) m_alRows[nRow];
			return row[nCol];
		}
		public string GetValueAsString(int nCol,int nRow)
		{
			object oValue=GetValueAsObject(nCol,nRow);
			if (this.IsNull(oValue))
			{
				return EMPTY_STRING;
			}
			return oValue.ToString();
		}
		public string GetValueAsString(string strColumnName,int nRow)
		{
			object oValue=GetValueAsObject(strColumnName,nRow);
			if (this.IsNull(oValue))
			{
				return EMPTY_STRING;
			}
			return oValue.ToString();
		}
	}
}
