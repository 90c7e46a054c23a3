/*
 * Supplies the display text for the employee, data export, data import and job costing screens as
 * read-only static properties of the partial WtLanguageStrings class. Every property runs the same
 * lookup. It asks rmRes, brought in through the static usings, for the string stored under a key
 * spelled like the property. It then turns each two-character backslash-n sequence in that text
 * into a real line break, and falls back to m_sNullResources when rmRes is null. Nothing is cached
 * and no state is kept here, so each read repeats the lookup against whatever rmRes holds at that
 * moment, and the properties can be read in any order.
 */
using System;
using PelviRix;
using static PelviRix.WtResourceBase;
using static PelviRix.WtResourceInternal;

namespace PelviRix
{
	public partial class WtLanguageStrings
	{
		// strings used on Employee form
		public static String FORM_EMPLOYEE_DEPARTMENT { get { return rmRes?.GetString( "FORM_EMPLOYEE_DEPARTMENT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// When rmRes is null, the ?. operator skips both GetString and Replace for the rest of the
		/// chain, so the expression yields null and ?? returns m_sNullResources instead. With no
		/// resource source loaded, reading FORM_EMPLOYEE_STATUS therefore gives that fallback
		/// string rather than throwing.
		/// </summary>
		public static String FORM_EMPLOYEE_STATUS{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_STATUS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// Replace works on the text returned for the key. A stored value written as Office\nPhone,
		/// where backslash and n are two separate characters, is 13 characters long and comes back
		/// as Office, a line break and Phone, 12 characters in all.
		/// </summary>
		public static String FORM_EMPLOYEE_OFFICEPHONE{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_OFFICEPHONE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_EMAIL{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_EMAIL" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_FRAME_EMPLOYEERATES{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_FRAME_EMPLOYEERATES" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// String.Replace substitutes every occurrence, not only the first, and compares ordinally,
		/// so a value holding two backslash-n pairs yields two line breaks. The stored text has no
		/// way to keep a literal backslash followed by n, because every such pair is converted.
		/// </summary>
		public static String FORM_EMPLOYEE_RATEHISTORY{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_RATEHISTORY" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_COLUMN_RATE{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_COLUMN_RATE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// The key argument is a literal separate from the property name. Renaming the property
		/// leaves the lookup unchanged, while editing the literal needs the resource data to hold
		/// an entry under the new key.
		/// </summary>
		public static String FORM_EMPLOYEE_COLUMN_DATE{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_COLUMN_DATE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_FRAME_ADMINISTRATION{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_FRAME_ADMINISTRATION" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// Each property has only a getter, so callers cannot assign text here. A caller that
		/// stores the returned string keeps that text even if a later read would return something
		/// different.
		/// </summary>
		public static String FORM_EMPLOYEE_LOGIN{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_LOGIN" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_PASSWORD{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_PASSWORD" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_SECURITYLEVEL{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_SECURITYLEVEL" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_PCPUNCHVIEWONLY{ get{ return rmRes?.GetString( "FORM_EMPLOYEE_PCPUNCHVIEWONLY" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_FRAME_EMPLOYEES {get{ return rmRes?.GetString( "FORM_EMPLOYEE_FRAME_EMPLOYEES" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_FRAME_EMPLOYEEINFORMATION {get{ return rmRes?.GetString( "FORM_EMPLOYEE_FRAME_EMPLOYEEINFORMATION" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_CAPTION {get{ return rmRes?.GetString( "FORM_EMPLOYEE_CAPTION" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_MSG_WRONGDEPARTMENT {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_WRONGDEPARTMENT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// The key is looked up verbatim as FORM_EMPLOYEE_MSG_PROMTSAVE, so the resource entry must
		/// carry this exact spelling for the text to be found.
		/// </summary>
		public static String FORM_EMPLOYEE_MSG_PROMTSAVE {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_PROMTSAVE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_MSG_PROMPTDELETERATE {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_PROMPTDELETERATE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_MSG_RATEDATEALREADYEXISTS {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_RATEDATEALREADYEXISTS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_TOOLTIPTEXT_SORT_ALPHABETICALLY {get{ return rmRes?.GetString( "FORM_EMPLOYEE_TOOLTIPTEXT_SORT_ALPHABETICALLY" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_TOOLTIPTEXT_SORT_BYDEPARTMENT {get{ return rmRes?.GetString( "FORM_EMPLOYEE_TOOLTIPTEXT_SORT_BYDEPARTMENT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_MSG_EMPLOYEEEXISTSALREADY {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_EMPLOYEEEXISTSALREADY" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EMPLOYEE_MSG_EMPTYPASSWORDNOTALLOWED {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_EMPTYPASSWORDNOTALLOWED" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// This code puts no limit on key length, so the long key here goes through the same
		/// lookup, Replace and fallback as the short ones above. Any of these messages can be split
		/// over several lines by storing backslash-n pairs in the resource text.
		/// </summary>
		public static String FORM_EMPLOYEE_MSG_RATECHANGEINJOBTRACK_DOESNTAFFECT_RATEINWASPTIME {get{ return rmRes?.GetString( "FORM_EMPLOYEE_MSG_RATECHANGEINJOBTRACK_DOESNTAFFECT_RATEINWASPTIME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }


		// strings used on ExportData form
		public static String FORM_EXPORT_DATA_GROUP_FILTERSELECTION{ get{ return rmRes?.GetString( "FORM_EXPORT_DATA_GROUP_FILTERSELECTION" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// The export group mixes keys with a FORM_EXPORT_DATA_ prefix and keys with plain
		/// EXPORT_DATA_ or EXPORT_FILE_ prefixes. The prefix carries no meaning for the lookup,
		/// which only matches the full literal against the resource entries.
		/// </summary>
		public static String FORM_EXPORT_DATA_GROUP_EXPORTED{ get{ return rmRes?.GetString( "FORM_EXPORT_DATA_GROUP_EXPORTED" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EXPORT_DATA_LABEL_FILENAME{ get{ return rmRes?.GetString( "FORM_EXPORT_DATA_LABEL_FILENAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_EXPORT_DATA_BUTTON_EXPORT{ get{ return rmRes?.GetString( "FORM_EXPORT_DATA_BUTTON_EXPORT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// The same key can be read from several places, since the getter itself assigns nothing
		/// and only reads rmRes and m_sNullResources.
		/// </summary>
		public static String EXPORT_DATA_COST { get{ return rmRes?.GetString( "EXPORT_DATA_COST" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_FIRSTNAME { get{ return rmRes?.GetString( "EXPORT_DATA_FIRSTNAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_EMPLOYEEID { get{ return rmRes?.GetString( "EXPORT_DATA_EMPLOYEEID" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_EMPLOYEELASTNAME { get{ return rmRes?.GetString( "EXPORT_DATA_EMPLOYEELASTNAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_EMPLOYEEMIDDLENAME { get{ return rmRes?.GetString( "EXPORT_DATA_EMPLOYEEMIDDLENAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_JOBNUMBER { get{ return rmRes?.GetString( "EXPORT_DATA_JOBNUMBER" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_PROJECTNAME { get{ return rmRes?.GetString( "EXPORT_DATA_PROJECTNAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_PROJECTNUMBER { get{ return rmRes?.GetString( "EXPORT_DATA_PROJECTNUMBER" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_ALTPROJECTNUMBER { get{ return rmRes?.GetString( "EXPORT_DATA_ALTPROJECTNUMBER" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_PUNCHDATE { get{ return rmRes?.GetString( "EXPORT_DATA_PUNCHDATE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_SUBPROJECTNAME { get{ return rmRes?.GetString( "EXPORT_DATA_SUBPROJECTNAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_SUBPROJECTTEMPLATENO { get{ return rmRes?.GetString( "EXPORT_DATA_SUBPROJECTTEMPLATENO" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_DATA_TOTALHOURS { get{ return rmRes?.GetString( "EXPORT_DATA_TOTALHOURS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// Only the string is produced here. Apart from the backslash-n conversion, any
		/// placeholders or other markers in the stored text pass through untouched, so putting
		/// values into the message is left to the caller.
		/// </summary>
		public static String EXPORT_FILE_ALREADY_EXISTS_OVERWRITE { get{ return rmRes?.GetString( "EXPORT_FILE_ALREADY_EXISTS_OVERWRITE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String EXPORT_FILE_DONE { get{ return rmRes?.GetString( "EXPORT_FILE_DONE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }


		// strings used on ImportData form
		public static String FORM_IMPORTDATA_GROUP_DATASOURCE { get{ return rmRes?.GetString( "FORM_IMPORTDATA_GROUP_DATASOURCE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// The import strings follow the same rule: the returned text depends only on the key and
		/// on the current rmRes. The m_sNullResources fallback is shared by every property in this
		/// part, so with no resource source loaded all of them return the same string.
		/// </summary>
		public static String FORM_IMPORTDATA_LABEL_FILENAME { get{ return rmRes?.GetString( "FORM_IMPORTDATA_LABEL_FILENAME" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_IMPORTDATA_BUTTON_REFRESH { get{ return rmRes?.GetString( "FORM_IMPORTDATA_BUTTON_REFRESH" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_IMPORTDATA_GROUP_FILEVIEW { get{ return rmRes?.GetString( "FORM_IMPORTDATA_GROUP_FILEVIEW" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_IMPORTDATA_LABEL_TABLES { get{ return rmRes?.GetString( "FORM_IMPORTDATA_LABEL_TABLES" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String FORM_IMPORTDATA_BUTTON_IMPORT { get{ return rmRes?.GetString( "FORM_IMPORTDATA_BUTTON_IMPORT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_SELECTED_FILE_MISSINGREQUIREDFIELD { get{ return rmRes?.GetString( "IMPORT_SELECTED_FILE_MISSINGREQUIREDFIELD" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_SELECTED_FILE_SCHEMA_DONT_MATCH { get{ return rmRes?.GetString( "IMPORT_SELECTED_FILE_SCHEMA_DONT_MATCH" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_SELECT_A_TARGET_TABLE { get{ return rmRes?.GetString( "IMPORT_SELECT_A_TARGET_TABLE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_FILE_DONE { get{ return rmRes?.GetString( "IMPORT_FILE_DONE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_FILE_DONE_WITH_ERRORS { get{ return rmRes?.GetString( "IMPORT_FILE_DONE_WITH_ERRORS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_NO_DATA_TOPROCESS { get{ return rmRes?.GetString( "IMPORT_NO_DATA_TOPROCESS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_PROJECTS_TASK_TEMPLATE_NOTEXISTS { get{ return rmRes?.GetString( "IMPORT_PROJECTS_TASK_TEMPLATE_NOTEXISTS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// Each property is a separate lookup, so reading several of these messages in a row calls
		/// GetString on rmRes once per property read.
		/// </summary>
		public static String IMPORT_PROJECTS_EMPIDNOTEXISTS { get{ return rmRes?.GetString( "IMPORT_PROJECTS_EMPIDNOTEXISTS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_PROJECTS_EMPIDNOTMANAGER { get{ return rmRes?.GetString( "IMPORT_PROJECTS_EMPIDNOTMANAGER" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_PROJECTS_CLIENTNUMBERNOTEXISTS { get{ return rmRes?.GetString( "IMPORT_PROJECTS_CLIENTNUMBERNOTEXISTS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_PROJECTS_TASKALREADYINPROJECT { get{ return rmRes?.GetString( "IMPORT_PROJECTS_TASKALREADYINPROJECT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_PROJECTS_PROJECT_CONFIGURED_WITH_TASKS { get{ return rmRes?.GetString( "IMPORT_PROJECTS_PROJECT_CONFIGURED_WITH_TASKS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_PROJECTS_PROJECT_CONFIGURED_WITH_NOTASKS { get{ return rmRes?.GetString( "IMPORT_PROJECTS_PROJECT_CONFIGURED_WITH_NOTASKS" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_CLIENTS_DUPLICATECLIENT { get{ return rmRes?.GetString( "IMPORT_CLIENTS_DUPLICATECLIENT" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		public static String IMPORT_TASKTEMPLATES_DUPLICATETASKNUMBER { get{ return rmRes?.GetString( "IMPORT_TASKTEMPLATES_DUPLICATETASKNUMBER" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }
		/// <summary>
		/// As with the other messages, a caller that needs the text more than once can read the
		/// property again or keep the string it got back, and either way gets the text current at
		/// the time of the read.
		/// </summary>
		public static String IMPORT_DATAERROR_WRONGTYPE { get{ return rmRes?.GetString( "IMPORT_DATAERROR_WRONGTYPE" ).Replace( "\\n", "\n" ) ?? m_sNullResources; } }


// strings used on JobCosting form
		public static String FORM_JOBCOSTING_MENU_FILE{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_FILE").Replace("\\n", "\n")  ?? m_sNullResources; }}
		/// <summary>
		/// The job costing strings are written without spaces inside the braces and parentheses,
		/// but the expression is the same. A null rmRes gives m_sNullResources; otherwise the
		/// property returns the stored text with backslash-n pairs turned into line breaks.
		/// </summary>
		public static String FORM_JOBCOSTING_MENU_FILE_LOGOUT{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_FILE_LOGOUT").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_FILE_EXIT{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_FILE_EXIT").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_TOOLS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_TOOLS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_TOOLS_OPTIONS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_TOOLS_OPTIONS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_TOOLS_MANAGECLOCKS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_TOOLS_MANAGECLOCKS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_HELP{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_HELP").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_HELP_ABOUT{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_HELP_ABOUT").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_HELP_CONTENTS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_HELP_CONTENTS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_HELP_INDEX{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_HELP_INDEX").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_HELP_SEARCH{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_HELP_SEARCH").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_MENU_HELP_SHOW_HELP_AT_STARTUP{ get{ return rmRes?.GetString("FORM_JOBCOSTING_MENU_HELP_SHOW_HELP_AT_STARTUP").Replace("\\n", "\n")  ?? m_sNullResources; }}
		/// <summary>
		/// The EXPANDO keys are plain literals like the menu keys above, and the lookup treats them
		/// no differently.
		/// </summary>
		public static String FORM_JOBCOSTING_EXPANDO_TIMEMANAGEMENT{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_TIMEMANAGEMENT").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_EDITTIMEPUNCHES{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_EDITTIMEPUNCHES").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_VIEWJOBEMPLOYEETOTALS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_VIEWJOBEMPLOYEETOTALS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_VIEWDAYSINERROR{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_VIEWDAYSINERROR").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_PROJECTS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_PROJECTS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_SUBPROJECTS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_SUBPROJECTS").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_DISCREPANCIES{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_DISCREPANCIES").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_EMPLOYEES{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_EMPLOYEES").Replace("\\n", "\n")  ?? m_sNullResources; }}
		/// <summary>
		/// The single space before ?? here differs from its neighbours only in layout. Precedence
		/// is unchanged, because ?? applies to the result of the whole ?. chain, Replace included.
		/// </summary>
		public static String FORM_JOBCOSTING_EXPANDO_CLIENTS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_CLIENTS").Replace("\\n", "\n") ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_ADMINISTRATIONMENU{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_ADMINISTRATIONMENU").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_BACKUP{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_BACKUP").Replace("\\n", "\n")  ?? m_sNullResources; }}
		public static String FORM_JOBCOSTING_EXPANDO_RESTORE{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_RESTORE").Replace("\\n", "\n")  ?? m_sNullResources; }}
		/// <summary>
		/// As the last property of this part, it closes the list of keys read from rmRes here.
		/// Adding a screen string means adding a property with the same one-line pattern and a
		/// matching entry in the resource data.
		/// </summary>
		public static String FORM_JOBCOSTING_EXPANDO_OPTIONS{ get{ return rmRes?.GetString("FORM_JOBCOSTING_EXPANDO_OPTIONS").Replace("\\n", "\n")  ?? m_sNullResources; }}
	}
}
