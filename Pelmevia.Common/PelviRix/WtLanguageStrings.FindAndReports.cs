/*
 * Exposes read-only static string properties, each of which looks up one fixed key through
 * WtResourceBase.rmRes.GetString and returns that text with every two-character backslash-n
 * sequence turned into a real newline. When WtResourceBase.rmRes is null, a property returns
 * WtResourceInternal.m_sNullResources instead, and that value is not converted. Nothing is cached,
 * so every read repeats the null test and the lookup, and a change to WtResourceBase.rmRes shows
 * up on the next read. The properties keep no state of their own and do not depend on each other,
 * so they can be read in any order once WtResourceBase.rmRes has been assigned.
 */
using System;
using System.Windows.Forms;

namespace PelviRix
{
    public partial class WtLanguageStrings
    {
        #region DIALOG_FILTER
        /// <summary>
        /// Every property in this file has the same three steps: test WtResourceBase.rmRes, look up
        /// the key spelled exactly like the property name, then convert escaped newlines. Only the
        /// quoted key decides which text is fetched. Renaming a property without touching its key
        /// leaves the lookup unchanged, while editing the key alone changes the text returned.
        /// </summary>
        static public string DIALOG_FILTER_NO_ERRORS
        {
            get
            {
                // This test protects the member access on the next line. Without it, reading any
                // of these properties before WtResourceBase.rmRes is assigned would throw
                // NullReferenceException instead of returning the fallback text.
                if (WtResourceBase.rmRes != null)
                {
                    // GetString's result is used directly as the target of Replace, with no check
                    // of its own. If the lookup gives null for this key, the Replace call throws
                    // NullReferenceException rather than falling back. No try/catch surrounds the
                    // lookup, so any exception GetString raises reaches the caller.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FILTER_NO_ERRORS")).Replace("\\n", "\n");
                }
                // The fallback is returned as it is, without the newline conversion. It is the
                // same value for every property in the file, so a caller cannot tell from the text
                // alone which key was asked for.
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The key is looked up again on every access. A caller that stores the returned string
        /// keeps the text from the moment it read it, even if WtResourceBase.rmRes is later
        /// replaced.
        /// </summary>
        static public string DIALOG_FILTER_AND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Replace works in one left-to-right pass over non-overlapping matches, so no
                    // escaped form can keep a literal backslash-n. Stored characters a, backslash,
                    // backslash, n, b become a, backslash, newline, b.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FILTER_AND")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region DIALOG_FIND
        /// <summary>
        /// The #region markers only group members for the editor and have no effect on compiled
        /// code. Lookup keys carry their own prefixes, independent of the region names.
        /// </summary>
        static public string DIALOG_FIND_TITLE
        {
            get 
            { 
                if (WtResourceBase.rmRes != null)
                {
                    // WtResourceBase.rmRes is read twice, once in the test and once here, and
                    // nothing keeps it fixed between the two reads. The instance used for the
                    // lookup is whatever the field holds at this moment.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources; 
            }
        }
        /// <summary>
        /// Each getter builds its result from scratch; there is no backing field. Reading the same
        /// property twice costs two lookups and two Replace calls, so a caller that needs the text
        /// repeatedly in a loop can read it once into a local.
        /// </summary>
        static public string DIALOG_FIND_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_TABLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The property has only a getter, so code that tries to assign to it will not compile. The
        /// text can change only through what WtResourceBase.rmRes returns for the key.
        /// </summary>
        static public string DIALOG_FIND_FIELD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // String.Replace compares ordinally and is case-sensitive, so only a backslash
                    // followed by a lowercase n is converted. Backslash followed by an uppercase N
                    // stays two characters.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_FIELD")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// These are static members, so callers read them through the class name and need no
        /// instance. All readers across the program share the same WtResourceBase.rmRes.
        /// </summary>
        static public string DIALOG_FIND_VALUE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_VALUE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// C# forbids two members with the same name, and each key here equals its property's name.
        /// So each key string appears in exactly one property of this file.
        /// </summary>
        static public string DIALOG_FIND_WHOLE_WORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Each match shortens the text by one character. Stored text a, backslash, n,
                    // b, backslash, n, c has seven characters and comes back as five: a, newline,
                    // b, newline, c.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_WHOLE_WORD")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_MATCH_CASE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_MATCH_CASE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// If the stored text contains no backslash-n pair, Replace leaves its content unchanged.
        /// Text that already holds a real newline character also passes through untouched.
        /// </summary>
        static public string DIALOG_FIND_FIND_ALL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_FIND_ALL")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// An empty stored value comes back empty, because Replace finds nothing to convert. Only a
        /// null from GetString leads to the exception described above.
        /// </summary>
        static public string DIALOG_FIND_BUTTON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_BUTTON")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The long key is passed to GetString exactly as written. Any shortening or respelling of
        /// the quoted string breaks the link to the stored entry, even though the property name
        /// still compiles.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_FAIL_TO_RETRIEVE_PREV_FILTERS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Stored text with an escaped line break at the very end, such as x,
                    // backslash, n, comes back ending in a newline. Callers that place it in a
                    // single-line control receive that trailing line break as well.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_FAIL_TO_RETRIEVE_PREV_FILTERS")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_CHECK_REC
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_CHECK_REC")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_CHECK_NO_FILTER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_CHECK_NO_FILTER")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The digit in this key is part of the key string itself. Nothing in the getter computes
        /// or adds to it.
        /// </summary>
        static public string DIALOG_FIND_META_ERROR_1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_META_ERROR_1")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// When a new entry is added to this region, copying this getter and changing both the
        /// property name and the quoted key keeps the file's pattern of key equal to name.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_SIMPLIFIED_BUTTON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_SIMPLIFIED_BUTTON")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_PAREN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_PAREN")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_OPERATOR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_OPERATOR")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_LOGICAL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_LOGICAL")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The null check is repeated inside every getter rather than shared, so each property
        /// stands alone. A new property that leaves out the check would throw while the others
        /// still return the fallback.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_FILTER_BOX
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_FILTER_BOX")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_ADD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_ADD")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Only the line-break escape is handled. Stored characters backslash, r, backslash, n come
        /// back as backslash, r, newline, with the first pair left literal.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_REPLACE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_REPLACE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_MOVE_UP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_MOVE_UP")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_MOVE_DOWN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_MOVE_DOWN")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_DELETE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_DELETE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reading this property neither changes WtResourceBase.rmRes nor affects any other
        /// property. Reading one property never changes what another returns.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_CHECK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_CHECK")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Every lookup goes through GetString with one string argument. The choice of which text
        /// matches the key rests entirely with the object held in WtResourceBase.rmRes.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_AND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_AND")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_OR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_OR")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_LIKE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_LIKE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The result may span several lines after conversion. Stored text one, backslash, n, two
        /// comes back as the line "one" followed by the line "two".
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_NOT_LIKE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_NOT_LIKE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The getter returns whatever text the lookup gives, after conversion, and does not check
        /// it against the key or the property name.
        /// </summary>
        static public string DIALOG_FIND_ADVANCED_IS_NULL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_IS_NULL")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        static public string DIALOG_FIND_ADVANCED_IS_NOT_NULL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Replace returns a new string and leaves the looked-up text as it was. Each
                    // read therefore hands back the converted value without altering anything held
                    // by WtResourceBase.rmRes.
                    return (WtResourceBase.rmRes.GetString("DIALOG_FIND_ADVANCED_IS_NOT_NULL")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region COMBO
        /// <summary>
        /// This region holds a single property. Its getter follows the same check, lookup and
        /// convert steps as every other getter in the file.
        /// </summary>
        static public string COMBO_MORE
        {
            get 
            {
                if (WtResourceBase.rmRes != null)
                {
                    // The key is the only input that varies from getter to getter.
                    // WtResourceBase.rmRes, the Replace arguments and the fallback are identical
                    // in every property.
                    return (WtResourceBase.rmRes.GetString("COMBO_MORE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources; 
            }
        }
        #endregion

        #region DIALOG_CONDITIONGRID
        /// <summary>
        /// These property names are uppercase, so they do not clash with the lowercase C# literals
        /// true and false. They return strings, not bool values.
        /// </summary>
        public static string TRUE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // The key here has no prefix and is passed exactly as shown. Matching rests on
                    // GetString receiving this exact spelling.
                    return (WtResourceBase.rmRes.GetString("TRUE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The string returned here has no link to the TRUE property beyond sharing
        /// WtResourceBase.rmRes. Each performs its own lookup.
        /// </summary>
        public static string FALSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("FALSE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region DIALOG_VIEWER
        /// <summary>
        /// The properties in this region use the same key-equals-name rule even where the prefix
        /// differs from the region name. DIALOG_EDITFILTERLABEL_ and RPT_ keys sit alongside
        /// DIALOG_VIEWER_ keys.
        /// </summary>
        public static string DIALOG_VIEWER_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_VIEWER_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_EDITFILTERLABEL_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_EDITFILTERLABEL_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_EDITFILTERLABEL_BTN_SAVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_EDITFILTERLABEL_BTN_SAVE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_EDITFILTERLABEL_BTN_CANCEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_EDITFILTERLABEL_BTN_CANCEL")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_EDITFILTERLABEL_DATAGRID_C1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_EDITFILTERLABEL_DATAGRID_C1")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_EDITFILTERLABEL_DATAGRID_C2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_EDITFILTERLABEL_DATAGRID_C2")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// If WtResourceBase.rmRes is assigned while a caller is between two reads, the first and
        /// second texts can come from different lookups. The getter itself does nothing to prevent
        /// this.
        /// </summary>
        public static string RPT_PLEASE_WAIT_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("RPT_PLEASE_WAIT_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string RPT_PLEASE_WAIT_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("RPT_PLEASE_WAIT_MSG")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each property is looked up on its own. Reading it does not also read
        /// RPT_PLEASE_WAIT_MSG, even though the two keys share a prefix.
        /// </summary>
        public static string RPT_PLEASE_WAIT_MSG_TICKET
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("RPT_PLEASE_WAIT_MSG_TICKET")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_VIEWER_FILTER_SETUP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_VIEWER_FILTER_SETUP")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region WtReports
        /// <summary>
        /// The getters in this region match the rest of the file. A null WtResourceBase.rmRes gives
        /// the shared fallback, and a non-null one gives the converted stored text.
        /// </summary>
        public static string DIALOG_REPORTS_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_TITLE_RECEIPT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_TITLE_RECEIPT")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_TITLE_TICKET
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_TITLE_TICKET")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_LIST_GROUP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_LIST_GROUP")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_BROWSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_BROWSE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_BROWSE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_BROWSE_TITLE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The stored text is returned whole after conversion. Nothing is trimmed, split or
        /// formatted in the getter.
        /// </summary>
        public static string DIALOG_REPORTS_FILTER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_FILTER")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_NOT_EXIST
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_NOT_EXIST")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_NOT_EXIST_RECEIPT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_NOT_EXIST_RECEIPT")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string DIALOG_REPORTS_NOT_EXIST_TICKET
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_NOT_EXIST_TICKET")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// When WtResourceBase.rmRes is null, this property returns the same fallback value as the
        /// others, not text of its own.
        /// </summary>
        public static string DIALOG_REPORTS_DO_NOT_SHOW_DIALOG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("DIALOG_REPORTS_DO_NOT_SHOW_DIALOG")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region WtScheduleRestore
        /// <summary>
        /// The keys in this region use mixed case, such as Restore_ followed by uppercase. They are
        /// passed to GetString with that exact casing, so the quoted spelling must be kept as
        /// written.
        /// </summary>
        public static string Restore_LBL_BACKUPINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // As in every getter, a null from GetString for this key makes Replace throw
                    // NullReferenceException. Adding a new Restore_ property without a matching
                    // stored entry shows up on first read.
                    return (WtResourceBase.rmRes.GetString("Restore_LBL_BACKUPINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_LBL_SCHEDULEINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_LBL_SCHEDULEINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_LBLSPEC
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_LBLSPEC")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_BUTTONSCHEDULES
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_BUTTONSCHEDULES")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The getter passes the key through unchanged. Any processing applies only to the text
        /// that comes back, and only for the backslash-n pair.
        /// </summary>
        public static string Restore_WTSEPARATOR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_WTSEPARATOR")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_LOCATIONLABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_LOCATIONLABEL")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_WTCANCELBUTTON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_WTCANCELBUTTON")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_WTOKBUTTON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_WTOKBUTTON")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string Restore_WTHELPBUTTON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("Restore_WTHELPBUTTON")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region SCHOVER
        /// <summary>
        /// Keys with numeric suffixes, such as SCHOVER_GROUPBOX1 through SCHOVER_GROUPBOX3, are
        /// separate entries. Each getter reads only its own, and their order in the file has no
        /// effect.
        /// </summary>
        public static string SCHOVER_GROUPBOX3
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_GROUPBOX3")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_TOOLPREVIOUS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_TOOLPREVIOUS")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_TOOLNEXT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_TOOLNEXT")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_LBLPREVIOUSNEXT
        {
            get
            {
                // The converted text can contain more than one newline if the stored entry holds
                // several backslash-n pairs. Each pair is converted independently in the same
                // pass.
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_LBLPREVIOUSNEXT")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_GROUPBOX1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_GROUPBOX1")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_GROUPBOX2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_GROUPBOX2")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_BTNHELP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_BTNHELP")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each property here reads its own SCHOVER_ key independently. Two properties never share
        /// a cached result, because none exists.
        /// </summary>
        public static string SCHOVER_BTNOK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_BTNOK")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_LBLOUT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_LBLOUT")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_LABEL2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_LABEL2")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_LBLINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_LBLINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SCHOVER_BTNCLOSE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SCHOVER_BTNCLOSE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion

        #region WT_SYS_SETUP
        /// <summary>
        /// Properties in this region use the SYS_ prefix, as do those in the WT Payroll region
        /// below. The region a property sits in does not affect the lookup.
        /// </summary>
        public static string SYS_GROUPBOX1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_GROUPBOX1")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_BUTTON1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_BUTTON1")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_BTNSAVEINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_BTNSAVEINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The getter reads only the key and applies no special handling to the text. Whatever
        /// GetString returns for it, minus the escaped line breaks, is what the caller gets.
        /// </summary>
        public static string SYS_LBLCOMPANYNAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLCOMPANYNAME")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LABEL6
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LABEL6")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLADDRESS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLADDRESS")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LABEL5
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LABEL5")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LABEL4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LABEL4")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLCITY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLCITY")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LABEL3
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LABEL3")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A property whose key has no stored entry still compiles and only fails at run time, on
        /// the first read while WtResourceBase.rmRes is non-null.
        /// </summary>
        public static string SYS_BTNTEST
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_BTNTEST")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_BUTTON2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_BUTTON2")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }

        #endregion

        #region WT Payroll
        /// <summary>
        /// Numbered keys like SYS_LBLPERIOD2 to SYS_LBLPERIOD4 are separate string literals, not
        /// built from a number. Nothing computes the key from a counter.
        /// </summary>
        public static string SYS_LBLPERIOD4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPERIOD4")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPERIOD3
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPERIOD3")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPERIOD2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPERIOD2")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// With WtResourceBase.rmRes set, the value is the stored text with each backslash-n pair
        /// replaced by one newline character. Otherwise it is the unconverted fallback.
        /// </summary>
        public static string SYS_CBAPPLYPREVIOUS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_CBAPPLYPREVIOUS")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_GROUPBOX4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_GROUPBOX4")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPAYROLLFILEINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLFILEINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// These getters add nothing around the text, such as a colon or spacing. Any such
        /// characters the caller sees come from the stored entry itself.
        /// </summary>
        public static string SYS_LBLPAYROLLCOIDINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLCOIDINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPAYROLLTYPEINFO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLTYPEINFO")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPAYROLLFILE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLFILE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPAYROLLCOID
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLCOID")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        public static string SYS_LBLPAYROLLEXPORT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_LBLPAYROLLEXPORT")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The Replace step runs even when the stored text is short or holds no escape. The result
        /// is then equal in content to the lookup result.
        /// </summary>
        public static string SYS_BTNPAYROLLFILE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    return (WtResourceBase.rmRes.GetString("SYS_BTNPAYROLLFILE")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The last property follows the same pattern as the first. Code that reads any property of
        /// this file can rely on the null fallback and the backslash-n conversion being applied the
        /// same way.
        /// </summary>
        public static string SYS_LBLMONTH
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                {
                    // Because the quoted key matches the property name, searching the program for
                    // either spelling finds both this lookup and the callers that read it.
                    return (WtResourceBase.rmRes.GetString("SYS_LBLMONTH")).Replace("\\n", "\n");
                }
                return WtResourceInternal.m_sNullResources;
            }
        }
        #endregion
    }
}
