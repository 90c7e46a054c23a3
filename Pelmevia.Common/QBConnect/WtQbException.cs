/*
 * Wraps QB errors in an exception carrying a numeric code. The code is passed as an int, or as an
 * EnumWtQb value cast to int. GetErrorMessage maps three codes to fixed text and returns Message
 * for any other code.
 */
using System;
using Pelmevia.Utility;

namespace Pelmevia.QBConnect
{
    public class WtQbException : WtException
    {
        // Generic Errors
        public const int WT_QBERROR_INVALID_COLUMN = 1000;
        public const int WT_QBERROR_INVALID_ROW = 1001;

        /// <summary>
        /// Codes from here to 1009 have no branch in GetErrorMessage, so they report Message.
        /// </summary>
        public const int WT_QBERROR_QB_PROBLEM = 1002;
        public const int WT_QBERROR_NO_CONNECTION = 1003;
        public const int WT_QBERROR_WRONG_SDK = 1004;
        public const int WT_QBERROR_BAD_EDIT_SEQUENCE = 1005;

        public const int WT_QBERROR_CREDIT_ERR_BO = 1006;
        public const int WT_QBERROR_CREDIT_ERR_UPD = 1007;
        public const int WT_QBERROR_QBCLOSED = 1008;
        public const int WT_QBERROR_UNSUPPORTED_QB = 1009;
        public const int WT_QBERROR_UNMAPPED = 1999;

        // Class's Constructors
        public WtQbException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public WtQbException(int nErrorNumber, String message, Exception innerException)
            : base(message, innerException)
        {
            // The code is set after the base constructor runs, because that base call takes only
            // the message and the inner exception.
            SetErrorNumber(nErrorNumber);
        }
        
        public WtQbException(int nPelmeviaErrorNumber) : base(nPelmeviaErrorNumber)
        {
        }

        public WtQbException(EnumWtQb nError) : base((int)nError)
        {
        }

        /// <summary>
        /// This chains to the int overload, so the enum path also stores its code through
        /// SetErrorNumber.
        /// </summary>
        public WtQbException(EnumWtQb nError, String message, Exception innerException)
            : this((int)nError, message, innerException)
        {
        }

        /// <summary>
        /// For example, new WtQbException(1009) matches the third test and returns the
        /// unsupported-version text.
        /// </summary>
        public override string GetErrorMessage()
        {
            if (base.GetErrorNumber() == WT_QBERROR_INVALID_COLUMN)
            {
                return "Invalid column requested in dataaccess";
            }
            else if (base.GetErrorNumber() == WT_QBERROR_INVALID_ROW)
            {
                return "Invalid row requested in dataaccess";
            }
            else if (base.GetErrorNumber() == WT_QBERROR_UNSUPPORTED_QB)
            {
                return "Unsupported version of Quickbook is found";
            }
            else
                return Message;
        }
    }
}
