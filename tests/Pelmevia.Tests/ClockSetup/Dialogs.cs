using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Pelmevia.Tests.ClockSetup
{
    /// <summary>
    /// Answers the windows a form opens while a test runs one of its handlers on this thread: a UI
    /// timer looks at the open forms every 100 ms; a message box is recorded as its text and closed
    /// with Answer; any other new form of a type given to On is handed once to its script (posted, so
    /// the script may open further dialogs). A script that fails closes its form; Dispose throws its error.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly Dictionary<string, Action<Form>> m_Scripts = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> m_Seen = new HashSet<Form>();
        private readonly Timer m_Timer = new Timer();
        private Exception m_Error;

        public Dialogs()
        {
            m_Timer.Interval = 100;
            m_Timer.Tick += delegate { Look(); };
            m_Timer.Start();
        }

        /// <summary>Runs the script on the next form whose class has this name.</summary>
        public void On(string sTypeName, Action<Form> script)
        {
            m_Scripts[sTypeName] = script;
        }

        private void Look()
        {
            // A form's Load may wait on a message box; scripts start only once no message box is open.
            bool bMessage = false;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null && !m_Seen.Contains(form))
                {
                    m_Seen.Add(form);
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                }
                bMessage |= text != null;
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (bMessage || m_Seen.Contains(form) || !form.Visible)
                    continue;
                Action<Form> script;
                if (m_Scripts.TryGetValue(form.GetType().Name, out script))
                {
                    m_Seen.Add(form);
                    m_Scripts.Remove(form.GetType().Name);
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            script(form);
                        }
                        catch (Exception ex)
                        {
                            m_Error = m_Error ?? ex;
                            form.Close();
                        }
                    }));
                }
            }
        }

        public void Dispose()
        {
            m_Timer.Dispose();
            if (m_Error != null)
                throw new Exception("A dialog's script failed", m_Error);
        }

        /// <summary>A non-public field's value.</summary>
        public static T Get<T>(object owner, string sField)
        {
            return (T)owner.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a form's button, tool-strip button or menu item, as the user would.</summary>
        public static void Click(object owner, string sField)
        {
            object item = Get<object>(owner, sField);
            item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
        }
    }
}
