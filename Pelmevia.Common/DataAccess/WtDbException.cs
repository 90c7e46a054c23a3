using Pelmevia.Utility;
using System;

namespace Pelmevia.DataAccess
{
    public class WtDbException : Utility.WtException
    {
        /// <summary>
        /// Codes run consecutively from 1000 to 1010; keep new codes unique, since GetErrorMessage
        /// matches on the number alone.
        /// </summary>
        public const int WT_DBERROR_INVALID_COLUMN = 1000;
        public const int WT_DBERROR_INVALID_ROW = 1001;
        public const int WT_DBERROR_SQL_PROBLEM = 1002;
        public const int WT_DBERROR_MORE_THAN_ONE = 1003;
        public const int WT_DBERROR_MAX_LOCK_EXCEEDED = 1004;
        public const int WT_DBERROR_DUPLICATE_COLUMN = 1005;
        public const int WT_DBERROR_NO_WHERE_CLAUSE = 1006;
        public const int WT_DBERROR_UNABLE_TO_LOCK_RECORDS = 1007;
        public const int WT_DBERROR_RECORD_UPDATED_SINCE_LAST_RETRIEVE = 1008;
        public const int WT_DBERROR_TABLE_HAS_NO_TIMESTAMP_COLUMN = 1009;
        public const int WT_DBERROR_SQL_TIMEOUT = 1010;

        #region constructors

        /// <summary>
        /// The normal constructor, takes a message and an inner exception.
        /// </summary>
        /// <seealso cref="Exception(string, Exception)"/>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public WtDbException(string message, Exception innerException) : base(message, innerException) {}

        /// <summary>
        /// Takes an an error number, a message and an inner exception.
        /// </summary>
        /// <seealso cref="Exception"/>
        /// <param name="nErrorNumber">Error number embedded in the exception.</param>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public WtDbException(int nErrorNumber, string message, Exception innerException) : base(message, innerException)
        {
            // The base constructor used here takes no number, so the code is set afterwards;
            // GetErrorMessage reads it back to choose the text.
            SetErrorNumber(nErrorNumber);
        }

        /// <summary>Use this to create an exception using the Wasp error number.</summary>
        /// <param name="nWaspErrorNumber"></param>
        public WtDbException(int nWaspErrorNumber) : base(nWaspErrorNumber) { }

        #endregion

        /// <summary>
        /// Only four codes have fixed text; any other number returns the exception's own Message,
        /// so a new code needs a branch here to get readable text.
        /// </summary>
        public override string GetErrorMessage()
        {
            if (GetErrorNumber() == WT_DBERROR_INVALID_COLUMN) return "Invalid column requested in dataaccess";
            if (GetErrorNumber() == WT_DBERROR_INVALID_ROW) return "Invalid row requested in dataaccess";
            if (GetErrorNumber() == WT_DBERROR_TABLE_HAS_NO_TIMESTAMP_COLUMN) return "Table has no timestamp column";
            if (GetErrorNumber() == WT_DBERROR_SQL_TIMEOUT) return "Database Timeout";

            // Covers 1002 to 1008 and any number outside this set.
            return Message;
        }
    }
}
