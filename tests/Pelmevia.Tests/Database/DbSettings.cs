namespace Pelmevia.Tests.Database
{
    /// <summary>Where the tests find the SQL Server stand-in that .ci/services starts (127.0.0.1:14330, login sa).</summary>
    static class DbSettings
    {
        public const string Master = "data source=127.0.0.1,14330;initial catalog=master;persist security info=False;workstation id=Tests;packet size=4096;user id=sa;pwd=Pelmevia-sa1;Connect Timeout=10";
        public const string Wasptime = "data source=127.0.0.1,14330;initial catalog=wasptime;user id=sa;pwd=Pelmevia-sa1;Connect Timeout=10";
    }
}
