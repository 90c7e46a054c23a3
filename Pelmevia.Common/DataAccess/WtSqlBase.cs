/*
 * Turns what a builder collects into the text of a select, delete, update or insert, then passes
 * that text and its parameters to WtDbConnectionMgr through Query and NonQuery. Criteria and set
 * values keep the order they were added in. BuildWhere is shared by select, delete and update.
 * Value either appends a parameter to the caller's list or, when the list is null, writes a
 * literal. Automatic parameter names come from the list's count, so each statement needs a fresh
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;

namespace Pelmevia.DataAccess
{
    /// <summary>
    /// What the statement builders share: the tables, the selected columns, the column values of an
    /// insert or update, and the where criteria, which are ANDed. Values travel as SqlParameters;
    /// only ToSqlString and GetWhereString, whose text callers splice into other SQL, write them as
    /// literals. A bool is stored as 'T' or 'F'.
    /// </summary>
    public abstract class WtSqlBase
    {
        /// <summary>
        /// One where condition. With bRawText the whole predicate sits in sColumn. With bRawValue,
        /// oValue is written into the text as it stands. Otherwise oValue becomes a parameter named
        /// sParam, or an automatic name when sParam is null.
        /// </summary>
        private class Criterion
        {
            public string sParam;
            public string sColumn;
            public string sOp;
            public object oValue;
            public bool bRawText;
            public bool bRawValue;
        }

        protected readonly List<string> m_alTables = new List<string>();
        protected readonly List<string> m_alSelect = new List<string>();
        /// <summary>
        /// These two lists are parallel and SetValue keeps them in step: the value at index i
        /// belongs to the column at index i, for an insert and for an update's set clause.
        /// </summary>
        private readonly List<string> m_alSetColumns = new List<string>();
        private readonly List<object> m_alSetValues = new List<object>();
        private readonly List<Criterion> m_alWhere = new List<Criterion>();
        protected string m_sTableName;
        protected string m_sGroupBy = "";
        protected string m_sHaving = "";
        protected string m_sOrderBy = "";
        protected int m_nMaxRows;
        protected bool m_bDistinct;
        protected bool m_bLockUpdate;

        /// <summary>Adds a raw predicate, such as "pay_type is null".</summary>
        public void AddWhereCriteria(string sCriteria)
        {
            // The predicate is kept in sColumn, and BuildWhere wraps it in parentheses, so an "or"
            // inside it stays grouped when the criteria are ANDed.
            Criterion c = new Criterion();
            c.sColumn = sCriteria;
            c.bRawText = true;
            m_alWhere.Add(c);
        }

        /// <summary>Adds "column op value"; the value is a parameter.</summary>
        public void AddWhereCriteria(string sColumn, string sOp, object oValue)
        {
            AddCriterion(null, sColumn, sOp, oValue, false);
        }

        /// <summary>
        /// With bQuote the value is compared as text; without, it is SQL written as it stands (a
        /// column of a join, "not null", a number).
        /// </summary>
        public void AddWhereCriteria(string sColumn, string sOp, object oValue, bool bQuote)
        {
            // Quoting turns a value other than a date into invariant text, so 5 is sent as '5'. A
            // DateTime keeps its type, and null becomes NULL.
            if (bQuote && !(oValue is DateTime) && oValue != null)
            {
                oValue = Convert.ToString(oValue, CultureInfo.InvariantCulture);
            }
            // Without quoting, the value is marked raw, and BuildWhere writes it into the text as
            // it stands instead of as a parameter.
            AddCriterion(null, sColumn, sOp, oValue, !bQuote);
        }

        protected void AddCriterion(string sParam, string sColumn, string sOp, object oValue, bool bRawValue)
        {
            Criterion c = new Criterion();
            c.sParam = sParam;
            c.sColumn = sColumn;
            c.sOp = sOp.Trim();
            c.oValue = oValue;
            c.bRawValue = bRawValue;
            m_alWhere.Add(c);
        }

        public void ClearWhereCriteria()
        {
            m_alWhere.Clear();
        }

        protected void SetValue(string sColumn, object oValue)
        {
            m_alSetColumns.Add(sColumn);
            m_alSetValues.Add(oValue);
        }

        protected string TargetTable
        {
            // SetTableName wins, then the first added table, then the empty string.
            get { return m_sTableName ?? (m_alTables.Count > 0 ? m_alTables[0] : ""); }
        }

        /// <summary>The where clause, " where ..." or "" without criteria; parms null writes literals.</summary>
        protected string BuildWhere(List<SqlParameter> parms)
        {
            // With no criteria the clause is empty, so a delete or update built from it applies to
            // every row of the table.
            if (m_alWhere.Count == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(" where ");
            for (int i = 0; i < m_alWhere.Count; i++)
            {
                // Example: a = 5 followed by the raw "pay_type is null" gives " where a = @p0 and
                // (pay_type is null)", with one parameter added.
                Criterion c = m_alWhere[i];
                if (i > 0)
                {
                    sb.Append(" and ");
                }
                if (c.bRawText)
                {
                    sb.Append("(").Append(c.sColumn).Append(")");
                    continue;
                }
                sb.Append(c.sColumn).Append(" ").Append(c.sOp).Append(" ");
                if (c.bRawValue)
                {
                    sb.Append(Convert.ToString(c.oValue, CultureInfo.InvariantCulture));
                }
                else
                {
                    sb.Append(Value(parms, c.sParam, c.oValue));
                }
            }
            return sb.ToString();
        }

        protected string BuildSelect(List<SqlParameter> parms)
        {
            // Clauses follow SQL's order. With distinct, a max of 10 rows, no columns and tables A
            // and B under lock, the text starts "select distinct top 10 * from A with (updlock), B
            // with (updlock)".
            StringBuilder sb = new StringBuilder("select ");
            if (m_bDistinct)
            {
                sb.Append("distinct ");
            }
            if (m_nMaxRows > 0)
            {
                sb.Append("top ").Append(m_nMaxRows).Append(" ");
            }
            sb.Append(m_alSelect.Count > 0 ? string.Join(", ", m_alSelect.ToArray()) : "*");
            if (m_alTables.Count > 0)
            {
                sb.Append(" from ");
                for (int i = 0; i < m_alTables.Count; i++)
                {
                    sb.Append(i > 0 ? ", " : "").Append(m_alTables[i]);
                    if (m_bLockUpdate)
                    {
                        sb.Append(" with (updlock)");
                    }
                }
            }
            sb.Append(BuildWhere(parms));
            if (m_sGroupBy.Length > 0)
            {
                sb.Append(" group by ").Append(m_sGroupBy);
            }
            if (m_sHaving.Length > 0)
            {
                sb.Append(" having ").Append(m_sHaving);
            }
            if (m_sOrderBy.Length > 0)
            {
                sb.Append(" order by ").Append(m_sOrderBy);
            }
            return sb.ToString();
        }

        protected string BuildDelete(List<SqlParameter> parms)
        {
            return "delete from " + TargetTable + BuildWhere(parms);
        }

        protected string BuildUpdate(List<SqlParameter> parms)
        {
            // Set values become parameters before the where clause is built, so with one set value
            // and one automatic criterion the text is "update T set c = @p0 where k = @p1".
            StringBuilder sb = new StringBuilder("update " + TargetTable + " set ");
            for (int i = 0; i < m_alSetColumns.Count; i++)
            {
                sb.Append(i > 0 ? ", " : "").Append(m_alSetColumns[i]).Append(" = ").Append(Value(parms, null, m_alSetValues[i]));
            }
            return sb.Append(BuildWhere(parms)).ToString();
        }

        protected string BuildInsert(List<SqlParameter> parms)
        {
            // Where criteria play no part in an insert. Values are written in the order their
            // columns were set.
            StringBuilder sbValues = new StringBuilder();
            for (int i = 0; i < m_alSetValues.Count; i++)
            {
                sbValues.Append(i > 0 ? ", " : "").Append(Value(parms, null, m_alSetValues[i]));
            }
            return "insert into " + TargetTable + " (" + string.Join(", ", m_alSetColumns.ToArray()) + ") values (" + sbValues + ")";
        }

        protected static WtSqlResults Query(SqlConnection sqlConn, SqlTransaction sqlTran, string sSql, List<SqlParameter> parms)
        {
            return WtDbConnectionMgr.Query(sqlConn, sqlTran, sSql, parms);
        }

        protected static int NonQuery(SqlConnection sqlConn, SqlTransaction sqlTran, string sSql, List<SqlParameter> parms)
        {
            return WtDbConnectionMgr.NonQuery(sqlConn, sqlTran, sSql, parms);
        }

        /// <summary>A value's place in the text: a new parameter, or with parms null a literal.</summary>
        private static string Value(List<SqlParameter> parms, string sParam, object oValue)
        {
            // Converting first gives a bool, char, enum or early date the same stored form whether
            // it becomes a parameter or a literal.
            object oDb = ToDbValue(oValue);
            if (parms == null)
            {
                return Literal(oDb);
            }
            // An unnamed value takes the list's count, so the third parameter is @p2. A given name
            // gets one leading "@", so "id" and "@id" both give @id.
            string sName = sParam == null ? "@p" + parms.Count : (sParam.StartsWith("@") ? sParam : "@" + sParam);
            SqlParameter p = new SqlParameter(sName, oDb);
            if (oDb is DateTime)
            {
                p.SqlDbType = SqlDbType.DateTime;
            }
            parms.Add(p);
            return sName;
        }

        /// <summary>
        /// The form a value is stored in: bool as 'T'/'F', char as text, an enum as its number, and a
        /// null or a date before SQL's first date (DateTime.MinValue) as NULL.
        /// </summary>
        internal static object ToDbValue(object oValue)
        {
            if (oValue == null || oValue == DBNull.Value)
            {
                return DBNull.Value;
            }
            if (oValue is bool)
            {
                // A bool is stored as the one-letter text 'T' or 'F'.
                return (bool)oValue ? "T" : "F";
            }
            if (oValue is char)
            {
                return oValue.ToString();
            }
            if (oValue is Enum)
            {
                // An enum is stored as its number. Convert.ToInt32 throws OverflowException when
                // that number doesn't fit in an int.
                return Convert.ToInt32(oValue, CultureInfo.InvariantCulture);
            }
            // A date earlier than SQL datetime's first date, DateTime.MinValue included, is stored
            // as NULL, which WtSqlResults reads back as DateTime.MinValue.
            if (oValue is DateTime && (DateTime)oValue < SqlDateTime.MinValue.Value)
            {
                return DBNull.Value;
            }
            return oValue;
        }

        private static string Literal(object oDb)
        {
            if (oDb == DBNull.Value)
            {
                return "NULL";
            }
            if (oDb is string)
            {
                // Doubling each quote keeps the text one literal: it's is written 'it''s'.
                return "'" + ((string)oDb).Replace("'", "''") + "'";
            }
            if (oDb is DateTime)
            {
                return "'" + ((DateTime)oDb).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            return Convert.ToString(oDb, CultureInfo.InvariantCulture);
        }
    }
}
