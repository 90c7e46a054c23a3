using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using PelmeviaTime;
using Pelmevia.Utility;
using Xunit;

namespace Pelmevia.Tests.TimeService
{
    /// <summary>
    /// The time server behind its licence check, as the tests run it: the settings point every
    /// address at 127.0.0.1 (the database stand-in of .ci/services, an aiosmtpd SMTP sink, the
    /// discovery reply), the service's OnStart runs its threads and publishes PelriNex at
    /// tcp://127.0.0.1:Port/PelmeviaTimeRemote, and Remote is a client's proxy to it.
    /// </summary>
    public class TimeServer : IDisposable
    {
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("PELMEVIA_TIME_PORT") ?? "10112");
        public static readonly int SmtpPort = Port + 13;
        public const string Options = @"Software\Wasp Technologies\WaspTime5\Options\";

        public readonly PelriNex.PelriNex Service;
        public readonly PelmeviaTimeRemoteInterface Remote;
        private readonly Process m_Smtp;
        private readonly StringBuilder m_SmtpOutput = new StringBuilder();

        public TimeServer()
        {
            object[,] settings =
            {
                { "Wait", 0 }, { "Service Port", Port }, { "Service Bind Address", "127.0.0.1" },
                { "Time Server Name", "127.0.0.1" }, { "Discovery Address", "127.0.0.1" },
                { "Server", "127.0.0.1," + Database.DbSettings.Port }, { "Database", "wasptime" }, { "DatabaseLogin", "sa" },
                { "DatabasePassword", PelmeviaCrypt.Encrypt("Pelmevia-sa1") },
                { "SMTP Server", "127.0.0.1" }, { "SMTP Port", SmtpPort }, { "SMTP Sender", "timeserver@example.test" },
                { "WaspTime Service Start On Reboot", "True" },
                // the supervisor restarts a thread that ended once an hour, not after the loops' stop (see Dispose)
                { "Supervisor Pooling", 3600000 },
            };
            for (int i = 0; i < settings.GetLength(0); i++)
                PelmeviaRegistry.SetRegistryValue(Options, (string)settings[i, 0], settings[i, 1]);

            m_Smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + SmtpPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            m_Smtp.OutputDataReceived += (s, e) => { lock (m_SmtpOutput) m_SmtpOutput.AppendLine(e.Data); };
            m_Smtp.BeginOutputReadLine();

            PelmeviaLogger.LogFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelriNex.log");
            Service = new PelriNex.PelriNex();
            Call("OnStart", new object[] { new string[0] }, typeof(ServiceBase));
            // Until the service's channel listens, a client call would register a client channel of the same name first.
            Until(() => { try { new TcpClient("127.0.0.1", Port).Close(); return true; } catch (SocketException) { return false; } });
            Remote = (PelmeviaTimeRemoteInterface)Activator.GetObject(typeof(PelmeviaTimeRemoteInterface),
                "tcp://127.0.0.1:" + Port + "/PelmeviaTimeRemote");
            Until(() => { try { return Remote.IsServiceUp(); } catch (Exception) { return false; } });
        }

        /// <summary>Runs one of the service's own (non-public) methods.</summary>
        public object Call(string sMethod, object[] args = null, Type type = null)
        {
            MethodInfo method = (type ?? typeof(PelriNex.PelriNex)).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic);
            return method.Invoke(Service, args ?? new object[0]);
        }

        /// <summary>Waits up to 30 s for the condition.</summary>
        public static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        public string SmtpOutput
        {
            get { lock (m_SmtpOutput) return m_SmtpOutput.ToString(); }
        }

        /// <summary>Runs SQL on the database the server uses.</summary>
        public static object Sql(string sSql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(Database.DbSettings.Wasptime))
            using (SqlCommand cmd = new SqlCommand(sSql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Call("OnStop", null, typeof(ServiceBase));
            // The service's two schedule loops see the stop after their minute's sleep. They are waited
            // for: the test host's exit would abort them inside their error handling (which logs the
            // exception's Source, null for an abort), and the host would report itself crashed.
            object pool = typeof(PelriNex.PelriNex).GetField("m_ServiceThreadSupervisor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Service);
            var threads = (System.Collections.Generic.Dictionary<Thread, ThreadStart>)pool.GetType().GetField("m_ThreadCollection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pool);
            foreach (Thread t in new System.Collections.Generic.List<Thread>(threads.Keys))
                if (t.Name == "Service...Run" || t.Name == "Service...Scheduler")
                    t.Join(65000);
            m_Smtp.Kill();
        }
    }

    [CollectionDefinition("TimeServer")]
    public class TimeServerCollection : ICollectionFixture<TimeServer>
    {
    }
}
