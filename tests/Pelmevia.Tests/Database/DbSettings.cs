using System;

namespace Pelmevia.Tests.Database
{
    /// <summary>Where the tests find the SQL Server stand-in that .ci/services starts (127.0.0.1:14330 or $PELMEVIA_SQL_PORT, login sa).</summary>
    static class DbSettings
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("PELMEVIA_SQL_PORT") ?? "14330";
        public static readonly string Master = "data source=127.0.0.1," + Port + ";initial catalog=master;persist security info=False;workstation id=Tests;packet size=4096;user id=sa;pwd=Pelmevia-sa1;Connect Timeout=10";
        public static readonly string Wasptime = "data source=127.0.0.1," + Port + ";initial catalog=wasptime;user id=sa;pwd=Pelmevia-sa1;Connect Timeout=10;Pooling=false";
    }
}
