/*
 * Serves each localized text as a static read-only property on the partial WtLanguageStrings
 * class, one property per resource key. Every getter takes the same path: it checks the shared
 * static WtResourceBase.rmRes and, when set, asks it for the string stored under a key spelled
 * exactly like the property name. It then turns each two-character backslash-and-n sequence into a
 * real line break. When rmRes is null, every getter returns the shared
 * WtResourceInternal.m_sNullResources value instead. Nothing is cached, so each read is a fresh
 * lookup against whatever rmRes holds at that moment.
 */
using System;

namespace PelviRix
{

    
    public partial class WtLanguageStrings
    {

        /// <summary>
        /// Text for the key DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_3. Only the literal inside
        /// the getter ties the property to its resource, so renaming the property never renames the
        /// key, and editing the literal alone points the property at different text.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_3
        {
            // The getter has no backing field; each call repeats the check, the lookup and the
            // replacement, so frequent reads in a loop redo the lookup every time.
            get
            {
                // This check lets callers read the property before rmRes is assigned. Without it,
                // the GetString call would throw a NullReferenceException on a null rmRes instead
                // of yielding the fallback text.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_MAPPING_COLUMN_3").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_IMPORT_FINISH_NO_ERROR, read through rmRes when it is set
        /// and otherwise replaced by m_sNullResources.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_IMPORT_FINISH_NO_ERROR
        {
            get
            {
                // Replace acts on every occurrence. A stored value of Line1\nLine2, written with a
                // literal backslash and n (12 characters), comes back as Line1, a newline, and
                // Line2 (11 characters). A value without the sequence is returned unchanged.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_IMPORT_FINISH_NO_ERROR").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_IMPORT_FINISH_ERROR. It uses the same null guard, so
        /// callers get a string even when no resources are set.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_IMPORT_FINISH_ERROR
        {
            get
            {
                // The key must exist in the loaded resources so that GetString has a string for
                // the chained Replace to work on.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_IMPORT_FINISH_ERROR").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_EXPORT_FINISH_NO_ERROR. Escaped line breaks in the stored
        /// value are expanded before it is returned.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_EXPORT_FINISH_NO_ERROR
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_EXPORT_FINISH_NO_ERROR").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_EXPORT_FINISH_ERROR. It falls back to m_sNullResources
        /// when rmRes is null.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_EXPORT_FINISH_ERROR
        {
            get
            {
                // A real newline already present in the stored value is left as it is; only the
                // two-character escape is rewritten.
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_EXPORT_FINISH_ERROR").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_FIELD_MAPPING_ADD_TRACK_BY. Each read looks the key up
        /// again rather than keeping an earlier result.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_FIELD_MAPPING_ADD_TRACK_BY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_MAPPING_ADD_TRACK_BY").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_FIELD_MAPPING_ADD_REQUIRED, with escaped line breaks
        /// turned into real ones.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_FIELD_MAPPING_ADD_REQUIRED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_FIELD_MAPPING_ADD_REQUIRED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_4. The key literal must keep this exact
        /// spelling, including the numeric suffix.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_IMPORT_4").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4. The suffixed keys _4_1 to _4_5 below
        /// are separate entries, each looked up on its own.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_4, served through the same guarded lookup
        /// as the rest of the class.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_SUBJECT_EXPORT_4").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4. It returns m_sNullResources when rmRes
        /// is null.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DELIMITER_CHANGED, with any backslash-n escapes expanded.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DELIMITER_CHANGED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER_CHANGED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DELIMITER. It is a distinct key from DELIMITER_CHANGED
        /// above, though one name is a prefix of the other.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DELIMITER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DELIMITER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_1, looked up independently of the
        /// unsuffixed _4 key.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_1
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_1").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_2, served through the same null guard
        /// and newline expansion.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_2").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_3. Each access repeats the lookup.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_3
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_3").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_4, which falls back to m_sNullResources
        /// without resources.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_4
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_4").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_5, the last of the suffixed import keys
        /// in this group.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_5
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_IMPORT_4_5").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4_2, looked up under its own key and not
        /// derived from the import variant.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4_2
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4_2").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4_3, with escaped line breaks expanded.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4_3
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_DIRECTION_EXPORT_4_3").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_PROMPT_ENTER_ADDRES_TYPE. The key is spelled exactly as
        /// the property name, so a change to either breaks the match.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_PROMPT_ENTER_ADDRES_TYPE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_PROMPT_ENTER_ADDRES_TYPE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_PLEASE_WAIT, paired with the _CAPTION key that follows;
        /// the two are fetched separately.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_PLEASE_WAIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_PLEASE_WAIT").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_IMPORT_EXPORT_PLEASE_WAIT_CAPTION. It returns the shared fallback value
        /// when rmRes is null.
        /// </summary>
        public static string DIALOG_IMPORT_EXPORT_PLEASE_WAIT_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_IMPORT_EXPORT_PLEASE_WAIT_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_LIST_FORM_TITLE. From here the keys leave the import/export prefix, but
        /// the lookup pattern is unchanged.
        /// </summary>
        public static string DIALOG_LIST_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_LIST_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for PHONE_EXTENSION, read from rmRes on each access.
        /// </summary>
        public static string PHONE_EXTENSION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("PHONE_EXTENSION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_SETUP_PDT_USER_FORM_TITLE, with backslash-n sequences turned into line
        /// breaks.
        /// </summary>
        public static string DIALOG_SETUP_PDT_USER_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_SETUP_PDT_USER_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_USER_LABEL. It yields m_sNullResources until rmRes is set.
        /// </summary>
        public static string DIALOG_PDT_USER_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_USER_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PC_USERNAME_LABEL, served by the same guarded lookup.
        /// </summary>
        public static string DIALOG_PC_USERNAME_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PC_USERNAME_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_UPLOAD_PDT_FORM_TITLE. Here the word order differs from the
        /// DIALOG_PDT_UPLOAD_ keys below, and the literal must match the resource exactly.
        /// </summary>
        public static string DIALOG_UPLOAD_PDT_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_UPLOAD_PDT_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_OPTION_GROUP_LABEL, looked up afresh on every read.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_OPTION_GROUP_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_OPTION_GROUP_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_SETUP_RADIO_BUTTON_LABEL, with escapes expanded.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_SETUP_RADIO_BUTTON_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_SETUP_RADIO_BUTTON_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_INITIALIZE_RADIO_BUTTON_LABEL. It falls back when rmRes is
        /// null.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_INITIALIZE_RADIO_BUTTON_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_INITIALIZE_RADIO_BUTTON_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_LOAD_DATA_RADIO_BUTTON_LABEL, fetched under its exact key.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_LOAD_DATA_RADIO_BUTTON_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_LOAD_DATA_RADIO_BUTTON_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_SEND_PROGRAM. Every two-character backslash-n in it becomes a
        /// newline.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_SEND_PROGRAM
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_SEND_PROGRAM").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_SEND_DATA, a separate key from SEND_PROGRAM above.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_SEND_DATA
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_SEND_DATA").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_RECEIVE_DATA_BUTTON_LABEL, returned through the null guard.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_RECEIVE_DATA_BUTTON_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_RECEIVE_DATA_BUTTON_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_PDT_UPLOAD_TERMINAL_LABEL. Each read repeats the lookup.
        /// </summary>
        public static string DIALOG_PDT_UPLOAD_TERMINAL_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_PDT_UPLOAD_TERMINAL_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_QUANTITY_MAX_PER_EXCEEDED. Escaped breaks let one stored value span
        /// several lines.
        /// </summary>
        public static string DIALOG_QUANTITY_MAX_PER_EXCEEDED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_QUANTITY_MAX_PER_EXCEEDED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_BACKUP_UPGRADE_FAILED, which returns m_sNullResources when there are no
        /// resources.
        /// </summary>
        public static string DIALOG_BACKUP_UPGRADE_FAILED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_BACKUP_UPGRADE_FAILED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_BACKUP_UPGRADE_FILE_NOT_FOUND, a separate entry from UPGRADE_FAILED
        /// above.
        /// </summary>
        public static string DIALOG_BACKUP_UPGRADE_FILE_NOT_FOUND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_BACKUP_UPGRADE_FILE_NOT_FOUND").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_FIND_DATABASE_FAILED. It still yields a string when rmRes is null, so it
        /// can be shown before the resources are set.
        /// </summary>
        public static string DIALOG_FIND_DATABASE_FAILED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_FIND_DATABASE_FAILED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for NOTES_MAX, returned as stored apart from the newline expansion.
        /// </summary>
        public static string NOTES_MAX
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("NOTES_MAX").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for NOTES_ERROR_POPULATING_LISTBOX, fetched under its exact key on each access.
        /// </summary>
        public static string NOTES_ERROR_POPULATING_LISTBOX
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("NOTES_ERROR_POPULATING_LISTBOX").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for NOTES_ERROR_ADDING_NOTE, with the same fallback when rmRes is null.
        /// </summary>
        public static string NOTES_ERROR_ADDING_NOTE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("NOTES_ERROR_ADDING_NOTE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for NOTES_ADD_TITLE, which pairs by name with NOTES_ADD_TEXT; each is looked up
        /// separately.
        /// </summary>
        public static string NOTES_ADD_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("NOTES_ADD_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for NOTES_ADD_TEXT. Backslash-n sequences in it become line breaks.
        /// </summary>
        public static string NOTES_ADD_TEXT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("NOTES_ADD_TEXT").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for ADD_NOTE_BUTTON, looked up under a key that does not share the NOTES_ prefix.
        /// </summary>
        public static string ADD_NOTE_BUTTON
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ADD_NOTE_BUTTON").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for SITE_DUPLICATE_NOTE. This is a separate key from DUPLICATE_NOTE below, though
        /// one name ends with the other.
        /// </summary>
        public static string SITE_DUPLICATE_NOTE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("SITE_DUPLICATE_NOTE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DUPLICATE_NOTE, served through the usual guarded lookup.
        /// </summary>
        public static string DUPLICATE_NOTE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DUPLICATE_NOTE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for NOTES_AVAILABLE. It returns m_sNullResources when rmRes is null.
        /// </summary>
        public static string NOTES_AVAILABLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("NOTES_AVAILABLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for SITE_EDIT, read fresh from rmRes each time.
        /// </summary>
        public static string SITE_EDIT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("SITE_EDIT").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for SITE_NEW, with escaped line breaks expanded.
        /// </summary>
        public static string SITE_NEW
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("SITE_NEW").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_LIST_SITE_FORM_TITLE, looked up under its exact key.
        /// </summary>
        public static string DIALOG_LIST_SITE_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_LIST_SITE_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for SITE_MUST_SELECT_FROM_LIST, with the fallback when resources are absent.
        /// </summary>
        public static string SITE_MUST_SELECT_FROM_LIST
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("SITE_MUST_SELECT_FROM_LIST").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for FOUND_PREVIOUSLY_DELTED_SITE. The key literal carries this exact spelling, and
        /// the resource entry must match it letter for letter.
        /// </summary>
        public static string FOUND_PREVIOUSLY_DELTED_SITE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("FOUND_PREVIOUSLY_DELTED_SITE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for CONTEXT_MENU_CHANGE_LABEL, one of four CONTEXT_MENU_ keys fetched
        /// independently.
        /// </summary>
        public static string CONTEXT_MENU_CHANGE_LABEL
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CONTEXT_MENU_CHANGE_LABEL").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for CONTEXT_MENU_CHANGE_HOTKEY, with newline escapes expanded.
        /// </summary>
        public static string CONTEXT_MENU_CHANGE_HOTKEY
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CONTEXT_MENU_CHANGE_HOTKEY").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for CONTEXT_MENU_SET_DEFAULT. It returns m_sNullResources when rmRes is null.
        /// </summary>
        public static string CONTEXT_MENU_SET_DEFAULT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CONTEXT_MENU_SET_DEFAULT").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for CONTEXT_MENU_SHOW_FILTER, the last of the four context menu keys here.
        /// </summary>
        public static string CONTEXT_MENU_SHOW_FILTER
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("CONTEXT_MENU_SHOW_FILTER").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for QB_PRINT_PICK_TICKET_WITHOUT_BARCODE. Its key differs from the next one only in
        /// WITHOUT versus WITH, so the literal must not be mixed up.
        /// </summary>
        public static string QB_PRINT_PICK_TICKET_WITHOUT_BARCODE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("QB_PRINT_PICK_TICKET_WITHOUT_BARCODE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for QB_PRINT_PICK_TICKET_WITH_BARCODE, the counterpart of the key above.
        /// </summary>
        public static string QB_PRINT_PICK_TICKET_WITH_BARCODE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("QB_PRINT_PICK_TICKET_WITH_BARCODE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DB_RECORDS_LOCKED, served through the same guard and replacement.
        /// </summary>
        public static string DB_RECORDS_LOCKED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DB_RECORDS_LOCKED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for RULES_SHORT_QTY_LEGEND, one of three RULES_SHORT_QTY_ keys.
        /// </summary>
        public static string RULES_SHORT_QTY_LEGEND
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("RULES_SHORT_QTY_LEGEND").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for RULES_SHORT_QTY_MSG. Escaped breaks let the message span several lines.
        /// </summary>
        public static string RULES_SHORT_QTY_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("RULES_SHORT_QTY_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for RULES_SHORT_QTY_TITLE. A title and a message with the same prefix are separate
        /// lookups, and either can fall back on its own.
        /// </summary>
        public static string RULES_SHORT_QTY_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("RULES_SHORT_QTY_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for RULES_AUDIT_ALREADY_PROCESSED_MSG, with newline escapes expanded.
        /// </summary>
        public static string RULES_AUDIT_ALREADY_PROCESSED_MSG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("RULES_AUDIT_ALREADY_PROCESSED_MSG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for RULES_AUDIT_ALREADY_PROCESSED_TITLE, returned as m_sNullResources without
        /// resources.
        /// </summary>
        public static string RULES_AUDIT_ALREADY_PROCESSED_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("RULES_AUDIT_ALREADY_PROCESSED_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_INSTRUCTIONS, looked up under its exact key each time.
        /// </summary>
        public static string LICENSE_INSTRUCTIONS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_INSTRUCTIONS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTER_INSTRUCTIONS, a separate key from
        /// LICENSE_REGISTERED_INSTRUCTIONS further down.
        /// </summary>
        public static string LICENSE_REGISTER_INSTRUCTIONS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTER_INSTRUCTIONS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTER_LINK. Like every value here it passes through the Replace
        /// call, so a backslash-n inside it would also become a newline.
        /// </summary>
        public static string LICENSE_REGISTER_LINK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTER_LINK").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTERED_INSTRUCTIONS. It differs from REGISTER_INSTRUCTIONS by two
        /// letters, so the two literals must be kept distinct.
        /// </summary>
        public static string LICENSE_REGISTERED_INSTRUCTIONS
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTERED_INSTRUCTIONS").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTRATION_TITLE, served through the usual null guard.
        /// </summary>
        public static string LICENSE_REGISTRATION_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTRATION_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTRATION_DISABLE_NOT_ALLOWED, with escaped breaks expanded.
        /// </summary>
        public static string LICENSE_REGISTRATION_DISABLE_NOT_ALLOWED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTRATION_DISABLE_NOT_ALLOWED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTRATION_NEST_NOT_ALLOWED, looked up fresh on each access.
        /// </summary>
        public static string LICENSE_REGISTRATION_NEST_NOT_ALLOWED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTRATION_NEST_NOT_ALLOWED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTRATION_NO_MOBILITY_KEY_ON_DEMO. It returns the fallback when
        /// rmRes is null.
        /// </summary>
        public static string LICENSE_REGISTRATION_NO_MOBILITY_KEY_ON_DEMO
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTRATION_NO_MOBILITY_KEY_ON_DEMO").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LICENSE_REGISTRATION_CLOCK_SETBACK, fetched under its exact key.
        /// </summary>
        public static string LICENSE_REGISTRATION_CLOCK_SETBACK
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LICENSE_REGISTRATION_CLOCK_SETBACK").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for MAIN_EDIT_LABEL_OPTION_OFF, with backslash-n sequences turned into line breaks.
        /// </summary>
        public static string MAIN_EDIT_LABEL_OPTION_OFF
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MAIN_EDIT_LABEL_OPTION_OFF").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for LOGIN_USER_LOCKED_OUT. It still returns a string when resources are not loaded.
        /// </summary>
        public static string LOGIN_USER_LOCKED_OUT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("LOGIN_USER_LOCKED_OUT").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for MENU_FILE_LOGOUT, read through rmRes on every access.
        /// </summary>
        public static string MENU_FILE_LOGOUT
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("MENU_FILE_LOGOUT").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for ACTIVATION_EXPIRED, with the usual guard and newline expansion.
        /// </summary>
        public static string ACTIVATION_EXPIRED
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("ACTIVATION_EXPIRED").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_LIST_ASSET_FORM_TITLE, one of three asset form title keys.
        /// </summary>
        public static string DIALOG_LIST_ASSET_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_LIST_ASSET_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_NEW_ASSET_FORM_TITLE. It returns m_sNullResources when rmRes is null.
        /// </summary>
        public static string DIALOG_NEW_ASSET_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_NEW_ASSET_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_ASSET_FORM_TITLE, looked up separately from the list and new
        /// variants.
        /// </summary>
        public static string DIALOG_EDIT_ASSET_FORM_TITLE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_ASSET_FORM_TITLE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_ASSET_ERROR_FAIL_TO_RETRIEVE_CAPTION. Each caption key here
        /// sits beside a body key without the _CAPTION suffix.
        /// </summary>
        public static string DIALOG_EDIT_FORM_ASSET_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ASSET_ERROR_FAIL_TO_RETRIEVE_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_ASSET_ERROR_FAIL_TO_RETRIEVE, the body text paired with the
        /// caption above.
        /// </summary>
        public static string DIALOG_EDIT_FORM_ASSET_ERROR_FAIL_TO_RETRIEVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ASSET_ERROR_FAIL_TO_RETRIEVE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_ASSET_ERROR_DUPLICATE_ASSET_TAG_CAPTION, with escapes
        /// expanded.
        /// </summary>
        public static string DIALOG_EDIT_FORM_ASSET_ERROR_DUPLICATE_ASSET_TAG_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ASSET_ERROR_DUPLICATE_ASSET_TAG_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_ASSET_ERROR_DUPLICATE_ASSET_TAG. A missing resource for either
        /// this or its caption affects only that one property.
        /// </summary>
        public static string DIALOG_EDIT_FORM_ASSET_ERROR_DUPLICATE_ASSET_TAG
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_ASSET_ERROR_DUPLICATE_ASSET_TAG").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_DEPARTMENT_ERROR_FAIL_TO_RETRIEVE_CAPTION, served through the
        /// same null guard.
        /// </summary>
        public static string DIALOG_EDIT_FORM_DEPARTMENT_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_DEPARTMENT_ERROR_FAIL_TO_RETRIEVE_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_DEPARTMENT_ERROR_FAIL_TO_RETRIEVE, looked up under its exact
        /// key.
        /// </summary>
        public static string DIALOG_EDIT_FORM_DEPARTMENT_ERROR_FAIL_TO_RETRIEVE
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_DEPARTMENT_ERROR_FAIL_TO_RETRIEVE").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }
        /// <summary>
        /// Text for DIALOG_EDIT_FORM_CLASS_ERROR_FAIL_TO_RETRIEVE_CAPTION. Like every other
        /// property here, it returns m_sNullResources when rmRes is null and otherwise expands
        /// escaped line breaks.
        /// </summary>
        public static string DIALOG_EDIT_FORM_CLASS_ERROR_FAIL_TO_RETRIEVE_CAPTION
        {
            get
            {
                if (WtResourceBase.rmRes != null)
                    return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_CLASS_ERROR_FAIL_TO_RETRIEVE_CAPTION").Replace("\\n", "\n");
                else
                    return WtResourceInternal.m_sNullResources;
            }
        }

    }

}
