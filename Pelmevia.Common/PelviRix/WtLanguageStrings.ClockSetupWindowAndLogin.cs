/*
 * Supplies display text through static get-only properties, each bound to one fixed resource key
 * that is written as a literal inside its getter. Every getter follows the same path. It reads the
 * shared WtResourceBase.rmRes at the moment of the call and asks it for its key with GetString. It
 * then turns each backslash-n pair in the stored text into a real line break. While rmRes is null,
 * every getter instead returns the single value held in WtResourceInternal.m_sNullResources, so
 * rmRes has to be assigned before distinct text can be read. Nothing is cached, so pointing rmRes
 * at another resource set changes what the next read of any property returns.
 */
using System;

namespace PelviRix
{
    public partial class WtLanguageStrings
    {
       #region Information Element Tiltles

        /// <summary>
        /// The key passed to GetString is a string literal, not derived from the property name.
        /// Renaming the property leaves the lookup unchanged, while changing the literal needs a
        /// resource entry with the new name in every language.
        /// </summary>
        public static string BTN_CLR
        {
            // The lookup and the newline conversion run on every read, so a caller that shows the
            // same text several times gets a fresh GetString call and a fresh Replace result each
            // time.
            get
            {
                // rmRes is tested at call time, so the same property can return the fallback
                // before rmRes is assigned and the resource text afterwards, with no restart or
                // reload needed here.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_CLR").Replace("\\n", "\n");

                // A caller that must know whether real text was found can compare the result with
                // WtResourceInternal.m_sNullResources, because that exact field value is what this
                // branch returns for every key.
                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Text with no backslash-n pair goes through Replace unchanged, so a one-line value such
        /// as a short caption comes back exactly as stored.
        /// </summary>
        public static string FORM3_WEEK_OF
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM3_WEEK_OF").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each getter reads only its own key, and nothing here joins FORM3_WEEK_OF and FORM3_TO,
        /// so any combining of the two into one phrase is left to the caller.
        /// </summary>
        public static string FORM3_TO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM3_TO").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Like every property in this class it has no setter, so the text can change only through
        /// the resource data or by switching rmRes, never by assignment from code.
        /// </summary>
        public static string FORM3_LBL_EMPLOYEE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM3_LBL_EMPLOYEE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Replace converts every backslash-n pair, including several in a row. Stored a\n\nb
        /// becomes a, two newlines and b, which gives an empty line between the two parts.
        /// </summary>
        public static string LBL_JOB_PUNCH_ENTRY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_JOB_PUNCH_ENTRY").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The getter returns a caption only and formats no numbers, so any total shown beside this
        /// text is produced and placed by the caller.
        /// </summary>
        public static string LBL_WEEK_TOTAL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_WEEK_TOTAL").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// LBL_DAILY_TOTAL and LBL_DAILY_JOB_TOTAL differ by one word in their literals, so an edit
        /// to either key has to be checked against the resource names to keep each label reading
        /// its own entry.
        /// </summary>
        public static string LBL_DAILY_TOTAL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_DAILY_TOTAL").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LBL_DAILY_JOB_TOTAL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_DAILY_JOB_TOTAL").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// LBL_PUNCH_TIME and LBL_PUNCH_HOURS are separate keys with separate getters, so each
        /// language resource has to supply both entries.
        /// </summary>
        public static string LBL_PUNCH_TIME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_PUNCH_TIME").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// This getter shares nothing with LBL_PUNCH_TIME beyond the common pattern, so translating
        /// one key leaves the other unchanged.
        /// </summary>
        public static string LBL_PUNCH_HOURS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_PUNCH_HOURS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The number in FORM3_TAB1 and FORM3_TAB2 is part of the literal key name and is not
        /// computed from any index, so a third tab would need its own property and key.
        /// </summary>
        public static string FORM3_TAB1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM3_TAB1").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The second tab caption is looked up on its own, so the two tab texts can be translated
        /// independently or left equal.
        /// </summary>
        public static string FORM3_TAB2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM3_TAB2").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        #endregion

        #region Login Form

        /// <summary>
        /// Region markers only group the source. They play no part in which key a getter reads or
        /// in the order the properties are used.
        /// </summary>
        public static string FORM_LOGIN_TITLE
        {
            get
            {
                // The same null test guards this lookup, so the title reads as the fallback if the
                // window is built before rmRes is assigned.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM_LOGIN_TITLE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// LORRITOR_FORM_LOGIN_TITLE is a separate key from FORM_LOGIN_TITLE, so each language resource
        /// needs both entries. The getter never falls back from one to the other.
        /// </summary>
        public static string LORRITOR_FORM_LOGIN_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LORRITOR_FORM_LOGIN_TITLE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Only the label text is returned. Any time value shown with it has to be added by the
        /// caller.
        /// </summary>
        public static string FORM_LOGIN_SERVER_TIME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FORM_LOGIN_SERVER_TIME").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// A button caption stored with a backslash-n pair comes back as two lines, because the
        /// conversion is applied to buttons the same way as to messages.
        /// </summary>
        public static string BTN_SUBMIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_SUBMIT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_LOGIN is its own key, separate from BTN_SUBMIT, so the two captions can differ per
        /// language even where they mean much the same.
        /// </summary>
        public static string BTN_LOGIN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_LOGIN").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_CHANGE_PASSWORD and LBL_CHANGE_PASSWORD are two distinct keys, one in the Buttons
        /// region and one in Labels, and each needs its own resource entry.
        /// </summary>
        public static string BTN_CHANGE_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_CHANGE_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Labels
        /// <summary>
        /// LBL_USER_NAME and LV_COL_USER_NAME are separate keys, so a label and a list column can
        /// show different wording for the same field.
        /// </summary>
        public static string LBL_USER_NAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_USER_NAME").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Only a caption is handled here. No password value passes through this class or through
        /// any of its getters.
        /// </summary>
        public static string LBL_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LBL_CHANGE_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_CHANGE_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// LBL_NEW_PASSWORD and LBL_REPEAT_PASSWORD are read independently, and nothing here
        /// compares the two entries or requires them to differ.
        /// </summary>
        public static string LBL_NEW_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_NEW_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The repeat caption is looked up on its own, so changing LBL_NEW_PASSWORD in a resource
        /// file leaves this text as it was.
        /// </summary>
        public static string LBL_REPEAT_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_REPEAT_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Only the caption is returned. Whether anything is remembered depends wholly on code
        /// outside this class.
        /// </summary>
        public static string LBL_REMEMBER_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_REMEMBER_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The text comes back as stored after newline conversion, so a long caption that needs
        /// wrapping can carry its own backslash-n pairs in the resource.
        /// </summary>
        public static string LBL_DONT_SHOW
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LBL_DONT_SHOW").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Job List Form
        /// <summary>
        /// JOBLIST_FORM_LOGIN_TITLE, EMPLOYEELIST_FORM_LOGIN_TITLE and FORM_LOGIN_TITLE are three
        /// distinct keys, and each getter reads only its own entry with no substitution between
        /// them.
        /// </summary>
        public static string JOBLIST_FORM_LOGIN_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("JOBLIST_FORM_LOGIN_TITLE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region BTN_SELECT
        /// <summary>
        /// BTN_SELECT sits in a region of its own, but its getter is the same as every other one
        /// and reads the key BTN_SELECT only.
        /// </summary>
        public static string BTN_SELECT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_SELECT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Employee List Form
        /// <summary>
        /// The key shares the _FORM_LOGIN_TITLE ending with two others, so a search for that ending
        /// in the resources finds three entries that all need translating.
        /// </summary>
        public static string EMPLOYEELIST_FORM_LOGIN_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("EMPLOYEELIST_FORM_LOGIN_TITLE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Messages
        /// <summary>
        /// After conversion the caller receives real newline characters, so a message spread over
        /// several lines in the resource is displayed on several lines with no further processing.
        /// </summary>
        public static string MSG_LOGOUT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_LOGOUT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_PROMPT is a fixed text. The getter takes no arguments and fills in nothing, so any
        /// values placed into the message are inserted by the caller.
        /// </summary>
        public static string MSG_PROMPT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PROMPT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The mismatch text is fixed per language. Comparing the two password entries happens
        /// elsewhere, and this getter only supplies the wording.
        /// </summary>
        public static string MSG_PASSWORD_MISMATCH
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PASSWORD_MISMATCH").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_USERNAME and LBL_USER_NAME use different literals, one with an underscore between
        /// the words and one without, so each has to match its own resource name exactly.
        /// </summary>
        public static string MSG_USERNAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_USERNAME").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_BLANK_PASSWORD and MSG_PASSWORD are separate entries, so a blank-field message and
        /// the general password message can be worded differently.
        /// </summary>
        public static string MSG_BLANK_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_BLANK_PASSWORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_PASSWORD_CHANGED and MSG_PASSWORD_NOT_CHANGED are independent keys, so success and
        /// failure wording is translated separately and one cannot stand in for the other.
        /// </summary>
        public static string MSG_PASSWORD_CHANGED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PASSWORD_CHANGED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_PASSWORD_NOT_CHANGED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PASSWORD_NOT_CHANGED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Like every message getter it returns text only, with no settings read or written, so the
        /// shown wording depends only on rmRes and the key.
        /// </summary>
        public static string MSG_SERVICE_SETTINGS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_SERVICE_SETTINGS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The message is returned whole. Deciding when it applies is left to the caller, since the
        /// getter has no inputs.
        /// </summary>
        public static string MSG_EMPLOYEE_NEEDED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_EMPLOYEE_NEEDED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region Errors
        /// <summary>
        /// ERROR_CONNECTION_FAIL and ERROR_CONNECTION_FAIL1 are two distinct keys. The trailing 1
        /// is part of the literal and is not a second line that is joined onto the first.
        /// </summary>
        public static string ERROR_CONNECTION_FAIL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_CONNECTION_FAIL").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// This getter never reads ERROR_CONNECTION_FAIL, so the two texts can be shown together or
        /// apart, and each language needs both entries.
        /// </summary>
        public static string ERROR_CONNECTION_FAIL1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_CONNECTION_FAIL1").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The error wording is fixed per language and carries no detail of the failure, because
        /// the getter takes no arguments to format in.
        /// </summary>
        public static string ERROR_LOGIN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_LOGIN").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// ERROR_UNEXPECTED_TITLE and ERROR_UNEXPECTED are a separate title key and body key. Each
        /// is looked up on its own, so one can change without the other.
        /// </summary>
        public static string ERROR_UNEXPECTED_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_UNEXPECTED_TITLE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string ERROR_UNEXPECTED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_UNEXPECTED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        
        /// <summary>
        /// Although the key starts with MSG_, the property sits in the Errors region. The region
        /// has no effect, and the lookup uses only the literal key.
        /// </summary>
        public static string MSG_PASSWORD_NOT_MEET_REQUIREMENT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PASSWORD_NOT_MEET_REQUIREMENT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region General
        /// <summary>
        /// The version text is read from the resource set like any other caption, so its value can
        /// differ between language resources and is not taken from the running assembly.
        /// </summary>
        public static string CLOCK_SETUP_VERSION_NUMBER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CLOCK_SETUP_VERSION_NUMBER").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_BACK, BTN_NEXT and BTN_FINISH are three separate keys, so each step caption has its
        /// own entry in every language.
        /// </summary>
        public static string BTN_BACK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_BACK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_CANCEL and BTN_CLOSE are distinct entries, so the two captions can be worded
        /// differently per language.
        /// </summary>
        public static string BTN_CANCEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_CANCEL").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_CLOCK_SETTINGS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_CLOCK_SETTINGS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_CLOSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_CLOSE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_DELETE_CLOCK, CAPTION_DELETE_CLOCK and MSG_CONFIRM_DELETE_CLOCK are three separate
        /// keys for button, caption and message text, and each is read independently.
        /// </summary>
        public static string BTN_DELETE_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_DELETE_CLOCK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The caption is fixed text. Any clock name or count shown with it is added by the caller.
        /// </summary>
        public static string BTN_DOWNLOAD_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_DOWNLOAD_CLOCK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_FINISH
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_FINISH").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_HELP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_HELP").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_NEW_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_NEW_CLOCK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_NEXT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_NEXT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_OK is read like every other caption, so with rmRes null it shows the same fallback
        /// as BTN_CANCEL and BTN_CLOSE.
        /// </summary>
        public static string BTN_OK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_OK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string BTN_SAVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_SAVE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// BTN_VERIFY_CLOCKS is its own key and has no link to the LV_COL_STATUS text used
        /// elsewhere in the class.
        /// </summary>
        public static string BTN_VERIFY_CLOCKS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("BTN_VERIFY_CLOCKS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string CAPTION_DELETE_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CAPTION_DELETE_CLOCK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// CAPTION_IPADDRESS_CHANGED, MSG_IPADDRESS_CHANGED and MSG_IPADDRESS_CHANGED_FAILED are
        /// three distinct keys, so the caption, the success text and the failure text are each
        /// looked up separately.
        /// </summary>
        public static string CAPTION_IPADDRESS_CHANGED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CAPTION_IPADDRESS_CHANGED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// CAPTION_NO_CLOCK_FOUND uses CLOCK in the singular, while MSG_NO_CLOCKS_FOUND uses
        /// CLOCKS. The two literals differ by one letter, and each must match its own resource
        /// name.
        /// </summary>
        public static string CAPTION_NO_CLOCK_FOUND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CAPTION_NO_CLOCK_FOUND").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string CAPTION_SERVICE_CONNECTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CAPTION_SERVICE_CONNECTION").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// CAPTION_ERROR is a general caption key, separate from ERROR_UNEXPECTED_TITLE, so the two
        /// titles can differ.
        /// </summary>
        public static string CAPTION_ERROR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CAPTION_ERROR").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// CLOCK_SETTINGS and BTN_CLOCK_SETTINGS are separate keys, which allows different wording
        /// for a heading and a button.
        /// </summary>
        public static string CLOCK_SETTINGS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CLOCK_SETTINGS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string GRP_CLOCKS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("GRP_CLOCKS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// INDEX is a plain resource name like the others. The getter does no indexing, and the key
        /// is not a position in any list.
        /// </summary>
        public static string INDEX
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("INDEX").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The LV_COL_ getters share a prefix only. Each reads one key, and nothing here sets their
        /// order or how many are used together.
        /// </summary>
        public static string LV_COL_AUTODOWNLOAD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_AUTODOWNLOAD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_DESCRIPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_DESCRIPTION").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_IPADDRESS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_IPADDRESS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_LASTDOWNLOAD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_LASTDOWNLOAD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_MACADDRESS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_MACADDRESS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_STATUS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_STATUS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_TYPE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_TYPE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// LV_COL_USER and LV_COL_USER_NAME are distinct keys, and each needs its own entry in
        /// every language resource.
        /// </summary>
        public static string LV_COL_USER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_USER").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string LV_COL_USER_NAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LV_COL_USER_NAME").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MENU_FILE and MENU_FILE_EXIT are independent keys. Nothing here nests one under the
        /// other or builds one from the other.
        /// </summary>
        public static string MENU_FILE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_FILE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_FILE_EXIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_FILE_EXIT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The MENU_OPTIONS_ keys have no MENU_OPTIONS entry of their own in this class, so any
        /// parent caption for them is supplied elsewhere.
        /// </summary>
        public static string MENU_OPTIONS_REFRESH
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_OPTIONS_REFRESH").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_OPTIONS_SERVER_SETTINGS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_OPTIONS_SERVER_SETTINGS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_TOOLS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MENU_TOOLS_BIO is a separate key from its MENU_TOOLS_BIO_ items, and each item getter
        /// reads only its own full key.
        /// </summary>
        public static string MENU_TOOLS_BIO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_BIO").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_TOOLS_BIO_XFER_FP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_BIO_XFER_FP").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_TOOLS_BIO_SAVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_BIO_SAVE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_TOOLS_BIO_RESTORE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_BIO_RESTORE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MENU_TOOLS_PROCESS_PUNCHES sits between the BIO items but shares no lookup with them.
        /// Source order here does not affect menu order.
        /// </summary>
        public static string MENU_TOOLS_PROCESS_PUNCHES
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_PROCESS_PUNCHES").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MENU_TOOLS_BIO_MANAGE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_TOOLS_BIO_MANAGE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_CONFIRM_DELETE_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_CONFIRM_DELETE_CLOCK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_IPADDRESS_ALREADY_USED carries no address. Any value shown with it is added by the
        /// caller, since the getter takes no input.
        /// </summary>
        public static string MSG_IPADDRESS_ALREADY_USED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_IPADDRESS_ALREADY_USED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_IPADDRESS_CHANGED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_IPADDRESS_CHANGED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_IPADDRESS_CHANGED_FAILED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_IPADDRESS_CHANGED_FAILED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_NO_CLOCKS_FOUND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_NO_CLOCKS_FOUND").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The message is plain text with no progress or count, so anything that changes while the
        /// text is shown has to be produced by the caller.
        /// </summary>
        public static string MSG_SEARCHING_FOR_NEW_CLOCKS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_SEARCHING_FOR_NEW_CLOCKS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_SEARCH_OR_ADD, MSG_AUTO_SEARCH and MSG_MANUAL_ADD are three separate keys and do not
        /// build on one another.
        /// </summary>
        public static string MSG_SEARCH_OR_ADD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_SEARCH_OR_ADD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_AUTO_SEARCH
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_AUTO_SEARCH").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// Each _LORRITOR key is its own entry beside the plain one, as with MSG_AUTO_SEARCH and
        /// MSG_MANUAL_ADD. The getter never substitutes one for the other, so every language needs
        /// both.
        /// </summary>
        public static string MSG_AUTO_SEARCH_LORRITOR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_AUTO_SEARCH_LORRITOR").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_MANUAL_ADD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_MANUAL_ADD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_MANUAL_ADD_LORRITOR
        {
            get
            {
                // Choosing between MSG_MANUAL_ADD and this variant is left to the caller, because
                // the getter inspects nothing to decide which text applies.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_MANUAL_ADD_LORRITOR").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The message is fixed per language, and selecting a clock is handled outside this class.
        /// </summary>
        public static string MSG_SELECT_CLOCK_AND_NEXT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_SELECT_CLOCK_AND_NEXT").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_EDIT_CLOCK_RECORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_EDIT_CLOCK_RECORD").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_RETRIEVE_CLOCK_SETTING and MSG_SET_CLOCK_TIME_FAILED are separate entries, so
        /// progress wording and failure wording can be translated independently.
        /// </summary>
        public static string MSG_RETRIEVE_CLOCK_SETTING
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_RETRIEVE_CLOCK_SETTING").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_SET_CLOCK_TIME_FAILED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_SET_CLOCK_TIME_FAILED").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_SUCCESSFUL_DOWNLOAD_PUNCHES and MSG_UNABLE_TO_DOWNLOAD_PUNCHES are separate success
        /// and failure keys, and neither getter reads the other.
        /// </summary>
        public static string MSG_SUCCESSFUL_DOWNLOAD_PUNCHES
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_SUCCESSFUL_DOWNLOAD_PUNCHES").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// The communication failure text is fixed. No clock detail is formatted into it, so
        /// callers that show which clock failed have to append that themselves.
        /// </summary>
        public static string MSG_UNABLE_TO_COMMUNICATE_WITH_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_UNABLE_TO_COMMUNICATE_WITH_CLOCK").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_UNABLE_TO_DOWNLOAD_PUNCHES
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_UNABLE_TO_DOWNLOAD_PUNCHES").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_UNABLE_TO_READ_FROM_TIME_SERVICE is its own key, separate from
        /// ERROR_CONNECTION_FAIL, so the two failure texts can differ.
        /// </summary>
        public static string MSG_UNABLE_TO_READ_FROM_TIME_SERVICE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_UNABLE_TO_READ_FROM_TIME_SERVICE").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        /// <summary>
        /// MSG_PICK_DESTINATION_CLOCKS in the plural and MSG_PICK_ONE_DESTINATION_CLOCK in the
        /// singular are distinct keys, and each has its own getter.
        /// </summary>
        public static string MSG_PICK_DESTINATION_CLOCKS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PICK_DESTINATION_CLOCKS").Replace("\\n", "\n");

                return WtResourceInternal.m_sNullResources;
            }
        }

        public static string MSG_PICK_ONE_DESTINATION_CLOCK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MSG_PICK_ONE_DESTINATION_CLOCK").Replace("\\n", "\n");

                // Adding a new property means copying all three parts shown here: the null test,
                // the lookup with Replace, and this shared fallback, with the new key written
                // exactly as it appears in the resources.
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion 
    }
}
