/*
 * Exposes a batch of localized texts as static read-only properties of the partial
 * WtLanguageStrings class, one property per resource key. Every getter reads the shared static
 * WtResourceBase.rmRes when it is called, asks it for the string whose key matches the property
 * name, and turns each two-character backslash-n sequence into a real line break. When rmRes is
 * null the getter returns WtResourceInternal.m_sNullResources instead, so these texts depend on
 * rmRes having been set elsewhere. Nothing is cached, so replacing rmRes changes what every later
 * read returns.
 */
using PelviRix;

namespace PelviRix
{
    public partial class WtLanguageStrings
    {

        /// <summary>
        /// The quoted key passed to GetString is what finds the entry; renaming this property alone
        /// leaves the lookup working, but editing the quoted key breaks the match with the resource
        /// entry.
        /// </summary>
        public static string AUDIT_ARE_YOU_SURE_END
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("AUDIT_ARE_YOU_SURE_END").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Stored text "Count\nmismatch", written with a literal backslash and n, comes back as the
        /// two lines "Count" and "mismatch".
        /// </summary>
        public static string AUDIT_UN_RECONCILED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("AUDIT_UN_RECONCILED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// rmRes is read afresh on every access, so a value fetched before rmRes changes keeps the
        /// old text while later reads use the new source.
        /// </summary>
        public static string AUDIT_END_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("AUDIT_END_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// First of three numbered choice texts; AUDIT_CHOICE_1 to AUDIT_CHOICE_3 each use their
        /// own key and their own read of rmRes, with no shared lookup.
        /// </summary>
        public static string AUDIT_CHOICE_1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("AUDIT_CHOICE_1").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Falls back to WtResourceInternal.m_sNullResources when rmRes is null, the same value
        /// every property here returns in that case, so a caller cannot tell which entry was
        /// wanted.
        /// </summary>
        public static string AUDIT_CHOICE_2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("AUDIT_CHOICE_2").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Replace acts only on a backslash followed by n; a stored backslash-t stays as two plain
        /// characters.
        /// </summary>
        public static string AUDIT_CHOICE_3
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("AUDIT_CHOICE_3").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Static, so it is read through the class name with no instance; the null check runs
        /// inside the getter on each read rather than once at startup.
        /// </summary>
        public static string MENU_RESET_ALL_LABELS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_RESET_ALL_LABELS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Paired by name with DIALOG_CONFIRM_RESET_ALL_LABELS_CAPTION below; the two are separate
        /// keys and can be translated independently.
        /// </summary>
        public static string DIALOG_CONFIRM_RESET_ALL_LABELS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_CONFIRM_RESET_ALL_LABELS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text that holds no backslash-n sequence comes back with exactly the characters of the
        /// resource entry.
        /// </summary>
        public static string DIALOG_CONFIRM_RESET_ALL_LABELS_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_CONFIRM_RESET_ALL_LABELS_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A stored value ending in backslash-n, such as "Rule missing\n", ends in a newline
        /// character after conversion.
        /// </summary>
        public static string MANUFACTURER_RULES_NO_ADDRESS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MANUFACTURER_RULES_NO_ADDRESS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The message and its title sit under two keys, this one and
        /// DIALOG_ADD_ENTERED_NOT_FOUND_TITLE, fetched by two separate reads of rmRes.
        /// </summary>
        public static string DIALOG_ADD_ENTERED_NOT_FOUND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_ADD_ENTERED_NOT_FOUND").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each converted break is a single line-feed character; no carriage return is added, so
        /// "A\nB" becomes A, line feed, B.
        /// </summary>
        public static string DIALOG_ADD_ENTERED_NOT_FOUND_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_ADD_ENTERED_NOT_FOUND_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Every backslash-n in the entry is replaced, not just the first: "a\nb\nc" comes back as
        /// three lines.
        /// </summary>
        public static string DIALOG_LOCATION_ENTERED_NOT_FOUND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_LOCATION_ENTERED_NOT_FOUND").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Title companion of DIALOG_LOCATION_ENTERED_NOT_FOUND; both follow the same check of
        /// rmRes and the same fallback.
        /// </summary>
        public static string DIALOG_LOCATION_ENTERED_NOT_FOUND_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_LOCATION_ENTERED_NOT_FOUND_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each replaced pair shortens the text by one character, so a stored "X\nY" of four
        /// characters comes back three characters long.
        /// </summary>
        public static string DIALOG_AUDITADJUST_DUPESN
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_AUDITADJUST_DUPESN").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Only a getter is declared, so the property is read-only and assigning to it does not
        /// compile.
        /// </summary>
        public static string DIALOG_AUDITADJUST_DUPESN_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_AUDITADJUST_DUPESN_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A line break already stored as a real newline in the resource is left alone; only the
        /// two-character escape form is converted.
        /// </summary>
        public static string ERROR_DUPLICATE_SERIAL_NUMBER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_DUPLICATE_SERIAL_NUMBER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The matching message for this caption is ERROR_DUPLICATE_SERIAL_NUMBER above; each is
        /// looked up on its own.
        /// </summary>
        public static string ERROR_DUPLICATE_SERIAL_NUMBER_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ERROR_DUPLICATE_SERIAL_NUMBER_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// In the C# source "\\n" is a backslash then n, which is why the getter converts the
        /// escaped form found in the stored text.
        /// </summary>
        public static string USER_DIALOGADD_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_DIALOGADD_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Read-time lookup means a change to rmRes between two dialog openings yields different
        /// title text without any refresh call.
        /// </summary>
        public static string USER_DIALOGUPDATE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_DIALOGUPDATE_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Leading and trailing spaces in the stored value are kept, since the getter does no
        /// trimming.
        /// </summary>
        public static string USER_FIRSTNAME_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_FIRSTNAME_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The match on backslash-n is ordinal and case-sensitive, so a stored backslash followed
        /// by capital N is not converted.
        /// </summary>
        public static string USER_LASTNAME_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_LASTNAME_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Same pattern as the other USER_ labels: null check on rmRes, lookup by a key equal to
        /// the property name, then conversion of escaped breaks.
        /// </summary>
        public static string USER_TITLE_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_TITLE_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// When rmRes is null this returns m_sNullResources rather than an empty label.
        /// </summary>
        public static string USER_DEPARTMENT_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_DEPARTMENT_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A stored "Manager:\n(optional)" reads back as "Manager:" and "(optional)" on two lines.
        /// </summary>
        public static string USER_MANAGER_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MANAGER_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The key "USER_USERNAME_LABEL" is repeated as a literal inside the getter, so both the
        /// property name and the key have to change together for the pair to stay in step.
        /// </summary>
        public static string USER_USERNAME_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_USERNAME_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Only the label text for this field is fetched here; it carries no value beyond the
        /// resource string.
        /// </summary>
        public static string USER_USERPASSWORD_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_USERPASSWORD_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The status label and its tooltip, USER_STATUS_TOOLTIP, live under separate keys and can
        /// differ per culture.
        /// </summary>
        public static string USER_STATUS_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_STATUS_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Tooltip texts follow the same rule as labels: a backslash-n pair in the stored text
        /// becomes a real line break.
        /// </summary>
        public static string USER_FIRSTNAME_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_FIRSTNAME_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A stored "Family name.\nRequired." becomes a two-line tooltip after the Replace.
        /// </summary>
        public static string USER_LASTNAME_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_LASTNAME_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// No result is cached, so every read repeats the lookup and the Replace on a fresh copy of
        /// the stored text.
        /// </summary>
        public static string USER_TITLE_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_TITLE_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Falls back to m_sNullResources when rmRes is null, the same as the label
        /// USER_DEPARTMENT_LABEL.
        /// </summary>
        public static string USER_DEPARTMENT_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_DEPARTMENT_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A doubled backslash before n, stored as "a\\nb", still converts: the match starts at the
        /// second backslash, giving "a\" then a line break then "b".
        /// </summary>
        public static string USER_MANAGER_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MANAGER_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Paired by name with USER_USERNAME_LABEL; nothing in the code links the two beyond their
        /// shared prefix.
        /// </summary>
        public static string USER_USERNAME_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_USERNAME_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Read through rmRes like every other text here; the getter touches no value except rmRes
        /// and m_sNullResources.
        /// </summary>
        public static string USER_USERPASSWORD_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_USERPASSWORD_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Tooltip for the status field; the status values themselves come from USER_STATUS_ACTIVE,
        /// USER_STATUS_INACTIVE and USER_STATUS_DELETE below.
        /// </summary>
        public static string USER_STATUS_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_STATUS_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// One of three status texts; each has its own key, so the three can be ordered or worded
        /// differently per resource set.
        /// </summary>
        public static string USER_STATUS_ACTIVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_STATUS_ACTIVE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The text comes straight from the resource after break conversion; no comparison or
        /// mapping to a status value is done here.
        /// </summary>
        public static string USER_STATUS_INACTIVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_STATUS_INACTIVE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Third status text; it follows the same null check on rmRes and the same fallback as
        /// ACTIVE and INACTIVE.
        /// </summary>
        public static string USER_STATUS_DELETE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_STATUS_DELETE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Confirmation text such as "Delete user?\nThis cannot be undone." turns into two lines
        /// for the message box.
        /// </summary>
        public static string USER_ARE_YOU_SURE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_ARE_YOU_SURE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Caption shared by name with the USER_MSG_ entries below; each entry is fetched
        /// independently of this one.
        /// </summary>
        public static string USER_MSG_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MSG_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Message text tied to the first-name field; stored escaped breaks become real ones like
        /// every other entry.
        /// </summary>
        public static string USER_MSG_FIRSTNAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MSG_FIRSTNAME").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Lookup key matches the property name exactly, USER_MSG_LASTNAME, as it does for every
        /// property in this file.
        /// </summary>
        public static string USER_MSG_LASTNAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MSG_LASTNAME").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// With rmRes null this returns m_sNullResources, not a user-name-specific default.
        /// </summary>
        public static string USER_MSG_USERNAME
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MSG_USERNAME").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Returns fresh text from rmRes on each read, so a language switch that replaces rmRes
        /// shows up on the next access.
        /// </summary>
        public static string USER_MSG_PASSWORD
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MSG_PASSWORD").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The stored text "Logon in use.\nChoose another." reads back as "Logon in use." and
        /// "Choose another." on separate lines.
        /// </summary>
        public static string USER_MSG_DUPLOGON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("USER_MSG_DUPLOGON").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Start of the MIPDB_FILTER_ entries; each one is a separate key with the same getter
        /// pattern.
        /// </summary>
        public static string MIPDB_FILTER_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The label for the lower bound pairs with MIPDB_FILTER_FROM_TOOLTIP below by name only.
        /// </summary>
        public static string MIPDB_FILTER_FROM_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_FROM_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Tooltip text converts escaped breaks, so a long tip can be laid out over several lines
        /// in the resource entry.
        /// </summary>
        public static string MIPDB_FILTER_FROM_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_FROM_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Upper-bound label; its fallback with a null rmRes is the shared m_sNullResources value.
        /// </summary>
        public static string MIPDB_FILTER_TO_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_TO_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A stored "Last value\n(inclusive)" converts to two lines, "Last value" and
        /// "(inclusive)".
        /// </summary>
        public static string MIPDB_FILTER_TO_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_TO_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Only the display text is returned; no filter value or state is held by this class.
        /// </summary>
        public static string MIPDB_FILTER_ALL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_ALL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Counterpart by name of MIPDB_FILTER_ALL; each key is looked up with its own call to
        /// GetString.
        /// </summary>
        public static string MIPDB_FILTER_NONE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_NONE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Entries like this one contain no logic beyond the null check and the break conversion,
        /// so translation changes need no code change.
        /// </summary>
        public static string MIPDB_FILTER_PRIMARY_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_PRIMARY_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The key is case-sensitive text inside the getter and must stay
        /// "MIPDB_FILTER_PRIMARY_TOOLTIP" to keep matching the entry.
        /// </summary>
        public static string MIPDB_FILTER_PRIMARY_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_PRIMARY_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Secondary label follows the primary one by name; neither reads the other.
        /// </summary>
        public static string MIPDB_FILTER_SECONDARY_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_SECONDARY_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Falls back to m_sNullResources when rmRes is null, like the primary tooltip above.
        /// </summary>
        public static string MIPDB_FILTER_SECONDARY_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_SECONDARY_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Confirmation message; with stored text "Apply filter?\nContinue?" the caller receives
        /// two lines.
        /// </summary>
        public static string MIPDB_FILTER_ARE_YOU_SURE_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_ARE_YOU_SURE_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Title paired with MIPDB_FILTER_ARE_YOU_SURE_MSG; both are read from rmRes at the time of
        /// access.
        /// </summary>
        public static string MIPDB_FILTER_ARE_YOU_SURE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_ARE_YOU_SURE_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Placeholder text keeps any spacing from the resource entry because the getter does no
        /// trimming.
        /// </summary>
        public static string MIPDB_FILTER_PLACEHOLDER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_PLACEHOLDER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Label for the orphans option, with MIPDB_FILTER_ORPHANS_TOOLTIP as its tooltip by name.
        /// </summary>
        public static string MIPDB_FILTER_ORPHANS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_ORPHANS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each backslash-n in the tip becomes a line feed, so "x\ny\nz" yields three lines.
        /// </summary>
        public static string MIPDB_FILTER_ORPHANS_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_FILTER_ORPHANS_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Start of the MIPDB_CREATE_ entries, each of them a separate key handled by the same
        /// getter pattern.
        /// </summary>
        public static string MIPDB_CREATE_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Reads rmRes twice per call, once for the null test and once for the lookup, and both
        /// reads hit the same static field.
        /// </summary>
        public static string MIPDB_CREATE_SITE_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_SITE_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Break conversion shortens the text by one character per escaped pair, so "Items\nDone"
        /// goes from 11 to 10 characters.
        /// </summary>
        public static string MIPDB_CREATE_ITEM_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_ITEM_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Variant of MIPDB_CREATE_ITEM_TABLE under its own key; the two are not derived from each
        /// other.
        /// </summary>
        public static string MIPDB_CREATE_ITEM_TABLE_ORPHANS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_ITEM_TABLE_ORPHANS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// With rmRes null this yields m_sNullResources instead of the location-table text.
        /// </summary>
        public static string MIPDB_CREATE_LOCATION_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_LOCATION_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The text is returned as stored apart from break conversion; no formatting of
        /// placeholders is done here.
        /// </summary>
        public static string MIPDB_CREATE_INVENTORY_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_INVENTORY_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The key literal "MIPDB_CREATE_TRANS_TABLE" has to match the entry name exactly,
        /// including case.
        /// </summary>
        public static string MIPDB_CREATE_TRANS_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_TRANS_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Same pattern as the other MIPDB_CREATE_ table texts; none of them caches its result.
        /// </summary>
        public static string MIPDB_CREATE_CUSTOMER_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_CUSTOMER_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Supplier-table text; a stored escaped break such as "Suppliers\n" ends the result in a
        /// line feed.
        /// </summary>
        public static string MIPDB_CREATE_SUPPLIER_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_SUPPLIER_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Vendor-table text, separate from the supplier entry above even though the getter code is
        /// identical.
        /// </summary>
        public static string MIPDB_CREATE_VENDOR_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_VENDOR_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each read runs the null check first, so an rmRes set after startup is picked up on the
        /// next read.
        /// </summary>
        public static string MIPDB_CREATE_TRACKBY_TABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_TRACKBY_TABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Title paired by name with MIPDB_CREATE_ABORT_MSG below.
        /// </summary>
        public static string MIPDB_CREATE_ABORT_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_ABORT_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// A stored "Stop now?\nData so far is kept." comes back as two lines of message text.
        /// </summary>
        public static string MIPDB_CREATE_ABORT_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_ABORT_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// This text is returned as a standalone piece; any joining with numbers happens outside
        /// this class.
        /// </summary>
        public static string MIPDB_CREATE_OF_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_OF_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Falls back to m_sNullResources when rmRes is null, the same as every MIPDB_ entry.
        /// </summary>
        public static string MIPDB_CREATE_NO_ITEMS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MIPDB_CREATE_NO_ITEMS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Caption for the MD_SYNC_DEVICE_ messages; each message is fetched under its own key.
        /// </summary>
        public static string MD_SYNC_DEVICE_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MD_SYNC_DEVICE_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The PDT and PDA messages sit under separate keys and are selected by the caller, not
        /// here.
        /// </summary>
        public static string MD_SYNC_DEVICE_PDT_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MD_SYNC_DEVICE_PDT_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Escaped breaks in this message turn into line feeds, with no carriage return added.
        /// </summary>
        public static string MD_SYNC_DEVICE_PDA_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MD_SYNC_DEVICE_PDA_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Start of the PDA_PRC_ entries; the prefix is kept as it stands in the key.
        /// </summary>
        public static string PDA_PRC_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// User label text; the getter returns the resource value with backslash-n pairs converted.
        /// </summary>
        public static string PDA_PRC_USER_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_USER_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Separate from PDA_PRC_USER_LABEL above, with its own key and its own lookup.
        /// </summary>
        public static string PDA_PRC_USERNAME_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_USERNAME_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Caption for PDA_PRC_MSG_1 and PDA_PRC_MSG_2 by name; the three are read independently.
        /// </summary>
        public static string PDA_PRC_MSG_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_MSG_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// First numbered message; a stored "Step one\nStep two" becomes two lines.
        /// </summary>
        public static string PDA_PRC_MSG_1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_MSG_1").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Second numbered message; with a null rmRes both numbered messages return the same
        /// m_sNullResources value.
        /// </summary>
        public static string PDA_PRC_MSG_2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_MSG_2").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Tooltip text for the PC side of the user pairing, read from rmRes on every access.
        /// </summary>
        public static string PDA_PRC_PC_USER_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_PC_USER_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Counterpart of PDA_PRC_PC_USER_TOOLTIP; changing one key has no effect on the other.
        /// </summary>
        public static string PDA_PRC_PDA_USER_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_PRC_PDA_USER_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Title for the HH-to-PC direction; its message is PDA_SYNC_HH_TO_PC_MSG under a separate
        /// key.
        /// </summary>
        public static string PDA_SYNC_HH_TO_PC_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_SYNC_HH_TO_PC_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Title for the opposite direction; same null check and fallback as the HH-to-PC title.
        /// </summary>
        public static string PDA_SYNC_PC_TO_HH_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_SYNC_PC_TO_HH_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Message text whose escaped breaks become line feeds, so multi-line instructions can be
        /// stored on one resource line.
        /// </summary>
        public static string PDA_SYNC_HH_TO_PC_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_SYNC_HH_TO_PC_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// The key literal must stay in step with the resource entry; a mismatch in one character
        /// means the stored text is not found.
        /// </summary>
        public static string PDA_SYNC_PC_TO_HH_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PDA_SYNC_PC_TO_HH_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Start of the PEND_IMPORT_ step texts; each step has a header key and a directions key.
        /// </summary>
        public static string PEND_IMPORT_STEP1_HEADER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_STEP1_HEADER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Directions for the first step; a stored "Pick a file.\nThen press Next." reads back as
        /// two lines.
        /// </summary>
        public static string PEND_IMPORT_STEP1_DIRECTIONS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_STEP1_DIRECTIONS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Step two header, fetched independently of the step one texts above.
        /// </summary>
        public static string PEND_IMPORT_STEP2_HEADER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_STEP2_HEADER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Falls back to m_sNullResources when rmRes is null, like every other step text.
        /// </summary>
        public static string PEND_IMPORT_STEP2_DIRECTIONS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_STEP2_DIRECTIONS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Step three header; the numbering lives only in the key names and is not checked by the
        /// code.
        /// </summary>
        public static string PEND_IMPORT_STEP3_HEADER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_STEP3_HEADER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Each read rebuilds the text from rmRes, so the directions follow whatever rmRes
        /// currently holds.
        /// </summary>
        public static string PEND_IMPORT_STEP3_DIRECTIONS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_STEP3_DIRECTIONS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Title text for the PEND_IMPORT_ entries, under its own key.
        /// </summary>
        public static string PEND_IMPORT_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// User label; leading and trailing spaces from the resource survive because nothing is
        /// trimmed.
        /// </summary>
        public static string PEND_IMPORT_USER_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_USER_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Last entry in this part of the class; it keeps the same pattern of null check, key
        /// lookup and backslash-n conversion.
        /// </summary>
        public static string PEND_IMPORT_USER_TOOLTIP
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PEND_IMPORT_USER_TOOLTIP").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
    }
}
