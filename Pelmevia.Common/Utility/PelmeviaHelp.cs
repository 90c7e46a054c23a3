/*
 * Opens the help file at a numbered topic, its contents, its index or its search page. Initialize
 * stores the file's path once, and every Show method passes that path to
 * System.Windows.Forms.Help, so Initialize must run first. The ShowHelpTopic overloads for the
 * Help and HelpTopics enums cast the value to int and go through the int overload.
 */
using System.Windows.Forms;

namespace Pelmevia.Utility
{
    /// <summary>Help topics shown by their own name.</summary>
    public enum Help
    {
        ABOUT = 1
    }

    /// <summary>
    /// No ShowHelpTopic overload takes this enum, WTHelpTopics or PelmeviaHelpApplicationTopic, so
    /// cast a value to int to show it.
    /// </summary>
    public enum WTHELP_TOPICS
    {
        LICENSE_KEY = 2
    }

    /// <summary>
    /// The program's help file: set once by Initialize, then opened at a topic, its contents, its
    /// index or its search page.
    /// </summary>
    public class PelmeviaHelp
    {
        public enum HelpTopics
        {
            CreatingTimeSyncTask = 30,
            CreatingDownloadTask = 31,
            CreateABackupTask = 32,
            HELPTOPIC_MODIFY_CLOCK = 33,
            SetupClock_ConnectClock_Form = 34,
            TransferFingerPrints = 35
        }

        public enum WTHelpTopics
        {
            JobCostingTasksDialogBox = 12
        }

        public enum PelmeviaHelpApplicationTopic
        {
            ViewDaysError = 6
        }

        private static string m_sHelpFile = "";

        public static void Initialize(string sHelpFile)
        {
            m_sHelpFile = sHelpFile;
        }

        public static void ShowHelpTopic(int nTopicId)
        {
            // The topic number is passed as its decimal text, e.g. HelpTopics.CreatingDownloadTask
            // as "31", and no owner window is given.
            System.Windows.Forms.Help.ShowHelp(null, m_sHelpFile, HelpNavigator.TopicId, nTopicId.ToString());
        }

        public static void ShowHelpTopic(HelpTopics topic)
        {
            ShowHelpTopic((int)topic);
        }

        public static void ShowHelpTopic(Help topic)
        {
            ShowHelpTopic((int)topic);
        }

        public static void ShowHelpTableOfContents(Control parent)
        {
            System.Windows.Forms.Help.ShowHelp(parent, m_sHelpFile, HelpNavigator.TableOfContents);
        }

        public static void ShowHelpIndex(Control parent)
        {
            System.Windows.Forms.Help.ShowHelpIndex(parent, m_sHelpFile);
        }

        public static void ShowHelpSearch(Control parent)
        {
            System.Windows.Forms.Help.ShowHelp(parent, m_sHelpFile, HelpNavigator.Find, "");
        }
    }
}
