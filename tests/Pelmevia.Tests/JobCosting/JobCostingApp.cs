using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Pelmevia.Apps;
using Pelmevia.Generated;
using Pelmevia.JobCosting.UI;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;
using Xunit;

namespace Pelmevia.Tests.JobCosting
{
    /// <summary>
    /// The job costing program as MainEntry.Main starts it, up to its activation check (which the
    /// licence stand-in never passes): resources, the time server of the TimeServer fixture found
    /// through the current user's settings, the startup packet, the database. Its forms are then
    /// created and driven here; Modal answers the dialogs they open.
    /// </summary>
    static class JobCostingApp
    {
        private static bool s_bStarted;

        public static void Start()
        {
            if (s_bStarted)
                return;
            // The server runs in the same process: its log, settings keys and database members
            // (which PelmeviaApps sets to the program's defaults) are given back after the start.
            string sLog = PelmeviaLogger.LogFileName, sProductKey = PelmeviaRegistry.BaseProductKey, sKey = PelmeviaRegistry.BaseKey;
            string[] asDb = { PelmeviaMembers.ServerName, PelmeviaMembers.DatabaseName, PelmeviaMembers.DatabaseLogin, PelmeviaMembers.DatabasePassword, PelmeviaMembers.Integrated };
            new PelmeviaApps();
            PelmeviaLogger.LogFileName = sLog;
            PelmeviaMembers.ServerName = asDb[0];
            PelmeviaMembers.DatabaseName = asDb[1];
            PelmeviaMembers.DatabaseLogin = asDb[2];
            PelmeviaMembers.DatabasePassword = asDb[3];
            PelmeviaMembers.Integrated = asDb[4];
            WtResourceInternal.InitializeResources();
            WtLanguageStrings.ProductName = WtLanguageStrings.MAIN_TITLE;
            PelmeviaMembers.AppIcon = WtIcons.App;
            PelmeviaRegistry.BaseProductKey = @"Software\Pelmevia Technologies\PelmeviaTime5\";
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", "127.0.0.1");
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", TimeServer.Port);
            Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
            Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
            Members.m_RemoteObject = null;
            Assert.True((bool)Call(typeof(MainEntry), "InitializeService"));
            Members.m_StartupPacket = Members.m_RemoteObject.GetStartupPacket();
            Assert.True((bool)Call(typeof(MainEntry), "InitializeDatabase"));
            // The user the login gives the main form: an administrator (the views keep their
            // preferences under the user's key).
            JobCostingMainForm.CurrentLoggedOnUser = new WtEmployee();
            JobCostingMainForm.CurrentLoggedOnUser.EmpKey = 1;
            JobCostingMainForm.CurrentLoggedOnUser.EmpLogin = "tester";
            PelmeviaRegistry.BaseProductKey = sProductKey;
            PelmeviaRegistry.BaseKey = sKey;
            s_bStarted = true;
        }

        /// <summary>A non-public static method of a type, or a non-public method of an object.</summary>
        public static object Call(object target, string sMethod, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(flags | BindingFlags.DeclaredOnly))
                    if (m.Name == sMethod && m.GetParameters().Length == args.Length)
                        return m.Invoke(target is Type ? null : target, args);
            }
            throw new MissingMethodException(sMethod);
        }

        /// <summary>Clicks a button of a form, shown or not (PerformClick needs it shown).</summary>
        public static void Click(object form, string sButton)
        {
            Call(Get<Control>(form, sButton), "OnClick", EventArgs.Empty);
        }

        /// <summary>A non-public field of an object (its controls).</summary>
        public static T Get<T>(object target, string sField)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(sField, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(sField);
        }

        public static object Sql(string sSql, params object[] values)
        {
            return TimeServer.Sql(sSql, values);
        }

        /// <summary>A number no other test run has used yet, for badges, names and numbers.</summary>
        public static int Unique()
        {
            return (int)(DateTime.Now.Ticks / 10000 % 100000000) + s_nNext++;
        }
        private static int s_nNext;
    }

    /// <summary>
    /// Answers the modal windows the code under test opens while it waits in ShowDialog: each
    /// window of an expected type goes to its handler, a message box is closed with its text kept
    /// in Messages. Dispose stops answering.
    /// </summary>
    sealed class Modal : IDisposable
    {
        private readonly Timer m_Timer = new Timer();
        private readonly Dictionary<Type, Action<Form>> m_Handlers = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> m_Answered = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();

        public Modal()
        {
            m_Timer.Interval = 100;
            m_Timer.Tick += OnTick;
            m_Timer.Start();
        }

        public Modal On<T>(Action<T> handler) where T : Form
        {
            return On(typeof(T), f => handler((T)f));
        }

        /// <summary>The same for a window whose class is not public.</summary>
        public Modal On(Type form, Action<Form> handler)
        {
            m_Handlers[form] = handler;
            return this;
        }

        private void OnTick(object sender, EventArgs e)
        {
            // a dialog closed and shown again (a login asked once more) is answered again
            m_Answered.RemoveWhere(f => !f.Visible);
            foreach (Form f in new List<Form>(ToList(Application.OpenForms)))
            {
                if (!f.Visible || !f.Modal || !m_Answered.Add(f))
                    continue;
                Action<Form> handler;
                if (m_Handlers.TryGetValue(f.GetType(), out handler))
                {
                    handler(f);
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                }
            }
        }

        private static List<Form> ToList(FormCollection forms)
        {
            List<Form> list = new List<Form>();
            foreach (Form f in forms)
                list.Add(f);
            return list;
        }

        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
            // The windows the test left to the collector free their X11 back buffers in finalizers
            // (Control.DoubleBuffer); they run here, on the idle display, and not while the test
            // host unloads the domain, where Mono's X11 driver crashes or hangs on them.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
