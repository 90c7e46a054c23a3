/*
 * Supplies user-visible text as read-only static string properties. Each property looks up one
 * entry in the shared resource object WtResourceBase.rmRes, using a key spelled exactly as the
 * property's own name. Every getter takes the same path: it checks rmRes for null, fetches the
 * entry when rmRes is set, and turns each two-character backslash-n sequence in the fetched text
 * into a real newline. When rmRes is null the getter returns WtResourceInternal.m_sNullResources,
 * the same value for every property. Nothing is cached, so each read repeats the lookup against
 * whatever rmRes holds at that moment, and rmRes must be assigned before the first read if
 * resource text is wanted.
 */
namespace PelviRix
{
	using System;

	public partial class WtLanguageStrings
	{
		#region Import Exports

		/// <summary>
		/// Read-only static property, so callers write
		/// WtLanguageStrings.WT_IMPORT_EXPORT_WIZARD_NO_DATA_TABLE with no instance. Because the
		/// class is partial, no other part of WtLanguageStrings may declare a member with the same
		/// name.
		/// </summary>
		public static string WT_IMPORT_EXPORT_WIZARD_NO_DATA_TABLE
		{
			get
			{ 
				// The null test runs before any call on rmRes, so with no resource object loaded
				// the lookup is skipped and the shared fallback comes back. In Replace, the
				// literal "\\n" is two characters, a backslash and n, while "\n" is one newline.
				// An entry stored as Line A, backslash, n, Line B is therefore returned as two
				// lines, and text without that pair keeps the same content.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_NO_DATA_TABLE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// The key passed to GetString, not the property name, decides which entry is read.
		/// Renaming this property leaves the lookup alone, whereas changing the key text needs a
		/// resource entry under the new key.
		/// </summary>
		public static string WT_IMPORT_EXPORT_WIZARD_DATA_FILE_NOT_EXIST
		{
			get
			{ 
				// Replace converts every occurrence, not only the first, so an entry with two
				// backslash-n pairs comes back as three lines of text.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_DATA_FILE_NOT_EXIST").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string WT_IMPORT_EXPORT_WIZARD_DATA_FILE_ALREADY_EXIST
		{
			get
			{ 
				// Replace looks for the backslash-n pair without regard to what comes before it.
				// An entry holding two backslashes and then n keeps its first backslash and gains
				// a newline after it, because only the second backslash and the n form the matched
				// pair.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_DATA_FILE_ALREADY_EXIST").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// Like the properties above, this one has only a getter, so its wording can change only
		/// through the resource entry, never by assignment from code.
		/// </summary>
		public static string WT_IMPORT_EXPORT_DELIMITER_TOO_LONG
		{
			get
			{ 
				// When rmRes is null this returns the same m_sNullResources value as every other
				// property here, so a caller receiving it cannot tell from the text alone which
				// message was requested.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_DELIMITER_TOO_LONG").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// Each read repeats the lookup. A caller that stores the returned string keeps the old
		/// wording if rmRes is later replaced, while reading the property again picks up the new
		/// object's text.
		/// </summary>
		public static string WT_IMPORT_EXPORT_WIZARD_MAP_AT_LEAST_ONE_FIELD
		{
			get
			{ 
				// Strings are immutable, so Replace builds a new string and leaves the text held
				// by rmRes untouched. Repeated reads therefore convert the same stored entry the
				// same way.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_MAP_AT_LEAST_ONE_FIELD").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string WT_IMPORT_EXPORT_WIZARD_MAP_REQUIRED_FIELDS
		{
			get
			{ 
				// Only the backslash-n pair is rewritten. Any other escape-like sequence or
				// placeholder in the entry is returned as stored and left for the caller to
				// handle.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_MAP_REQUIRED_FIELDS").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string WT_IMPORT_EXPORT_WIZARD_MUST_SELECT_AN_ITEM_IN_LIST
		{
			get
			{ 
				// Key and property name are spelled identically, the rule every getter in this
				// file follows; keeping that match lets a reader find the resource entry from the
				// property name.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_MUST_SELECT_AN_ITEM_IN_LIST").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string WT_IMPORT_EXPORT_WIZARD_EXPORT_AT_LEAST_ONE_FIELD
		{
			get
			{ 
				// GetString receives only the key; this getter supplies no other input to the
				// lookup, and its only further step is the newline conversion.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_EXPORT_AT_LEAST_ONE_FIELD").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string WT_IMPORT_EXPORT_WIZARD_DUPLICATE_MAPPING
		{
			get
			{ 
				// This getter ends the Import Exports region. The region marker only folds code in
				// the editor and changes nothing about how the lookup runs.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_IMPORT_EXPORT_WIZARD_DUPLICATE_MAPPING").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		#endregion
	
		/// <summary>
		/// Declared after the region closes, yet it uses the same null check, key lookup and
		/// newline conversion as the properties inside the region.
		/// </summary>
		public static string WT_LOCATION_FAIL_TO_RETRIEVE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WT_LOCATION_FAIL_TO_RETRIEVE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		/// <summary>
		/// This property and ASSET_EDIT_INVALID_SCHEDULE below read two distinct keys. Their shared
		/// prefix groups them by name only, and no code links their values.
		/// </summary>
		public static string ASSET_EDIT_INVALID_MAINT_DATE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("ASSET_EDIT_INVALID_MAINT_DATE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string ASSET_EDIT_INVALID_SCHEDULE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("ASSET_EDIT_INVALID_SCHEDULE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		/// <summary>
		/// The key WTERROR10001 is used as it stands; the getter neither parses nor formats the
		/// digits and only passes the whole name as a lookup key.
		/// </summary>
		public static string WTERROR10001
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("WTERROR10001").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		/// <summary>
		/// INVALID_LICENSE returns text only. The getter performs no check of its own and simply
		/// reads the entry under this key.
		/// </summary>
		public static string INVALID_LICENSE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("INVALID_LICENSE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		/// <summary>
		/// The EULA_ properties below are five independent lookups. Reading one does not load or
		/// cache the others, so each read makes its own resource access.
		/// </summary>
		public static string EULA_BTNDONE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("EULA_BTNDONE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string EULA_DIALOG_TITLE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("EULA_DIALOG_TITLE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// EULA_EXCEPTION_MESSAGE and EULA_EXCEPTION_TITLE are separate keys, so a caller that uses
		/// both makes two reads and gets two separately converted strings.
		/// </summary>
		public static string EULA_EXCEPTION_MESSAGE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("EULA_EXCEPTION_MESSAGE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string EULA_EXCEPTION_TITLE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("EULA_EXCEPTION_TITLE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string EULA_BTNPRINT
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("EULA_BTNPRINT").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}


		/// <summary>
		/// Any backslash-n pair in this label's entry becomes a real line break in the returned
		/// string, so the text may span several lines.
		/// </summary>
		public static string LBL_INFODAYSLEFT
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("LBL_INFODAYSLEFT").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string LBL_LINKINFO
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("LBL_LINKINFO").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string LBL_DAYSLEFT
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("LBL_DAYSLEFT").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// LBL_LINK_URL is returned exactly as the resource entry holds it, apart from the newline
		/// conversion; no checking or building of the value happens here.
		/// </summary>
		public static string LBL_LINK_URL
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("LBL_LINK_URL").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string LBL_GROUP_SERIAL
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("LBL_GROUP_SERIAL").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string LBL_GROUP_ACTIVATION
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("LBL_GROUP_ACTIVATION").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}  
		}

		/// <summary>
		/// BTN_ACTIVATENOW and BTN_ACTIVATELATER read distinct keys. Choosing between them is left
		/// to the caller, since no getter here inspects any state besides rmRes.
		/// </summary>
		public static string BTN_ACTIVATENOW
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("BTN_ACTIVATENOW").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string BTN_ACTIVATELATER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("BTN_ACTIVATELATER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string MSG_INVALID_ACTIVATIONKEY
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("MSG_INVALID_ACTIVATIONKEY").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string TITLE_FORMACTIVATEKEY
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("TITLE_FORMACTIVATEKEY").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// Each of the FORM_CLIENTS_ properties that follow maps one key to one string. The shared
		/// prefix is only naming, and none of these getters depends on another.
		/// </summary>
		public static string FORM_CLIENTS_LABEL_CLIENT_NAME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_CLIENT_NAME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_CLIENT_NUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_CLIENT_NUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_ADDRESS1
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_ADDRESS1").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_ADDRESS2
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_ADDRESS2").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_CITY
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_CITY").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_STATE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_STATE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// Each label getter returns a new string per call, so code that sets many labels at once
		/// makes one lookup per label read.
		/// </summary>
		public static string FORM_CLIENTS_LABEL_ZIP
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_ZIP").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_COUNTRY
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_COUNTRY").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_EMAIL
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_EMAIL").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_URL
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_URL").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_CONTACTNAME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_CONTACTNAME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_PHONENUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_PHONENUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_FAXNUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_FAXNUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_STATUS
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_STATUS").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_NOTES
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_NOTES").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_CONTEXTMENU_NEW
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_CONTEXTMENU_NEW").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_CONTEXTMENU_DELETE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_CONTEXTMENU_DELETE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_GROUP_CLIENTS
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_GROUP_CLIENTS").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_GROUP_CLIENTINFORMATION
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_GROUP_CLIENTINFORMATION").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_COLUMN_CLIENTNAME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_COLUMN_CLIENTNAME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_COLUMN_CLIENTNUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_COLUMN_CLIENTNUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// The key FORM_CLIENTS_MSG_PROMTSAVE must keep this exact spelling to match its entry.
		/// Changing the spelling in the key alone would send the lookup to a different key that
		/// needs its own entry.
		/// </summary>
		public static string FORM_CLIENTS_MSG_PROMTSAVE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_MSG_PROMTSAVE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_MSG_PROMPTDELETERATE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_MSG_PROMPTDELETERATE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_CAPTION
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_CAPTION").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_NEWCLIENTNAME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_NEWCLIENTNAME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_NEWCLIENTNUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_NEWCLIENTNUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_LABEL_INFORMATION
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_LABEL_INFORMATION").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_PROMPT_LABEL
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_PROMPT_LABEL").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// If the entry contains placeholders, they come back unfilled. The getter only converts
		/// newlines, so any value substitution belongs to the caller.
		/// </summary>
		public static string FORM_CLIENTS_MSG_CLIENTEXISTSALREADY
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_MSG_CLIENTEXISTSALREADY").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_MSG_CLIENTNUMBERCANNOTBEEMPTY
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_MSG_CLIENTNUMBERCANNOTBEEMPTY").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// The getter only supplies text; it tests nothing about clients or projects, and the
		/// condition the message names is not evaluated here.
		/// </summary>
		public static string FORM_CLIENTS_MSG_CLIENTINUSEBYAPROJECTCANNOTDELETE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_MSG_CLIENTINUSEBYAPROJECTCANNOTDELETE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_CLIENTS_MSG_CLIENTINUSEBYAPROJECTCANNOTINACTIVATE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_CLIENTS_MSG_CLIENTINUSEBYAPROJECTCANNOTINACTIVATE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		/// <summary>
		/// The FORM_DIALOG_LIST_SUBPROJECTS_ group follows. Each property repeats the same
		/// three-step getter and differs only in its key.
		/// </summary>
		public static string FORM_DIALOG_LIST_SUBPROJECTS_LABEL_TASKMGMTINSTRUCTIONS
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_LABEL_TASKMGMTINSTRUCTIONS").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DIALOG_LIST_SUBPROJECTS_GROUP_TASKMGMTINSTRUCTIONS
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_GROUP_TASKMGMTINSTRUCTIONS").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DIALOG_LIST_SUBPROJECTS_GROUP_SUBPROJECTSLIST
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_GROUP_SUBPROJECTSLIST").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DIALOG_LIST_SUBPROJECTS_COLUMN_CODE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_COLUMN_CODE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DIALOG_LIST_SUBPROJECTS_COLUMN_SUBPROJECTNAME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_COLUMN_SUBPROJECTNAME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// Caption, group and column texts in this group are plain lookups. None of the getters
		/// takes a parameter, so per-row or per-item wording cannot come from here.
		/// </summary>
		public static string FORM_DIALOG_LIST_SUBPROJECTS_CAPTION
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_CAPTION").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DIALOG_LIST_SUBPROJECTS_MSG_NOSELECTION
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DIALOG_LIST_SUBPROJECTS_MSG_NOSELECTION").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		/// <summary>
		/// The FORM_DISCREPANCIES_ properties start here. Like all the others they fall back to
		/// m_sNullResources when rmRes is null, so every one of them yields that same value until
		/// rmRes is assigned.
		/// </summary>
		public static string FORM_DISCREPANCIES_GROUP_DISCREPANCIES
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_GROUP_DISCREPANCIES").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_GROUP_PROJECTSUBPROJECT
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_GROUP_PROJECTSUBPROJECT").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_GROUP_EMPLOYEEINFO
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_GROUP_EMPLOYEEINFO").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_GROUP_DATETIME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_GROUP_DATETIME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// COLUMNHEADER1, 2 and 3 are three separate keys written out in full; no index or loop
		/// builds them. Adding a fourth header means adding a fourth property with its own key.
		/// </summary>
		public static string FORM_DISCREPANCIES_COLUMNHEADER1
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_COLUMNHEADER1").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_COLUMNHEADER2
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_COLUMNHEADER2").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_COLUMNHEADER3
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_COLUMNHEADER3").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_GROUP_EMPLOYEEDATA
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_GROUP_EMPLOYEEDATA").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_LABEL_DESC
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_LABEL_DESC").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_LABEL_PUNCHDATE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_LABEL_PUNCHDATE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_LABEL_PUNCHTIME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_LABEL_PUNCHTIME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}

		public static string FORM_DISCREPANCIES_TITLE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_TITLE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		/// <summary>
		/// FORM_DISCREPANCIES_MSG_DONESAVE reads its entry fresh each time, so replacing rmRes
		/// between two reads changes the wording the next read returns.
		/// </summary>
		public static string FORM_DISCREPANCIES_MSG_DONESAVE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_MSG_DONESAVE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_MSG_SELECTEMP
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_MSG_SELECTEMP").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_DISCREPANCIES_MSG_SELECTSUB
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_DISCREPANCIES_MSG_SELECTSUB").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}


		
		/// <summary>
		/// Three title keys follow: TITLE_NEW, TITLE_EDIT and TITLE. The getters do not pick among
		/// them, so the caller decides which title fits by choosing the property.
		/// </summary>
		public static string FORM_RATEHISTORY_TITLE_NEW
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_RATEHISTORY_TITLE_NEW").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			} 
		}
		public static string FORM_RATEHISTORY_TITLE_EDIT
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_RATEHISTORY_TITLE_EDIT").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_RATEHISTORY_TITLE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_RATEHISTORY_TITLE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_RATEHISTORY_DATETIME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_RATEHISTORY_DATETIME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_RATEHISTORY_RATE
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_RATEHISTORY_RATE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}


		
		/// <summary>
		/// The FORM_EMPLOYEE_ properties close the class and use the same pattern. A new string can
		/// be added by copying one of them and changing both the property name and the key to the
		/// new entry's name.
		/// </summary>
		public static string FORM_EMPLOYEE_BADGENUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_EMPLOYEE_BADGENUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_EMPLOYEE_SUPERVISOR
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_EMPLOYEE_SUPERVISOR").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_EMPLOYEE_NAME
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_EMPLOYEE_NAME").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_EMPLOYEE_EMPLOYEENUMBER
		{
			get
			{ 
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_EMPLOYEE_EMPLOYEENUMBER").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}
		public static string FORM_EMPLOYEE_JOBTYPE
		{
			get
			{ 
				// As with every getter here, the null check happens on each call, so this returns
				// m_sNullResources until rmRes has been assigned.
				return (WtResourceBase.rmRes != null ) ? WtResourceBase.rmRes.GetString("FORM_EMPLOYEE_JOBTYPE").Replace("\\n", "\n") : WtResourceInternal.m_sNullResources;      
			}
		}


	} // end class
}
