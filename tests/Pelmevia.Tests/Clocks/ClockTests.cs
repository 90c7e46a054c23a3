using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ClockStandIn;
using PelmeviaTime;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using Xunit;

namespace Pelmevia.Tests.Clocks
{
    /// <summary>
    /// The server's clock members against the clock stand-ins (stubs/Clocks) on 127.0.0.1, each through
    /// its plug-in: 1 = Wx100 (TCP port TimeServer.Port + 19, UDP 65535), 3 = CipherLab (TCP
    /// TimeServer.Port + 21), 4 = LORRITOR (UDP 59005, replies to 59094).
    /// </summary>
    [Collection("TimeServer")]
    public class ClockTests
    {
        /// <summary>
        /// Holds the shared fixture, used for its remote object and for calling the server's
        /// private methods by name.
        /// </summary>
        private readonly TimeServer m_Server;

        public ClockTests(TimeServer server)
        {
            m_Server = server;
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Broadcast Address", "127.0.0.1");
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Port 1", TimeServer.Port + 19);
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Port 3", TimeServer.Port + 21);
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Port 4", 59005);
        }

        /// <summary>A running stand-in of the clock type with two punches (in, out) of a new badge.</summary>
        private static StandInClock StartClock(int nClockType, out string sBadge)
        {
            int nPort = ClockUtils.GetDefaultClockPort(nClockType);
            StandInClock clock = nClockType == 1 ? new Wx100StandIn(nPort, 65535)
                : nClockType == 3 ? (StandInClock)new CipherLabStandIn(nPort) : new LorritorStandIn(nPort, 59094);
            sBadge = (DateTime.Now.Ticks % 100000000).ToString();
            clock.AddPunch(new StandInPunch(sBadge, new DateTime(2024, 3, 4, 8, 0, 0), 0));
            clock.AddPunch(new StandInPunch(sBadge, new DateTime(2024, 3, 4, 16, 30, 0), 1));
            clock.Start();
            return clock;
        }

        private static int NewClockRow(int nClockType)
        {
            return Convert.ToInt32(TimeServer.Sql("INSERT INTO clock (clock_description, clock_type, clock_ip_address, clock_active_ind, clock_time_zone) " +
                "VALUES ('Stand-in', @p0, '127.0.0.1', 1, ''); SELECT SCOPE_IDENTITY()", nClockType));
        }

        private static int StoredPunches(string sBadge)
        {
            return Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM punch_data WHERE badge_no = @p0 AND source = '127.0.0.1'", sBadge));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        [InlineData(4)]
        public void ServerTalksToTheClock(int nClockType)
        {
            PelmeviaTimeRemoteInterface remote = m_Server.Remote;
            string sBadge;
            using (StandInClock clock = StartClock(nClockType, out sBadge))
            {
                ClockInfo info = new ClockInfo();
                info.IpAddress = "127.0.0.1";
                info.Port = ClockUtils.GetDefaultClockPort(nClockType);
                info.ClockType = nClockType;
                Assert.Equal(nClockType, remote.DetermineClockType(info.IpAddress, info.Port));

                DateTime dtSet = new DateTime(2023, 6, 7, 10, 11, 12);
                Assert.Equal(0, remote.SyncClockTime(info, dtSet));
                Assert.InRange(clock.ClockTime, dtSet, dtSet.AddMinutes(1));
                Assert.InRange(remote.GetClockTime(info), dtSet, dtSet.AddMinutes(1));

                int nClockId = NewClockRow(nClockType);
                Assert.Equal(2, remote.GetPunchesFromClock(nClockId));
                Assert.Equal(2, StoredPunches(sBadge));
                // A second download reads the same two punches again, yet the stored count stays
                // at 2, so punches already stored are not stored twice.
                Assert.Equal(2, remote.GetPunchesFromClock(nClockId));
                Assert.Equal(2, StoredPunches(sBadge));
                Assert.Equal(1, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM punch_data WHERE badge_no = @p0 AND punch_timestamp = @p1",
                    sBadge, new DateTime(2024, 3, 4, 16, 30, 0))));

                Assert.True(remote.DeletePunchesFromClock(info));
                Assert.Empty(clock.Punches);
            }
        }

        /// <summary>A CipherLab clock that falls silent after its first punch: the download ends with an error, and nothing read is handed on to be stored and erased.</summary>
        [Fact]
        public void DownloadFromAClockThatFallsSilentEnds()
        {
            // A bare listener on the type 3 port plays the clock, so the test controls exactly
            // when it falls silent.
            TcpListener listener = new TcpListener(IPAddress.Loopback, ClockUtils.GetDefaultClockPort(3));
            listener.Start();
            try
            {
                Task.Run(() =>
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        // Sends one ready reply and one punch record, then holds the connection
                        // open for 40 s without sending anything more.
                        byte[] ba = Encoding.ASCII.GetBytes("READY\r" + "1234".PadRight(30) + "".PadRight(30) + "20240304080000\r");
                        client.GetStream().Write(ba, 0, ba.Length);
                        Thread.Sleep(40000);
                    }
                });
                Task<ClockPunchRecord[]> download = Task.Run(() => new WaspClockSetup.CipherLabClockSetup().GetPunchesFromClock("127.0.0.1", ClockUtils.GetDefaultClockPort(3)));
                // Wait throws AggregateException only if the download task faults within 20 s. If
                // the task neither faults nor finishes in that time, Wait returns false and
                // Assert.Throws fails.
                Assert.Throws<AggregateException>(() => download.Wait(20000));
            }
            finally
            {
                // Stopped even on failure, so that the port is free for the following tests.
                listener.Stop();
            }
        }

        [Fact]
        public void DownloadScheduleStoresAndClearsThePunches()
        {
            string sBadge;
            using (StandInClock clock = StartClock(1, out sBadge))
            {
                int nClockId = NewClockRow(1);
                // Adds an active download schedule (type 1, frequency 0) that fell due a minute
                // ago.
                int nId = Convert.ToInt32(TimeServer.Sql("INSERT INTO schedules (clock_id, type, description, frequency, schedule_time, active, error, trys) " +
                    "VALUES (@p0, 1, 'Test download', 0, @p1, 1, 0, 0); SELECT SCOPE_IDENTITY()", nClockId, DateTime.Now.AddMinutes(-1)));
                // Enqueues the due schedules and then processes them by calling the server's
                // private methods.
                m_Server.Call("EnqueueTheSchedules");
                m_Server.Call("ProcessSchedules");
                // The service's own pass may have taken the schedule off the queue first.
                TimeServer.Until(() => TimeServer.Sql("SELECT last_run FROM schedules WHERE schedule_id = @p0", nId) is DateTime);
                Assert.Equal(2, StoredPunches(sBadge));
                Assert.Empty(clock.Punches);
                // The download must also have recorded the clock's last download time.
                Assert.True(TimeServer.Sql("SELECT clock_last_download FROM clock WHERE clock_id = @p0", nClockId) is DateTime);
            }
        }
    }
}
