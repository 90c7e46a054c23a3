using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using Pelmevia.Updates;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>The main window's own jobs (File menu), each opened as MainApp opens it.</summary>
    [Collection("TimeServer")]
    public class MainWindowTests
    {
        public MainWindowTests(TimeServer server)
        {
            TimeAttendanceApp.Start();
        }

        [Fact]
        public void ServerTimeZoneIsStoredInGlobals()
        {
            string sBefore = Members.m_Globals.SysServerTimeZone;
            string sChosen = null;
            try
            {
                using (new Modal().On<ServerTimeZone>(f =>
                {
                    ComboBox zones = Get<ComboBox>(f, "cbTimeZones");
                    zones.SelectedIndex = zones.SelectedIndex == 0 ? 1 : 0;
                    sChosen = Get<System.Collections.Generic.List<string>>(f, "m_alKeys")[zones.SelectedIndex];
                    Click(f, "btnOK");
                }))
                using (ServerTimeZone stzForm = new ServerTimeZone())
                {
                    Assert.Equal(DialogResult.OK, stzForm.ShowDialog());
                }
                Members.PopulateGlobals();
                Assert.Equal(sChosen, Members.m_Globals.SysServerTimeZone);
                Assert.NotNull(Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones()[sChosen].StandardName);
            }
            finally
            {
                Sql("UPDATE globals SET sys_server_time_zone = @p0 WHERE sys_id = 1", (object)sBefore ?? DBNull.Value);
                Members.PopulateGlobals();
            }
        }

        [Fact]
        public void UpdateCheckReadsTheVersionFileTheSettingNames()
        {
            string sLink = "http://127.0.0.1/download/" + Unique();
            string sXml = "<xml><product><name>PelmeviaTime</name><language_id>EN</language_id><latest_version>6.1.15</latest_version>" +
                "<build_no>08.01.11</build_no><release_date>2011-08-01</release_date><version_detail><version_no>6.1.14</version_no>" +
                "<mandatory>false</mandatory><release_date>2011-07-14</release_date><in_distribution>true</in_distribution>" +
                "<web_download>true</web_download><patch_release>false</patch_release><paid_upgrade>false</paid_upgrade>" +
                "<download_link>" + sLink + "</download_link><note>fixes</note></version_detail></product></xml>";
            string sUrl = "http://127.0.0.1:" + (TimeServer.Port + 15) + "/";
            string sFolder = Path.Combine(Path.GetTempPath(), "ta" + Unique());
            Directory.CreateDirectory(sFolder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(sUrl);
            listener.Start();
            Thread server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] abXml = Encoding.UTF8.GetBytes(sXml);
                        context.Response.OutputStream.Write(abXml, 0, abXml.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            });
            server.IsBackground = true;
            server.Start();
            try
            {
                PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Version Check Address", sUrl + "ProductVersion.xml");
                WebUpdates.WorkingDirectory = sFolder;
                Members.m_sAppVersion = "6.1.14";

                // as MainApp.AutoCheckUpdates: an optional update is shown with its download link
                string sDownloadUserURL = "http://updates.example/auto_updates";
                Assert.Equal(1, WebUpdates.CheckForUpdateByVersion(3, 0, "EN", Members.m_sAppVersion, ref sDownloadUserURL));
                string sShown = null;
                using (new Modal().On<CheckVersionMsg>(f =>
                {
                    sShown = Get<Label>(f, "lblMessage").Text + "|" + Get<LinkLabel>(f, "llDownload").Text;
                    Click(f, "btnOK");
                }))
                using (CheckVersionMsg cvm = new CheckVersionMsg())
                {
                    cvm.MessageToDisplay = WtLanguageStrings.NEWER_VERSION_READY;
                    cvm.MessageSeverity = CheckVersionMsg.MessageSeverityLevel.WARNING;
                    cvm.DownloadLink = sDownloadUserURL;
                    cvm.ShowDialog();
                }
                Assert.Equal("NEWER_VERSION_READY|" + sLink, sShown);

                // the latest version is already current
                Assert.Equal(0, WebUpdates.CheckForUpdateByVersion(3, 0, "EN", "6.1.15", ref sDownloadUserURL));
                Assert.Empty(Directory.GetFiles(sFolder));
            }
            finally
            {
                listener.Stop();
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(PelmeviaRegistry.BaseProductKey + "Options", true))
                    key.DeleteValue("Version Check Address", false);
                Directory.Delete(sFolder, true);
            }
        }
    }
}
