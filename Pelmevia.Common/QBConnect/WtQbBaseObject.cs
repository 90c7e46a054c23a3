using System;
using QBFC5Lib;

namespace Pelmevia.QBConnect
{
    /// <summary>
    /// Base class for objects that retrieve information from QuickBooks
    /// </summary>
    public class WtQbBaseObject
    {
        //Status call back object
        StatusCallback m_callBack;

        /// <summary>
        /// Holds the null (or unset) data and time object
        /// </summary>
        public DateTime NullDate
        {
            get
            {
                // "01/01/01" is the sentinel for an unset date. DateModified starts at the same
                // value, so a fresh object applies no modified-date filter.
                return DateTime.Parse("01/01/01");
            }
        }

        private DateTime m_dtModified = DateTime.Parse("01/01/01");

        /// <summary>
        /// Gets or sets the filter of the date modified
        /// </summary>
        public DateTime DateModified
        {
            get { return m_dtModified; }
            set{m_dtModified = value;}
        }
        protected void DoCallback(int nCount, int nTotal)
        {
            // A zero total is skipped to avoid dividing by zero. Otherwise the percentage is count
            // over total times 100, so 3 of 12 gives 25.
            if (nTotal == 0) return;
            decimal nTot = (decimal)nTotal;
            decimal nCnt = (decimal)nCount;
            if (m_callBack != null)
            {
                m_callBack(((decimal)(nCnt / nTot) * 100));
            }
        }

        /// <summary>
        /// Sets a call back for status updates 
        /// </summary>
        /// <param name="callBack">The funtion to call for status </param>
        public void SetStatusCallback(StatusCallback callBack)
        {
            m_callBack = callBack;
        }


        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBStringType oValue)
        {
            // A null SDK field adds nothing, so that column stays unset for the current row.
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());

        }

        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, string oValue)
        {
            // A null string is skipped, but an empty string is still written.
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue);
        }


        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBBoolType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }

        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBDateTimeType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }


        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBAmountType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }

        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBPriceType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }

        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBIDType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }

        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBQuanType oValue)
        {
            // Unlike the other overloads, a missing quantity is written as 0 rather than skipped.
            if (oValue == null)
            {
                qbResults.AddRowValue(nCol, 0.0m);
                return;
            }

            qbResults.AddRowValue(nCol, (decimal)oValue.GetValue());
        }
        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBIntType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }


        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="nValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, int nValue)
        {
            qbResults.AddRowValue(nCol, nValue);
        }
        

        /// <summary>
        /// Adds a value to a a row of results.
        /// </summary>
        /// <param name="qbResults">The results object to append to </param>
        /// <param name="nCol">The coulumn to append to</param>
        /// <param name="oValue">The value to append</param>
        public void AddRowValue(WtQbResults qbResults, short nCol, IQBDateType oValue)
        {
            if (oValue == null) return;
            qbResults.AddRowValue(nCol, oValue.GetValue());
        }
    }
}
