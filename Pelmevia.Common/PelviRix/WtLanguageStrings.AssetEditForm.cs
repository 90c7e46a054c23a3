/*
 * Supplies display text for an asset editing screen and its error dialogs through read-only static
 * string properties. Every getter follows one path: when WtResourceBase.rmRes is non-null it calls
 * rmRes.GetString with a key spelled exactly like the property name, then turns each two-character
 * backslash-n sequence in the result into a real newline. When rmRes is null it returns the shared
 * WtResourceInternal.m_sNullResources value instead. Those two static members are the only shared
 * state, and they are read fresh on every access with nothing cached. So rmRes must be assigned
 * before any read can return looked-up text.
 */
using System;
using System.Resources;

namespace PelviRix
{
	public partial class WtLanguageStrings
	{
        /// <summary>
        /// The getter has two outcomes. With rmRes set, the text stored under this key is fetched
        /// and its backslash-n pairs become newlines. With rmRes null, the lookup is skipped and
        /// the shared fallback is returned, so reading the property before resources are loaded
        /// does not throw on a null rmRes. Of the class entries, only the duplicate pair below has
        /// a separate caption getter; this fail-to-retrieve text stands alone.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CLASS_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CLASS_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Caption and message are separate keys, each looked up on its own read. When rmRes is
        /// null both return the same m_sNullResources value, so a dialog built from the pair shows
        /// identical title and body text.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CLASS_ERROR_DUPLICATE_CLASS_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CLASS_ERROR_DUPLICATE_CLASS_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// If the lookup returns null for this key, for example because no resource entry has this
        /// exact name, the chained Replace call throws NullReferenceException. That exception
        /// reaches whatever code was about to show the duplicate message, instead of producing
        /// empty text.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CLASS_ERROR_DUPLICATE_CLASS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CLASS_ERROR_DUPLICATE_CLASS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Nothing is cached. Each read repeats the null check, the lookup and the Replace, so
        /// reading a property inside a loop repeats that work every time. Pointing rmRes at another
        /// source takes effect on the very next read.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CATEGORY_ERROR_FAIL_TO_RETRIEVE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CATEGORY_ERROR_FAIL_TO_RETRIEVE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// In C# source, "\\n" is the two characters backslash and n, not a newline. So stored text
        /// A, backslash, n, B (four characters) comes back as A, newline, B (three characters), and
        /// the message spans two lines.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CATEGORY_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CATEGORY_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The key literal is the only link between this property and its resource entry, and the
        /// compiler does not check it. Renaming the property leaves the key unchanged, while a
        /// mistyped key shows up only at run time as a null lookup result.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CATEGORY_ERROR_DUPLICATE_CATEGORY_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CATEGORY_ERROR_DUPLICATE_CATEGORY_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// String.Replace matches ordinally and case-sensitively, so a backslash followed by
        /// capital N is left as it is. Stored text with two backslashes then n (three characters)
        /// becomes one backslash followed by a newline, because only the last backslash-n pair
        /// matches.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CATEGORY_ERROR_DUPLICATE_CATEGORY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CATEGORY_ERROR_DUPLICATE_CATEGORY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Only backslash-n is rewritten. Sequences such as backslash-t or backslash-r stay as
        /// literal characters in the returned text.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CONDITION_ERROR_FAIL_TO_RETRIEVE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CONDITION_ERROR_FAIL_TO_RETRIEVE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// When rmRes is non-null, the m_sNullResources fallback is never consulted, even if the
        /// lookup itself yields nothing for this key.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CONDITION_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CONDITION_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// As with the other caption and message pairs, each getter evaluates rmRes separately.
        /// Reading the caption and then the message costs two lookups.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CONDITION_ERROR_DUPLICATE_CONDITION_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CONDITION_ERROR_DUPLICATE_CONDITION_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The condition message gets its text through the same path: a lookup keyed by the
        /// property's name, then newline expansion.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CONDITION_ERROR_DUPLICATE_CONDITION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CONDITION_ERROR_DUPLICATE_CONDITION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Schedule captions and messages follow the same pattern. The fallback case gives no
        /// per-key difference, since every getter returns the one shared m_sNullResources value.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_SCHEDULE_ERROR_FAIL_TO_RETRIEVE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_SCHEDULE_ERROR_FAIL_TO_RETRIEVE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_SCHEDULE_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_SCHEDULE_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// A string read once and stored elsewhere, for example in a control, keeps the text from
        /// that moment, because strings are immutable. A later change to rmRes does not alter it
        /// until the property is read again.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_SCHEDULE_ERROR_DUPLICATE_SCHEDULE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_SCHEDULE_ERROR_DUPLICATE_SCHEDULE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_SCHEDULE_ERROR_DUPLICATE_SCHEDULE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_SCHEDULE_ERROR_DUPLICATE_SCHEDULE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Note-related text follows the same path and has the same exception on a missing key.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_NOTE_ERROR_FAIL_TO_RETRIEVE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_NOTE_ERROR_FAIL_TO_RETRIEVE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_NOTE_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_NOTE_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_NOTE_ERROR_DUPLICATE_NOTE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_NOTE_ERROR_DUPLICATE_NOTE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_NOTE_ERROR_DUPLICATE_NOTE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_NOTE_ERROR_DUPLICATE_NOTE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The attachment entries are the two caption and message pairs here, plus the OPENING and
        /// READING texts below, which have no caption getters of their own.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_ATTACH_ERROR_FAIL_TO_RETRIEVE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_ATTACH_ERROR_FAIL_TO_RETRIEVE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_ATTACH_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_ATTACH_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_ATTACH_ERROR_DUPLICATE_ATTACH_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_ATTACH_ERROR_DUPLICATE_ATTACH_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_ATTACH_ERROR_DUPLICATE_ATTACH { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_ATTACH_ERROR_DUPLICATE_ATTACH" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// This is a standalone text, with no companion caption key here. Any title shown next to
        /// it has to come from some other string.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_ATTACH_ERROR_OPENING { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_ATTACH_ERROR_OPENING" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The reading text has the same shape as the opening text, and it is expanded for newlines
        /// on every access.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_ATTACH_ERROR_READING { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_ATTACH_ERROR_READING" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The employee pair is keyed around the duplicate employee number. The fail-to-retrieve
        /// caption and message here are also separate lookups.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_EMPLOYEE_ERROR_FAIL_TO_RETRIEVE_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_EMPLOYEE_ERROR_FAIL_TO_RETRIEVE_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_EMPLOYEE_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_EMPLOYEE_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_EMPLOYEE_ERROR_DUPLICATE_EMPLOYEE_NUMBER_CAPTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_EMPLOYEE_ERROR_DUPLICATE_EMPLOYEE_NUMBER_CAPTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String DIALOG_EDIT_FORM_EMPLOYEE_ERROR_DUPLICATE_EMPLOYEE_NUMBER { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_EMPLOYEE_ERROR_DUPLICATE_EMPLOYEE_NUMBER" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The custom-fields text has only a fail-to-retrieve entry in this group, and it resolves
        /// like the others.
        /// </summary>
        public static System.String DIALOG_EDIT_FORM_CUSTOM_FIELDS_ERROR_FAIL_TO_RETRIEVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "DIALOG_EDIT_FORM_CUSTOM_FIELDS_ERROR_FAIL_TO_RETRIEVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// From here the keys drop the DIALOG_EDIT_FORM prefix, but the lookup and fallback logic
        /// is unchanged. Only the literal key differs, and it must match a resource entry exactly.
        /// </summary>
        public static System.String ASSET_EDIT_FORM { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_FORM" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_ASSET { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_ASSET" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_ATTACHMENTS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_ATTACHMENTS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_MAINT_SCHEDULE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_MAINT_SCHEDULE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_MAINT_HISTORY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_MAINT_HISTORY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_OCCURS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_OCCURS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_SCHEDULE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_SCHEDULE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_DATE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_DATE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// MONTHLY, WEEKLY and DAILY are independent lookups. When rmRes is null all three return
        /// the same fallback, so code that tells them apart by their text will not be able to.
        /// </summary>
        public static System.String ASSET_EDIT_GB_MONTHLY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_MONTHLY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_WEEKLY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_WEEKLY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_DAILY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_DAILY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Each tab caption is read on demand like every other property here. Text applied to a
        /// control once is not refreshed automatically if the resource source changes afterwards.
        /// </summary>
        public static System.String ASSET_EDIT_TAB_GENERAL { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_GENERAL" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TAB_DEPRECIATION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_DEPRECIATION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TAB_ATTACHMENTS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_ATTACHMENTS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TAB_MAINTENANCE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_MAINTENANCE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TAB_HISTORY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_HISTORY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TAB_PICTURE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_PICTURE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TAB_CUSTOM_FIELDS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TAB_CUSTOM_FIELDS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Button text passes through the same newline expansion, so a stored backslash-n splits
        /// the caption into two lines.
        /// </summary>
        public static System.String ASSET_EDIT_BTN_VIEW { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_VIEW" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_ADD { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_ADD" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_REMOVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_REMOVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_SETDEFAULT { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_SETDEFAULT" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_SAVETOFILE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_SAVETOFILE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_PRINT_MAINT { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_PRINT_MAINT" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_PRINT_TRANS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_PRINT_TRANS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_DATES { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_DATES" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_NUMBERS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_NUMBERS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_GB_STRINGS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_GB_STRINGS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_BTN_PINALL { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_BTN_PINALL" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_LBL_PINALL { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_LBL_PINALL" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// LBL_COPIES and NUD_COPIES are distinct keys even though they are close in name. Each
        /// needs its own resource entry, or its read throws as described above.
        /// </summary>
        public static System.String ASSET_EDIT_LBL_COPIES { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_LBL_COPIES" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_LBL_EVERY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_LBL_EVERY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_LBL_OF_EVERY { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_LBL_OF_EVERY" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_LBL_MONTHS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_LBL_MONTHS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_NUD_COPIES { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_NUD_COPIES" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The five ordinal texts, 1ST through 4TH and LAST, are separate getters. Building a list
        /// of all five makes five lookups, and with rmRes null all five entries are the same
        /// string.
        /// </summary>
        public static System.String ASSET_EDIT_TXT_1ST { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_1ST" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TXT_2ND { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_2ND" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TXT_3RD { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_3RD" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TXT_4TH { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_4TH" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TXT_LAST { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_LAST" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// YEAR and MONTH resolve the same way. In the fallback case they also return identical
        /// text.
        /// </summary>
        public static System.String ASSET_EDIT_TXT_YEAR { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_YEAR" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TXT_MONTH { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TXT_MONTH" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// These validation messages are multi-line only if the stored text contains backslash-n
        /// pairs. The getter adds no line breaks of its own.
        /// </summary>
        public static System.String ASSET_EDIT_MAINT_DATE_ERROR { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_MAINT_DATE_ERROR" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_MAINT_DOW_ERROR { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_MAINT_DOW_ERROR" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_SCHEDULE_TYPE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_SCHEDULE_TYPE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_LBL_NO_DEP { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_LBL_NO_DEP" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_MENU_ADD_IMAGE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_MENU_ADD_IMAGE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_MENU_SELECT_IMAGE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_MENU_SELECT_IMAGE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_MENU_NONE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_MENU_NONE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// This key carries the ITEM_EDIT prefix rather than ASSET_EDIT. The resource entry must
        /// exist under that exact spelling for the lookup to return text.
        /// </summary>
        public static System.String ITEM_EDIT_GB_DIMENSIONS { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ITEM_EDIT_GB_DIMENSIONS" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// The header texts are short labels read through the same path: lookup by exact key, then
        /// newline expansion, or the shared fallback when rmRes is null.
        /// </summary>
        public static System.String HEADER_TXT_DATE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "HEADER_TXT_DATE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String HEADER_TXT_TIME { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "HEADER_TXT_TIME" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String HEADER_TXT_TYPE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "HEADER_TXT_TYPE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String HEADER_TXT_ACTION { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "HEADER_TXT_ACTION" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String HEADER_TXT_ID { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "HEADER_TXT_ID" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// Replace touches only backslash-n pairs, so any braces or other characters in this text
        /// reach the caller unchanged. Newlines are already expanded before the caller formats or
        /// displays the text.
        /// </summary>
        public static System.String ASSET_EDIT_TRANS_FORMAT_ADD { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TRANS_FORMAT_ADD" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TRANS_FORMAT_REMOVE { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TRANS_FORMAT_REMOVE" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        public static System.String ASSET_EDIT_TRANS_FORMAT_MOVEIN { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TRANS_FORMAT_MOVEIN" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }

        /// <summary>
        /// This is the last getter in the group. Like every getter here, it has no setter and no
        /// backing field, so its value depends only on rmRes and the stored text at the moment it
        /// is read.
        /// </summary>
        public static System.String ASSET_EDIT_TRANS_FORMAT_MOVEOUT { get { if ( WtResourceBase.rmRes != null ) return WtResourceBase.rmRes.GetString( "ASSET_EDIT_TRANS_FORMAT_MOVEOUT" ).Replace( "\\n", "\n" ); else return WtResourceInternal.m_sNullResources; } }
	}
}
