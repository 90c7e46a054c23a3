using System;

namespace Pelmevia.Utility
{
    /// <summary>
    /// The suite's own exception: an error number beside the message, and the exception it wraps.
    /// </summary>
    public class WtException : Exception
    {
        private int m_nErrorNumber;

        public WtException(string message, Exception innerException) : base(message, innerException) {}

        public WtException(int nErrorNumber) : base("WT" + nErrorNumber)
        {
            m_nErrorNumber = nErrorNumber;
        }

        public void SetErrorNumber(int nErrorNumber)
        {
            m_nErrorNumber = nErrorNumber;
        }

        public int GetErrorNumber()
        {
            return m_nErrorNumber;
        }

        public virtual string GetErrorMessage()
        {
            return Message;
        }

        public Exception GetOriginalException()
        {
            return InnerException;
        }
    }
}
