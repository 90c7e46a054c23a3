using System;

namespace Pelmevia.DataAccess
{
    /// <summary>Asks the server (master..sp_who) who is connected.</summary>
    public static class WtSpWho
    {
        /// <summary>The number of connections to DatabaseName, the asking one included.</summary>
        public static int GetConnectionCount()
        {
            WtSqlResults results = WtDbConnectionMgr.Query(null, null, "exec master..sp_who", null);
            int nCount = 0;
            for (int i = 0; i < results.RowCount; i++)
            {
                if (string.Equals(results.GetValueAsString("dbname", i).Trim(), WtDbConnectionMgr.DatabaseName, StringComparison.OrdinalIgnoreCase))
                {
                    nCount++;
                }
            }
            return nCount;
        }
    }
}
