/*
 * Adds read-only static text properties to the partial WtLanguageStrings class. Each one looks up
 * a resource key spelled the same as its own name through the shared WtResourceBase.rmRes at the
 * moment it is read. Nothing is cached, so every read checks rmRes again, and a replaced resource
 * source shows up on the next read. When rmRes is null, each property returns the same
 * WtResourceInternal.m_sNullResources text instead of its own. Found text has every two-character
 * sequence of backslash and n turned into a real line break, so stored messages can span lines.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace PelviRix
{
    public partial class WtLanguageStrings
    {

        private static string m_ProductName = "";

        /// <summary>
        /// The null test comes first because rmRes is dereferenced only on the other branch. With
        /// no resource source, the getter never touches it and hands back the shared fallback text.
        /// </summary>
        public static string CBO_CHOICE_ALLCLOCKS
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("CBO_CHOICE_ALLCLOCKS").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// Each getter repeats the lookup rather than storing the result. A window that reads this
        /// title once at startup and again after rmRes changes can therefore get two different
        /// texts.
        /// </summary>
        public static string TITLE_AUTOMATICDOWNLOAD
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("TITLE_AUTOMATICDOWNLOAD").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// Replace works on the literal two characters backslash and n, not on an escape. For
        /// example, a value stored as Save changes?\nReload, with a plain backslash and n, comes
        /// back as two lines: Save changes? and Reload.
        /// </summary>
        public static string MSG_SCHEDULE_CHANGE_DOYOUSAVE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_SCHEDULE_CHANGE_DOYOUSAVE").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// Every occurrence is replaced, not just the first. Text holding two backslash-n pairs
        /// yields three lines, and text holding none comes back with its characters unchanged.
        /// </summary>
        public static string PICK_CLOCK_DOWNLOAD
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PICK_CLOCK_DOWNLOAD").Replace("\\n", "\n")); 
        } }
        public static string PICK_CLOCK_SYNC
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PICK_CLOCK_SYNC").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// The key string must match the resource entry exactly. Here, and in every other property
        /// of this file, it is spelled the same as the property name, which is the rule to keep
        /// when adding one.
        /// </summary>
        public static string PICK_TIME
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PICK_TIME").Replace("\\n", "\n")); 
        } }
        public static string PICK_FREQ_DOWNLOAD
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PICK_FREQ_DOWNLOAD").Replace("\\n", "\n")); 
        } }
        public static string PICK_FREQ_SYNC
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PICK_FREQ_SYNC").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// The fallback is returned as is, without the Replace step. Any backslash-n characters it
        /// holds stay literal, unlike text that comes from rmRes.
        /// </summary>
        public static string LABEL_ENABLED
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("LABEL_ENABLED").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// Every property shares one fallback. With rmRes null, all prompts, titles and values in
        /// this file read alike, and no screen can tell them apart by their text until resources
        /// are available.
        /// </summary>
        public static string MSG_PLEASE_SELECTACLOCK
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_PLEASE_SELECTACLOCK").Replace("\\n", "\n")); 
        } }
        public static string MSG_PLEASE_SELECTAFREQ
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_PLEASE_SELECTAFREQ").Replace("\\n", "\n")); 
        } }
        public static string MSG_PLEASE_SELECTBACKUPFILE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_PLEASE_SELECTBACKUPFILE").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// A caller that copies this text into a control keeps what it got at that moment. Setting
        /// rmRes afterwards changes only later reads, not text already shown.
        /// </summary>
        public static string LABEL_DESCRIPTION
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("LABEL_DESCRIPTION").Replace("\\n", "\n")); 
        } }
        public static string LABEL_BACKUPFILE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("LABEL_BACKUPFILE").Replace("\\n", "\n")); 
        } }
        public static string GROUP_TIMEFREQUENCY
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("GROUP_TIMEFREQUENCY").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// PROMPT_SELECTCLOCK and PROMPT_SELECT below are separate keys. Neither is built from the
        /// other, so each needs its own entry in the resources.
        /// </summary>
        public static string PROMPT_SELECTCLOCK
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PROMPT_SELECTCLOCK").Replace("\\n", "\n")); 
        } }
        public static string PROMPT_SELECT
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("PROMPT_SELECT").Replace("\\n", "\n")); 
        } }
        public static string TITLE_AUTOMATICSYNC
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("TITLE_AUTOMATICSYNC").Replace("\\n", "\n")); 
        } }
        public static string TITLE_AUTOMATICBACKUP
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("TITLE_AUTOMATICBACKUP").Replace("\\n", "\n")); 
        } }
        public static string MSG_SCHEDULESAVEOK
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_SCHEDULESAVEOK").Replace("\\n", "\n")); 
        } }
        public static string MSG_SCHEDULEDELETEOK
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_SCHEDULEDELETEOK").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// The key keeps the property's spelling character for character. Renaming only the
        /// property's key string, or only the resource entry, means the two no longer match.
        /// </summary>
        public static string MSG_CANNOTRETRETRIECESCHEDULERECORD
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_CANNOTRETRETRIECESCHEDULERECORD").Replace("\\n", "\n")); 
        } }
        public static string TITLE_SELECTBACKUPFILE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("TITLE_SELECTBACKUPFILE").Replace("\\n", "\n")); 
        } }
        public static string LABEL_DATE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("LABEL_DATE").Replace("\\n", "\n")); 
        } }
        public static string LABEL_TIME
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("LABEL_TIME").Replace("\\n", "\n")); 
        } }
        public static string ERROR_CHANGE_CLOCK_TIME
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("ERROR_CHANGE_CLOCK_TIME").Replace("\\n", "\n")); 
        } }
        public static string ERROR_NO_CONNECTION_SOCKET
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("ERROR_NO_CONNECTION_SOCKET").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// VALUE_ONCE through VALUE_MONTHLY, and the active, inactive, pass and fail values after
        /// them, are plain lookups like the rest. None depends on another property or on the order
        /// in which they are read.
        /// </summary>
        public static string VALUE_ONCE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_ONCE").Replace("\\n", "\n")); 
        } }
        public static string VALUE_DAILY
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_DAILY").Replace("\\n", "\n")); 
        } }
        public static string VALUE_WEEKLY
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_WEEKLY").Replace("\\n", "\n")); 
        } }
        public static string VALUE_MONTHLY
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_MONTHLY").Replace("\\n", "\n")); 
        } }
        public static string VALUE_ACTIVE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_ACTIVE").Replace("\\n", "\n")); 
        } }
        public static string VALUE_INACTIVE
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_INACTIVE").Replace("\\n", "\n")); 
        } }
        public static string VALUE_PASS
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_PASS").Replace("\\n", "\n")); 
        } }
        public static string VALUE_FAIL
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("VALUE_FAIL").Replace("\\n", "\n")); 
        } }
        /// <summary>
        /// The last property follows the same pattern: a ternary on rmRes, a lookup by its own
        /// name, and the line-break conversion. A property added after it needs all three to behave
        /// like its neighbours.
        /// </summary>
        public static string MSG_CANNOT_ADD_ADDITIONAL_LORRITOR_CLOCKS
        { get { 
                return ((WtResourceBase.rmRes == null)
                    ? WtResourceInternal.m_sNullResources
                    : WtResourceBase.rmRes.GetString("MSG_CANNOT_ADD_ADDITIONAL_LORRITOR_CLOCKS").Replace("\\n", "\n")); 
        } }

    } // end of class WtLanguageStrings

} // end of namespace PelviRix
