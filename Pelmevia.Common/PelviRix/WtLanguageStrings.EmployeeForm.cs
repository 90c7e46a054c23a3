/*
 * Supplies localized display text as static read-only properties, one per resource entry. Each
 * getter first checks the shared manager WtResourceBase.rmRes. If it is null, the getter returns
 * WtResourceInternal.m_sNullResources. Otherwise it looks up a key spelled the same as the
 * property and turns each escaped backslash-n in the stored text into a real line feed. No state
 * is kept in this class: every read consults rmRes again, so assigning the manager later takes
 * effect on the next read, and no call order is needed beyond having rmRes set before real text is
 * wanted.
 */
using System;
using System.Resources;

namespace PelviRix
{
    /// <summary>
    /// Class for 'Wasp Time' application strings
    /// </summary>
    public partial class WtLanguageStrings
    {
        /// <summary>
        /// Label text
        /// </summary>
        public static string DIALOG_VIEW_DAY_PUNCHES_LABEL_ALLOCATED_TIME
        {
            // Evaluated on every read with no cached value, so each access repeats the null test,
            // the resource lookup and the newline conversion below.
            get
            {
                // The manager is tested before any use of it, so reading this before rmRes is
                // assigned yields fallback text instead of a NullReferenceException from the
                // lookup.
                if (WtResourceBase.rmRes == null)
                {
                    // The fallback is returned as it stands, without the newline conversion
                    // applied to looked-up text, and it is the same value every property here
                    // returns in this state.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // GetString resolves the key against the current UI culture at call time. In C#
                   // the literal "\\n" is the two characters backslash and n, so stored text A\nB,
                   // written with a real backslash, comes back as A, a single line feed, then B.
                   return (WtResourceBase.rmRes.GetString("DIALOG_VIEW_DAY_PUNCHES_LABEL_ALLOCATED_TIME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Dialog title
        /// </summary>
        public static string DIALOG_VIEW_DAY_PUNCHES_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key string is written out apart from the property name. Renaming the
                   // property leaves this literal unchanged, so the resource entry name must be
                   // kept in step by hand.
                   return (WtResourceBase.rmRes.GetString("DIALOG_VIEW_DAY_PUNCHES_TITLE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Window title
        /// </summary>
        public static string TITLE_FORM_EDITREPORTS
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Only backslash-n is converted: a stored A\tB keeps its backslash and t, and
                   // no carriage return is added, so the result holds a bare line feed rather than
                   // Environment.NewLine.
                   return (WtResourceBase.rmRes.GetString("TITLE_FORM_EDITREPORTS").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Window title
        /// </summary>
        public static string TITLE_FORM_NEWREPORT
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Every occurrence is replaced, not just the first, so a stored One\nTwo\nThree
                   // comes back as three lines.
                   return (WtResourceBase.rmRes.GetString("TITLE_FORM_NEWREPORT").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string BROWSE_REPORTS_FILTER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Any backslash followed by n in the stored value is converted, even one meant
                   // literally; a path written as C:\new would come back as C:, a line break, then
                   // ew.
                   return (WtResourceBase.rmRes.GetString("BROWSE_REPORTS_FILTER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string SELECT_REPORTFILE_FORIMPORT
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // With a doubled backslash in the stored text, as in x\\ny, Replace pairs the
                   // second backslash with the n, giving x\ followed by a line break and y.
                   return (WtResourceBase.rmRes.GetString("SELECT_REPORTFILE_FORIMPORT").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Message text
        /// </summary>
        public static string LBL_REPORT_FILENAME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key must exist in the neutral resources or in a matching culture.
                   // GetString returns null for an unknown name, and Replace is then invoked on
                   // that result.
                   return (WtResourceBase.rmRes.GetString("LBL_REPORT_FILENAME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string LBL_REPORT_NAME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key is matched as written, and by default case matters, so a differently
                   // cased entry such as lbl_report_name would not be found by this lookup.
                   return (WtResourceBase.rmRes.GetString("LBL_REPORT_NAME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string LBL_ACTIVE
        {
            // A static getter with no setter, so the text can change only through the resource
            // data or through rmRes itself, never by assignment from callers.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("LBL_ACTIVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string GRP_CUSTOM
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // An empty stored value passes through as an empty string. Only a null manager
                   // triggers the fallback, so blank text here means the entry exists but is
                   // empty.
                   return (WtResourceBase.rmRes.GetString("GRP_CUSTOM").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string LBL_CUSTOMINFO
        {
            // Callers that need this text many times, for example while filling a list, can read
            // it once into a local, since each read repeats the lookup and the conversion.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("LBL_CUSTOMINFO").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string LBL_MANAGER_ID
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // Because rmRes is checked on each read, assigning the manager later changes
                    // what this returns from the next read onward, with no reset step.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("LBL_MANAGER_ID").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Message text
        /// </summary>
        public static string MSG_ENTER_REPORTNAME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Replace touches only backslash-n pairs, so braces or other placeholder text
                   // in the stored message stay intact for whatever formatting the caller applies.
                   return (WtResourceBase.rmRes.GetString("MSG_ENTER_REPORTNAME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Message text
        /// </summary>
        public static string MSG_ENTER_REPORTFILENAME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The conversion runs after the lookup, so it applies equally to neutral text
                   // and to culture-specific text returned for the current UI culture.
                   return (WtResourceBase.rmRes.GetString("MSG_ENTER_REPORTFILENAME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Message text
        /// </summary>
        public static string MSG_ENTER_SAVEOK
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Switching CurrentUICulture between two reads makes the second read return the
                   // text for the new culture, since nothing is cached here.
                   return (WtResourceBase.rmRes.GetString("MSG_ENTER_SAVEOK").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Message text
        /// </summary>
        public static string MSG_ENTER_SAVEFAILED
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // When the current culture has no entry for this key, the lookup falls back to
                   // the parent culture and then to the neutral resources.
                   return (WtResourceBase.rmRes.GetString("MSG_ENTER_SAVEFAILED").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Message text
        /// </summary>
        public static string MSG_DOYOUWANTTOSAVE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // This branch skips the lookup entirely, so no resource or culture exception
                    // can come from this property while rmRes is null.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("MSG_DOYOUWANTTOSAVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string LBL_SHOWALL
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key literal repeats the property name. A property copied from another
                   // that kept the old key would return that other entry's text without any error.
                   return (WtResourceBase.rmRes.GetString("LBL_SHOWALL").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string LBL_SHOWACTIVE
        {
            // Follows the same three steps as every getter here: null test on rmRes, lookup of the
            // key LBL_SHOWACTIVE, then newline conversion.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("LBL_SHOWACTIVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string LBL_SHOWINACTIVE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Text stored with real line breaks instead of backslash-n is returned with
                   // those breaks unchanged; Replace finds nothing to convert.
                   return (WtResourceBase.rmRes.GetString("LBL_SHOWINACTIVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Tab Text
        /// </summary>
        public static string EMP_TABMANAGE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // A null manager gives the shared fallback here as well, so several tabs or
                    // labels read in that state all show the same text.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_TABMANAGE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Checkbox text
        /// </summary>
        public static string EMP_CBALLOW
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The result is a new string whenever a backslash-n pair was present. The
                   // stored resource value itself is not altered by the conversion.
                   return (WtResourceBase.rmRes.GetString("EMP_CBALLOW").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLJOB
        {
            // Reads rmRes twice, once for the test and once for the lookup, with no lock, and
            // takes whatever manager is in place at the time of the second read.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_LBLJOB").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBLOGIN
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The lookup key is the exact literal EMP_GBLOGIN; a resource file that names
                   // the entry differently will not satisfy it.
                   return (WtResourceBase.rmRes.GetString("EMP_GBLOGIN").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLVERIFYPASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // If the entry holds a two-line caption, it must be stored as backslash-n; for
                   // example Verify\nPassword becomes Verify, a line feed, then Password.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLVERIFYPASSWORD").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLPASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The returned value is display text only; this getter neither reads nor checks
                   // any input value, so no text entered by a user is involved.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLPASSWORD").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLUSERSECURITY
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // The fallback comes from WtResourceInternal, whereas the manager comes from
                    // WtResourceBase; the two are read independently on each call.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_LBLUSERSECURITY").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLUSERID
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // GetString is called with only the key, so the culture comes from the current
                   // thread's UI culture rather than from any argument passed here.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLUSERID").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBDATES
        {
            // Unlike the other getters, nothing here depends on any earlier read; properties can
            // be read in any order and any number of times.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_GBDATES").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLNEXTREVIEW
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A leading or trailing backslash-n is also converted, so a stored \nText comes
                   // back starting with a blank line.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLNEXTREVIEW").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLENDDATE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A backslash at the very end of the stored text has no n after it, so it is
                   // left as is by the conversion.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLENDDATE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLSTARTDATE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Converted text keeps its length rule: each backslash-n pair of two characters
                   // becomes one line feed, so a stored eight-character A\nB\nC\n... shrinks by
                   // one character per pair.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLSTARTDATE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBHR
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A short group caption passes through Replace unchanged when it holds no
                   // backslash-n, yielding text equal to the stored value.
                   return (WtResourceBase.rmRes.GetString("EMP_GBHR").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLOFFICEPHONE
        {
            // The getter takes no parameters and holds no locals; its result depends only on
            // rmRes, the current UI culture and the stored entry.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_LBLOFFICEPHONE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLSUPERVISOR
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // The fallback is returned by reference from the static field, so every read
                    // in the null state yields that same value.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_LBLSUPERVISOR").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLGROUP
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Keys are looked up one at a time; no batch or preload happens, so the first
                   // read of each key does its own resource access.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLGROUP").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLDEPARTMENT
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A line feed in a single-line label may wrap or be shown as a box depending on
                   // the control; keep backslash-n out of stored text meant for one line.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLDEPARTMENT").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLBADGENUMBER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The returned text is not trimmed, so spaces stored around the entry value
                   // reach the caller unchanged.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLBADGENUMBER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBSTATUS
        {
            // Removing this property would not remove the resource entry, and removing the entry
            // would leave this getter's lookup without its key.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_GBSTATUS").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBLEAVE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The lookup runs for EMP_RBLEAVE whenever rmRes is set, whatever the current
                   // culture, with the neutral value used when no closer culture matches.
                   return (WtResourceBase.rmRes.GetString("EMP_RBLEAVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBINACTIVE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // When rmRes is null, no culture is consulted at all, so switching culture has
                    // no effect on what this branch returns.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_RBINACTIVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBACTIVE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Three entries, EMP_RBACTIVE, EMP_RBINACTIVE and EMP_RBLEAVE, are read by
                   // separate getters; nothing ties their texts together or checks that they
                   // differ.
                   return (WtResourceBase.rmRes.GetString("EMP_RBACTIVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Tab Text
        /// </summary>
        public static string EMP_TABPAY
        {
            // Reading this has no side effects beyond allocating a string, so it can be called
            // from any code path that needs the caption.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_TABPAY").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GROUPBOX1
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key EMP_GROUPBOX1 is used exactly as written; only the resource entry
                   // decides the text shown, not the name.
                   return (WtResourceBase.rmRes.GetString("EMP_GROUPBOX1").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_BTNRATEDELETE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The conversion is ordinal, so only the exact characters backslash and n
                   // match; other characters that look similar are not converted.
                   return (WtResourceBase.rmRes.GetString("EMP_BTNRATEDELETE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_BTNNEWRATE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Two reads in a row with no change to rmRes or culture return equal text,
                   // though not necessarily the same string instance.
                   return (WtResourceBase.rmRes.GetString("EMP_BTNNEWRATE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBTYPE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // Missing the fallback branch's text is not possible here: the fallback field
                    // is read directly, with no null test on it.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_GBTYPE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBPARTTIME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // An entry stored with a backslash-n between words, as Part\ntime, comes back
                   // split over two lines at that point.
                   return (WtResourceBase.rmRes.GetString("EMP_RBPARTTIME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBFULLTIME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The lookup can raise an exception only from GetString itself, for example
                   // when no resource set at all can be found for the current culture or the
                   // neutral one.
                   return (WtResourceBase.rmRes.GetString("EMP_RBFULLTIME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBCLASS
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key here, EMP_GBCLASS, must match the resource entry character for
                   // character, including the underscore.
                   return (WtResourceBase.rmRes.GetString("EMP_GBCLASS").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLRATEEFFECTIVE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A stored caption such as Rate\nEffective produces two lines; without the
                   // backslash-n it stays on one.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLRATEEFFECTIVE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLRATE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // This return statement is the only path that reads resource data. The branch
                   // above is the only path that uses the fallback.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLRATE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBSALARIED
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Like its sibling keys, this entry is fetched by name on demand; adding a new
                   // choice means adding both a resource entry and a getter of this shape.
                   return (WtResourceBase.rmRes.GetString("EMP_RBSALARIED").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBHOURLY
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A value with a literal backslash meant to stay visible must not be followed
                   // by n, since that pair is always turned into a line feed.
                   return (WtResourceBase.rmRes.GetString("EMP_RBHOURLY").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Tab Text
        /// </summary>
        public static string EMP_TABPERSONAL
        {
            // The getter does not inspect where it is called from; tabs and labels alike receive
            // the same looked-up text.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_TABPERSONAL").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBCONTACT
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The neutral resources supply the text when the current UI culture has no
                   // translation for EMP_GBCONTACT.
                   return (WtResourceBase.rmRes.GetString("EMP_GBCONTACT").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLCOUNTRY
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A country caption stored as a single word passes through Replace unchanged
                   // when no backslash-n is present.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLCOUNTRY").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLEMAIL
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The result is plain text; any at-sign or punctuation in the stored value is
                   // returned untouched by the conversion.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLEMAIL").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLPHONE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // Fallback text here is shared with all the other getters, so a screen read
                    // before rmRes is set shows identical captions throughout.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_LBLPHONE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLZIP
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The lookup uses the literal EMP_LBLZIP; resource editors must keep that exact
                   // name for the entry.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLZIP").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLSTATE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Because this runs after the lookup, a translation that adds backslash-n gets
                   // its line breaks even when the neutral text has none.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLSTATE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLCITY
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Stored text City\n with a trailing pair returns City followed by a line feed,
                   // which some controls show as an extra blank line.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLCITY").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLADDRESS
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A multi-line address caption needs one backslash-n per break; A\nB\nC yields
                   // three lines, one per segment.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLADDRESS").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBDEMO
        {
            // Each read takes the manager afresh, so replacing rmRes with a manager for other
            // resources changes this text from the next read.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_GBDEMO").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLBIRTHDATE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Returns the stored caption only; this getter has no part in parsing or
                   // checking any date value.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLBIRTHDATE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLGENDER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    // Reached only while rmRes is null; the text returned is
                    // WtResourceInternal.m_sNullResources, not anything keyed to EMP_LBLGENDER.
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_LBLGENDER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBFEMALE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Choices such as this one and EMP_RBMALE are independent lookups; each can be
                   // translated or left untranslated on its own.
                   return (WtResourceBase.rmRes.GetString("EMP_RBFEMALE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBMALE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key EMP_RBMALE is passed unchanged to GetString; it is not combined with
                   // any prefix or culture name.
                   return (WtResourceBase.rmRes.GetString("EMP_RBMALE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLRACE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Whatever characters the entry holds are returned after the conversion alone;
                   // no encoding or escaping is applied for the UI.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLRACE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBALASKAN
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The entry EMP_RBALASKAN must exist in the neutral resources at least, so that
                   // any culture lacking it still has a value to fall back to.
                   return (WtResourceBase.rmRes.GetString("EMP_RBALASKAN").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEOTHER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A stored value of Other with no backslash-n comes back exactly as stored.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEOTHER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEISLANDER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // As with every getter here, this returns a caption only and holds no selection
                   // state; the chosen value lives with whatever control uses it.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEISLANDER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEASIAN
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Long captions split by backslash-n become several lines; for example A\nB
                   // turns into two lines of one word each.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEASIAN").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEINDIAN
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The literal key EMP_RBRACEINDIAN is the only link between this getter and its
                   // entry; nothing checks that link at build time.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEINDIAN").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEHISPANIC
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Culture fallback means a partial translation still yields text: keys absent
                   // from it are taken from the parent or neutral resources.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEHISPANIC").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEBLACK
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A value read while rmRes is null is not refreshed later; callers holding that
                   // string must read again once the manager is set.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEBLACK").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_RBRACEWHITE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The conversion is applied on each read, so the same stored entry always
                   // yields the same converted text for a given culture.
                   return (WtResourceBase.rmRes.GetString("EMP_RBRACEWHITE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLSSN
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Returns caption text only; no masking or formatting of any number is done by
                   // this getter.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLSSN").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Tab Text
        /// </summary>
        public static string EMP_TABNOTES
        {
            // Tab captions are fetched like labels; the getter does not know or care which kind of
            // control shows the result.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   return (WtResourceBase.rmRes.GetString("EMP_TABNOTES").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBEMERGENCY
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // EMP_GBEMERGENCY is looked up as given; a stored value with backslash-n gives
                   // a multi-line group caption.
                   return (WtResourceBase.rmRes.GetString("EMP_GBEMERGENCY").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GBNOTES
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Text for EMP_GBNOTES comes from the resources only; no part of it is built in
                   // code.
                   return (WtResourceBase.rmRes.GetString("EMP_GBNOTES").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_BTNADDNOTE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A button caption containing backslash-n would be split onto two lines once
                   // converted, for example Add\nNote into Add and Note.
                   return (WtResourceBase.rmRes.GetString("EMP_BTNADDNOTE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_BUTTON1
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key EMP_BUTTON1 is used exactly as spelled, including the trailing digit.
                   return (WtResourceBase.rmRes.GetString("EMP_BUTTON1").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Tooltip text
        /// </summary>
        public static string EMP_TOOLBUTTONPREVIOUS
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Tooltip text often spans lines; each backslash-n stored in the entry becomes
                   // one line feed in the tooltip text returned.
                   return (WtResourceBase.rmRes.GetString("EMP_TOOLBUTTONPREVIOUS").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Tooltip text
        /// </summary>
        public static string EMP_TOOLNEXT
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Shares the fallback used by the previous-button tooltip and all other
                   // getters, so both tooltips match while rmRes is null.
                   return (WtResourceBase.rmRes.GetString("EMP_TOOLNEXT").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLMIDDLE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A missing EMP_LBLMIDDLE entry makes GetString return null for the Replace
                   // call here, so the entry must be present in the resources.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLMIDDLE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        public static string EMP_GPSEPERATOR
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key spelling EMP_GPSEPERATOR must match the resource entry exactly as it
                   // stands here.
                   return (WtResourceBase.rmRes.GetString("EMP_GPSEPERATOR").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_BTNCLOSE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Button text is returned unchanged apart from the backslash-n conversion; any
                   // mnemonic ampersand in the stored value is kept.
                   return (WtResourceBase.rmRes.GetString("EMP_BTNCLOSE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBFIRSTNAME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key is EMP_LBFIRSTNAME as written here; the entry in the resources must
                   // carry the same name.
                   return (WtResourceBase.rmRes.GetString("EMP_LBFIRSTNAME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_BTNHELP
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A caption stored with no backslash-n is returned equal to the stored value
                   // for the current culture.
                   return (WtResourceBase.rmRes.GetString("EMP_BTNHELP").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLLASTNAME
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Each call does its own lookup for EMP_LBLLASTNAME; reading it for many rows
                   // repeats that work each time.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLLASTNAME").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Label text
        /// </summary>
        public static string EMP_LBLEMPLOYEEID
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The text is returned unformatted; this getter has no part in producing or
                   // checking any identifier value.
                   return (WtResourceBase.rmRes.GetString("EMP_LBLEMPLOYEEID").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed when error
        /// occurs as unable to update record as record deleted or modified since edit started
        /// </summary>
        public static string ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A long error message can hold several backslash-n pairs, each turning into a
                   // line break, so one entry can span a paragraph.
                   return (WtResourceBase.rmRes.GetString("ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed when new/ edit Employee is successfully saved in database
        /// </summary>
        public static string SUCCESS_EMPLOYEE_SAVED
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Message text is fetched the moment it is read, so reading it after a culture
                   // change shows the message in the new UI culture.
                   return (WtResourceBase.rmRes.GetString("SUCCESS_EMPLOYEE_SAVED").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Edit employee form title.
        /// </summary>
        public static string EDITEMPLOYEEFORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Window titles usually stay on one line, so a backslash-n stored here would
                   // put a line feed into the title text.
                   return (WtResourceBase.rmRes.GetString("EDITEMPLOYEEFORM_TITLE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Error message to be displayed in case of SQL time out
        /// </summary>
        public static string EMPLOYEE_ERROR_MSG_HANDLE_SQLTIMEOUT
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Returns text only. Detecting the timeout and choosing to show this message
                   // both happen in callers, not here.
                   return (WtResourceBase.rmRes.GetString("EMPLOYEE_ERROR_MSG_HANDLE_SQLTIMEOUT").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String  to be displayed if the file 
        /// to be opened for import does not exist
        /// </summary>
        public static string FILE_OPEN_FAILED
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Braces or other placeholder text in the stored message are left for the
                   // caller; only backslash-n pairs are changed.
                   return (WtResourceBase.rmRes.GetString("FILE_OPEN_FAILED").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed if the Label 
        /// to be opened for printing stickers of punches does not exist
        /// </summary>
        public static string LABELER_FILE_NOT_EXIST
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A file name quoted inside the stored text that contains backslash-n would be
                   // split; keep such names out of stored values or insert them afterwards.
                   return (WtResourceBase.rmRes.GetString("LABELER_FILE_NOT_EXIST").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String  to be displayed if the no  records returned
        /// </summary>
        public static string ZERO_RECORD_RETURNED
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // Lookups are per key and per read; this message is fetched only when a caller
                   // asks for it.
                   return (WtResourceBase.rmRes.GetString("ZERO_RECORD_RETURNED").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed if the receipt printing fails
        /// </summary>
        public static string RECEIPT_PRINT_FAILURE
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // While rmRes is null, this message reads as the shared fallback, the same text
                   // returned by every other getter here.
                   return (WtResourceBase.rmRes.GetString("RECEIPT_PRINT_FAILURE").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed when the request is cancelled by the user
        /// </summary>
        public static string REQUEST_CANCELLED_BY_THE_USER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key is REQUEST_CANCELLED_BY_THE_USER; underscores are part of the name
                   // and must match the entry exactly.
                   return (WtResourceBase.rmRes.GetString("REQUEST_CANCELLED_BY_THE_USER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Thrown when the user does not select default printer
        /// </summary>
        public static string RESELECT_DEFAULT_PRINTER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A prompt stored as two sentences joined by backslash-n comes back as two
                   // lines in the message text.
                   return (WtResourceBase.rmRes.GetString("RESELECT_DEFAULT_PRINTER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Thrown when no printer is set as default
        /// </summary>
        public static string NO_DEFAULT_PRINTER
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // No state is changed by this read, so the message can be fetched repeatedly,
                   // for example once per failed attempt.
                   return (WtResourceBase.rmRes.GetString("NO_DEFAULT_PRINTER").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Thrown when printer wizard cannot start
        /// </summary>
        public static string PRINTER_WIZARD_CANNOT_START
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The entry must exist for the current culture or a fallback culture, since
                   // Replace is called on whatever GetString returns.
                   return (WtResourceBase.rmRes.GetString("PRINTER_WIZARD_CANNOT_START").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to ask the user to setup the printer
        /// </summary>
        public static string DO_YOU_WANT_TO_SETUP_PRINTER_NOW
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A question message built from stored text keeps any question mark and spacing
                   // exactly as stored, with only line feeds substituted.
                   return (WtResourceBase.rmRes.GetString("DO_YOU_WANT_TO_SETUP_PRINTER_NOW").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed when the user tries to run 
        /// another instance of  application
        /// </summary>
        public static string APP_ALREADY_RUNNING
        {
            // Reachable at any point once the class is loaded, since nothing here depends on setup
            // other than rmRes.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The text is returned ready to show; Replace has already run, so callers need
                   // not convert backslash-n themselves.
                   return (WtResourceBase.rmRes.GetString("APP_ALREADY_RUNNING").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// Caption of the message box displaying error
        /// </summary>
        public static string WTERROR_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // A caption shared by many error boxes is looked up again on every read, so all
                   // boxes reflect the current culture at the time each is shown.
                   return (WtResourceBase.rmRes.GetString("WTERROR_CAPTION").Replace("\\n", "\n"));
 
 
                }
            }
        }
        /// <summary>
        /// String to be displayed when number limit in employee field is reached
        /// </summary>
        public static string WTERROR1000
        {
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // The key WTERROR1000 is used exactly as written, digits included.
                   return (WtResourceBase.rmRes.GetString("WTERROR1000").Replace("\\n", "\n"));


                }
            }
        }
        /// <summary>
        /// String to be displayed when invalid entry is made in employee field
        /// </summary>
        public static string WTERROR1001
        {
            // Like WTERROR1000 above, this reads the manager anew and falls back to the shared
            // text while rmRes is null.
            get
            {
                if (WtResourceBase.rmRes == null)
                {
                    return (WtResourceInternal.m_sNullResources);
                }
                else
                {
                   // For the literal key WTERROR1001, each stored backslash-n becomes a line feed,
                   // for example A\nB into two lines, and other characters are left unchanged.
                   return (WtResourceBase.rmRes.GetString("WTERROR1001").Replace("\\n", "\n"));


                }
            }
        }
    

    }
}
