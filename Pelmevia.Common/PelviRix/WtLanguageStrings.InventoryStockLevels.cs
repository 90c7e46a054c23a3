/*
 * Exposes message, label and title texts as read-only static string properties. Every getter
 * follows one path: it checks the shared lookup object WtResourceBase.rmRes, asks it for the text
 * stored under a key written as a literal, turns each two-character backslash-n sequence into a
 * real line feed, and returns the result. When rmRes is null, the getter returns
 * WtResourceInternal.m_sNullResources instead. rmRes is read afresh on every access, so it must be
 * assigned before these properties give real text. Assigning a different object later changes what
 * they return.
 */
using System;
using System.Resources;

namespace PelviRix
{
	public partial class WtLanguageStrings
	{
		/// <summary>
		/// The property name and the key literal are written separately. Renaming the property
		/// leaves the lookup key as it was, while editing the literal needs a resource entry under
		/// the same new name.
		/// </summary>
		public static string ERROR_WASPCOMBOBOX_FORM_CREATE
		{
			// The null test guards only the lookup object, not the value it returns. Replace is
			// called directly on what GetString gives back, so the key must resolve to a string in
			// the loaded resources. Example: a stored value of four characters (A, backslash, n,
			// B) comes back as three characters: A, a line feed, and B.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("ERROR_WASPCOMBOBOX_FORM_CREATE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		/// <summary>
		/// Like every property here, this one has only a getter. Its text can change only through a
		/// different rmRes, never by assignment on this class.
		/// </summary>
		public static string ERROR_WASPCOMBOBOX_FORM_METHOD
		{
			// Only the exact pair of a backslash followed by n is rewritten. Other escapes stay
			// literal: a stored A, backslash, t, B keeps its backslash and t. A real line feed
			// already in the stored text passes through as it is.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("ERROR_WASPCOMBOBOX_FORM_METHOD").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string ERROR_WASPCOMBOBOX_SELECT
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("ERROR_WASPCOMBOBOX_SELECT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_ASSET_NOTALLOWED
		{
			// The fallback is one shared field for every property. So when rmRes is null, a caller
			// that receives it cannot tell which key was asked for.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_ASSET_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_CLASS_INUSE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_CLASS_INUSE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_CLASS_FAIL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_CLASS_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_CATEGORY_NOTALLOWED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_CATEGORY_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_CONDITION_NOTALLOWED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_CONDITION_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_CUSTOMFIELD_NOTALLOWED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_CUSTOMFIELD_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_DEPARTMENT_INUSE
		{
			// The INUSE and FAIL variants differ only in their key literal. The getter inspects no
			// state of its own, so choosing between them is the caller's job.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_DEPARTMENT_INUSE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_DEPARTMENT_FAIL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_DEPARTMENT_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_LOCATION_INUSE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_LOCATION_INUSE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_LOCATION_FAIL
		{
			// The newline rule lives inline in each getter. Any change to escape handling must be
			// made in every property here, not in one shared place.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_LOCATION_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_MANUFACTURER_INUSE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_MANUFACTURER_INUSE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_MANUFACTURER_FAIL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_MANUFACTURER_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_NOTES_NOTALLOWED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_NOTES_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_PHONES_NOTALLOWED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_PHONES_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_SCHEDULE_NOTALLOWED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_SCHEDULE_NOTALLOWED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_SITE_FAIL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_SITE_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_SUPPLIER_INUSE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_SUPPLIER_INUSE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_SUPPLIER_FAIL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_SUPPLIER_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string GET_CONNECTED_USERS_ERROR
		{
			// The key is passed to GetString by itself, with no culture argument. Which language's
			// text comes back is therefore left entirely to rmRes and its own culture handling.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("GET_CONNECTED_USERS_ERROR").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUDIT_CANNOT_START_TITLE
		{
			// Lookup and newline replacement run again on every read; nothing is cached in this
			// class. A caller that reads this in a loop repeats the resource query each time.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUDIT_CANNOT_START_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUDIT_USERS_START
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUDIT_USERS_START").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUDIT_CANNOT_END_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUDIT_CANNOT_END_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUDIT_USERS_END
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUDIT_USERS_END").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUDIT_USERS_DISCONNECT
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUDIT_USERS_DISCONNECT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string CHECKOUT_ASSET_CHECKEDOUT
		{
			// The getter returns one string. If the stored text holds several backslash-n pairs,
			// the line breaks end up inside that single string rather than splitting it into
			// separate values.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("CHECKOUT_ASSET_CHECKEDOUT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string CHECKOUT_ASSET_NOT_EXIST
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("CHECKOUT_ASSET_NOT_EXIST").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DELETE_CUSTOMER_FAIL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DELETE_CUSTOMER_FAIL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string CLASS_DEPRECIATION_ERROR_TITLE
		{
			// A _TITLE key and its message key, such as CLASS_DEPRECIATION_ERROR_TITLE and
			// CLASS_DEPRECIATION_ERROR, are fetched by separate reads. When rmRes is null, both
			// return the same fallback string.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("CLASS_DEPRECIATION_ERROR_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string CLASS_DEPRECIATION_ERROR
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("CLASS_DEPRECIATION_ERROR").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DEPRECIATION_COST_ERROR
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DEPRECIATION_COST_ERROR").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DEPRECIATION_BEGIN_DATE_ERROR
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DEPRECIATION_BEGIN_DATE_ERROR").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string PEND_ASSIGN_MANUFACTURER_LABEL
		{
			// The result reflects rmRes at the moment of reading. A caller that stores the
			// returned string keeps the old text even after rmRes is replaced.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("PEND_ASSIGN_MANUFACTURER_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string PEND_ASSIGN_ASSET_LABEL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("PEND_ASSIGN_ASSET_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string PEND_ASSIGN_ITEM_LABEL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("PEND_ASSIGN_ITEM_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string PEND_ASSIGN_EMPLOYEE_LABEL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("PEND_ASSIGN_EMPLOYEE_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIPDB_CREATE_ASSET_TABLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIPDB_CREATE_ASSET_TABLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string SERIAL_NUMBER_DUPLICATED_TITLE
		{
			// The literal is passed as written, with no trimming or case change in this getter.
			// Any looser matching of the name is up to rmRes itself.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("SERIAL_NUMBER_DUPLICATED_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string SERIAL_NUMBER_DUPLICATED
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("SERIAL_NUMBER_DUPLICATED").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string ERROR_MIN_MAX_OUTOFRANGE
		{
			// Doubled backslashes get no special treatment. A stored backslash, backslash, n
			// becomes one backslash followed by a line feed, because Replace matches the second
			// backslash together with the n.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("ERROR_MIN_MAX_OUTOFRANGE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DUP_MENU_NAME
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DUP_MENU_NAME").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_LABELCHANGE_LABEL_LABEL_NEW
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_LABELCHANGE_LABEL_LABEL_NEW").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string CONTEXT_MENU_CHANGE_REPORT
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("CONTEXT_MENU_CHANGE_REPORT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string CONTEXT_MENU_SET_DEFAULT_REPORT
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("CONTEXT_MENU_SET_DEFAULT_REPORT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NEED_TO_INSTALL_DEVICE
		{
			// The search pattern is a verbatim string of two characters, a backslash and an n,
			// while the replacement is a regular string holding one line feed. Without the @
			// prefix the pattern would itself be a line feed, and the call would change nothing.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NEED_TO_INSTALL_DEVICE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_EDIT_FORM_NEW_CUSTOMER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_CUSTOMER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_EDIT_FORM_NEW_CUSTOMER_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_CUSTOMER_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_EDIT_FORM_NEW_EMPLOYEE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_EMPLOYEE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_EDIT_FORM_NEW_EMPLOYEE_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_EDIT_FORM_NEW_EMPLOYEE_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_INVENTORY_ADJUST_AUTO_ZERO_OUT
		{
			// Every occurrence is replaced, not just the first. Stored text X, backslash-n, Y,
			// backslash-n, Z returns as three lines: X, Y and Z.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_INVENTORY_ADJUST_AUTO_ZERO_OUT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_ADD_PRINT_LABEL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_ADD_PRINT_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_ADD_PRINT_LABEL_DESELECT_WARNING
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_ADD_PRINT_LABEL_DESELECT_WARNING").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_ADD_PRINT_LABEL_DESELECT_WARNING_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_ADD_PRINT_LABEL_DESELECT_WARNING_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LIST_ID
		{
			// Short column-style keys such as LIST_ID take the same path as long messages. Replace
			// simply finds nothing to change when the stored text has no backslash-n.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LIST_ID").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LIST_ITEM_NUMBER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LIST_ITEM_NUMBER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LIST_DESCRIPTION
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LIST_DESCRIPTION").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LIST_ORDER_QTY
		{
			// A stored value ending in backslash-n gains a trailing line feed, since no trimming
			// follows the replacement.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LIST_ORDER_QTY").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LIST_RECEIVE_QTY_HEADER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LIST_RECEIVE_QTY_HEADER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LIST_PICK_QTY_HEADER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LIST_PICK_QTY_HEADER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_LOCATION
		{
			// The getter adds no formatting of its own beyond the line-break rewrite. Spacing or
			// any placeholder markers in the stored text reach the caller exactly as stored.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_LOCATION").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_MIN_STOCK
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_MIN_STOCK").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_MAX_STOCK
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_MAX_STOCK").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_QTY
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_QTY").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_REORDER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_REORDER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_DEL_BUTTON
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_DEL_BUTTON").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_DEL_ALL_BUTTON
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_DEL_ALL_BUTTON").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_NULL_QTY
		{
			// An empty stored value goes through Replace and comes back as an empty string. That
			// is distinct from the null-resources fallback, so the caller receives whatever that
			// entry holds.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_NULL_QTY").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_INVALID_QTY
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_INVALID_QTY").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MIN_MAX_LEVEL_DUPLICATE_LOCATION
		{
			// Static access means no instance is needed. The value depends only on the current
			// rmRes and the text stored under MIN_MAX_LEVEL_DUPLICATE_LOCATION.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MIN_MAX_LEVEL_DUPLICATE_LOCATION").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string STOCK_LEVEL_LIST_FORM_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("STOCK_LEVEL_LIST_FORM_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string STOCK_LEVEL_LIST_VIEW_REPORT
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("STOCK_LEVEL_LIST_VIEW_REPORT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string STOCK_LEVEL_LIST_NO_SHOW
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("STOCK_LEVEL_LIST_NO_SHOW").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string STOCK_LEVEL_LIST_NO_AUTO_CHECKING
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("STOCK_LEVEL_LIST_NO_AUTO_CHECKING").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string STOCK_LEVEL_LIST_UNDER_STOCKED_ITEMS_FOUND
		{
			// Declaration order carries no meaning, since each property stands alone. Adding a key
			// means copying this shape with a new name and a matching literal, and removing one
			// affects only code that reads it.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("STOCK_LEVEL_LIST_UNDER_STOCKED_ITEMS_FOUND").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_MAINTAIN_STOCK_LEVEL_FORM_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_MAINTAIN_STOCK_LEVEL_FORM_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string LINE_ITEM_GRID_ID_HEADER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("LINE_ITEM_GRID_ID_HEADER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string PEND_TRANS_CODE_LABEL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("PEND_TRANS_CODE_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_INVENTORY_ADD_PRINT_RECEIPT
		{
			// The property is static and reads shared state, so every caller in the program sees
			// the same value for a given rmRes. There is no per-form or per-user copy.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_INVENTORY_ADD_PRINT_RECEIPT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_PRINT_OPTION_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_PRINT_OPTION_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_PRINT_OPTION_INSTRUCTION
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_PRINT_OPTION_INSTRUCTION").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_PRINT_OPTION_RECEIPT
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_PRINT_OPTION_RECEIPT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_PRINT_OPTION_LABEL
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_PRINT_OPTION_LABEL").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_PRINT_OPTION_LOAD_TICKET
		{
			// Both branches must stay when properties are added or edited. Without the null test,
			// a read made before rmRes is assigned would fail inside the getter instead of
			// returning the fallback.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_PRINT_OPTION_LOAD_TICKET").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_PRINT_OPTION_INVALID_NUMBER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_PRINT_OPTION_INVALID_NUMBER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string SELECTREPORTDIALOG_SHOW_REPORT_FILTER
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("SELECTREPORTDIALOG_SHOW_REPORT_FILTER").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUTO_SN_CHECKBOX
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUTO_SN_CHECKBOX").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUTO_SN_STARTING_VALUE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUTO_SN_STARTING_VALUE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string AUTO_SN_TITLE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("AUTO_SN_TITLE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string ERROR_DATABASE_TIMEOUT
		{
			// The lookup sits in no try block. Any exception GetString raises for this key passes
			// straight to the code reading ERROR_DATABASE_TIMEOUT.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("ERROR_DATABASE_TIMEOUT").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string MUST_SELECT_AN_ITEM_IN_LIST
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("MUST_SELECT_AN_ITEM_IN_LIST").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string DIALOG_MOVE_TO
		{
			// If rmRes is swapped between two reads of DIALOG_MOVE_TO, the two reads can return
			// different strings. Code comparing saved text against a fresh read has to allow for
			// that.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("DIALOG_MOVE_TO").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NEST_SINGLE_SITE
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NEST_SINGLE_SITE").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NEWLIC_BTNOK
		{
			// Names such as NEWLIC_GROUPBOX1 are used verbatim as keys. The getter does not split,
			// parse or otherwise interpret the prefix or the trailing digit.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NEWLIC_BTNOK").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NEWLIC_GROUPBOX1
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NEWLIC_GROUPBOX1").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NEWLIC_BTNHELP
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NEWLIC_BTNHELP").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NEWLIC_LBLNEW
		{
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NEWLIC_LBLNEW").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
		public static string NOTES_BTNHELP
		{
			// NOTES_BTNHELP and NEWLIC_BTNHELP are separate keys, so they can hold different texts
			// even though their suffixes match. Each lookup is resolved only by its own literal.
			get { if (WtResourceBase.rmRes != null) return WtResourceBase.rmRes.GetString("NOTES_BTNHELP").Replace(@"\n", "\n");return WtResourceInternal.m_sNullResources;}
		}
	}
}
