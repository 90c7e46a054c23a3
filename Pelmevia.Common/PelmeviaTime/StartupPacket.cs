using System;

namespace PelmeviaTime
{
    /// <summary>
    /// What a client learns from the time server when it starts: the server's version and log
    /// level, the licence it runs under, and how to reach the database.
    /// </summary>
    [Serializable]
    public class StartupPacket
    {
        public string sServerVersion = "";
        public int nLogLevel;
        public bool bIsLORRITOR;
        public bool bUseDemographics;
        /// <summary>0 demo, 1 standard (one user), 2 professional (five concurrent users), more for larger licences.</summary>
        public int nKeyLevel;
        public int nAllowedUsers;
        public int nAllowedManagers;
        /// <summary>-1 when the server's licence is valid; any other value makes a client ask for activation.</summary>
        public int nPassID;
        public string sDatabaseServer = "";
        public string sDatabaseName = "";
        public string sDatabaseUser = "";
        public string sDatbasePassword = "";
        /// <summary>"YES" for integrated security.</summary>
        public string sIntegrated = "";
        /// <summary>Seconds a database connection waits; -1 when not set.</summary>
        public int nTimeout = -1;
        public bool bAnsiWarning;
    }
}
