/*
 * Declares a progress callback taking an integer code, text and a decimal, plus an enum of
 * numbered progress stages.
 */
using System;
namespace Pelmevia.QuickBooks
{
    [Serializable()]
    public delegate void ProgressCallback(int nType, string strValue, decimal dValue);

    public enum WtQbEnumProgress
    {
        START = 0,
        CONNECT = 1,
        INFOMATION = 2,
        ERROR = 3,
        PROGRESS = 4,
        FINISHED = 5,
    }
}
