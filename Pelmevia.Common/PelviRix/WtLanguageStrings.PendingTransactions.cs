using System;
using PelviRix;

namespace PelviRix
{
	/// <summary>
	/// WTLanguageStrings provides all customize language strings for variable.
	/// Normally if you only want to change the string for your application, 
	/// you should only to update this file.
	/// </summary>
	public partial class WtLanguageStrings
	{

		/// <summary>
		/// Display at the group label of pending import.
		/// </summary>
		public static string PEND_IMPORT_GROUP_LABEL
		{
			// Every property in this class follows one pattern: the getter looks up a key equal to
			// its own name, turns escaped line breaks into real ones, and falls back to one shared
			// text when no resources are loaded. Nothing is cached, so each read performs a fresh
			// lookup.
			get
			{
				// The static field is read on every call, so resources loaded or replaced later
				// take effect on the next read of any property. When it is null, no lookup happens
				// at all. Resource text stores a line break as the two characters backslash and n,
				// and Replace turns each such pair into one newline character. For example, a
				// stored "A\nB" of four characters comes back as three characters on two lines.
				// Real newline characters already in the text pass through unchanged.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString ("PEND_IMPORT_GROUP_LABEL").Replace("\\n", "\n");
				// Reached only when no resources are loaded. Every property returns this same
				// fallback, so a dialog's title and message show identical text and callers cannot
				// tell entries apart by value.
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly at the label of the transaction type.
		/// </summary>
		public static string PEND_IMPORT_TYPE_LABEL
		{
			get
			{
				// The key is a string literal kept equal to the property name by hand. Renaming
				// the property does not rename the key, and the lookup only finds an entry stored
				// under exactly this text.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_IMPORT_TYPE_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly at the label of the quantity list.
		/// </summary>
		public static string PEND_IMPORT_QTY_LABEL
		{
			get
			{
				// A literal backslash followed by n cannot be shown. Stored as two backslashes and
				// n, the last backslash and the n still become a newline, which leaves a single
				// backslash before the break.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_IMPORT_QTY_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Dispaly at the message of the import xml file error.
		/// </summary>
		public static string PEND_IMPORT_MSG_XML_ERROR
		{
			get
			{
				// Only the escaped line break is processed here. Any placeholders in the
				// translated text reach the caller unfilled, and the caller is responsible for
				// formatting them.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_IMPORT_MSG_XML_ERROR").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Dispaly at the title of the error validating xml file dialog.
		/// </summary>
		public static string PEND_IMPORT_ERROR_CAPTION
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString ("PEND_IMPORT_ERROR_CAPTION").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Dispaly at the message of the some records with error. It'll ask if you 
		/// want to process the records without error.
		/// </summary>
		public static string PEND_IMPORT_ERRORS_CHECKED
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString ("PEND_IMPORT_ERRORS_CHECKED").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly at the error message of the transaction process.
		/// </summary>
		public static string PEND_IMPORT_RECORD_PROCESS_ERROR
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString ("PEND_IMPORT_RECORD_PROCESS_ERROR").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for ListView control in details page.
		/// </summary>
		public static string PEND_ADD_TILE
		{
			get
			{
				// The key is spelled exactly as the property name stands. A resource entry under
				// any other spelling is not matched by this getter.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_TILE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for menu of accept record.
		/// </summary>
		public static string PEND_ADD_ACCEPT_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_ACCEPT_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for label of transaction table.
		/// </summary>
		public static string PEND_ADD_TABLE_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_TABLE_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Label for List with pending transactions table names.
		/// </summary>
		public static string PEND_ADD_NAME_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_NAME_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Label for Group box with list of pending transactions tables.
		/// </summary>
		public static string PEND_ADD_GROUP_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_GROUP_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Menu for opening assign details page.
		/// </summary>
		public static string PEND_ADD_MENU_ASSIGN
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_MENU_ASSIGN").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Tooltip for selecting all pendings.
		/// </summary>
		public static string PEND_ADD_SELECTALL_TOOLTIP 
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_SELECTALL_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		
		/// <summary>
		/// Tooltip for selecting none pending.
		/// </summary>
		public static string PEND_ADD_SELECTNONE_TOOLTIP 
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_SELECTNONE_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Dispaly at the tooltip of the assign button.
		/// </summary>
		public static string PEND_ADD_ASSIGN_TOOLTIP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ADD_ASSIGN_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Caption for dialog box with assign details.
		/// </summary>
		public static string PEND_TRANS_TITLE
		{
			get
			{
				// This title has its own key, separate from PEND_ASSIGN_TITLE and
				// EDIT_TRANS_TITLE, so each dialog caption is translated on its own.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for label of transaction pending group name.
		/// </summary>
		public static string PEND_TRANS_GROUP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_GROUP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for menu of accept transactions.
		/// </summary>
		public static string PEND_TRANS_ACCEPT_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_ACCEPT_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for label of transaction type.
		/// </summary>
		public static string PEND_TRANS_TYPE_LABEL
		{
			get
			{
				// This label is independent of PEND_IMPORT_TYPE_LABEL. Changing the text of one
				// entry does not change the other, even where both describe a transaction type.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_TYPE_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of PO_ID.
		/// </summary>
		public static string PEND_TRANS_PO_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_PO_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of ITEM_NUMBER.
		/// </summary>
		public static string PEND_TRANS_ITEMNUMBER_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_ITEMNUMBER_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of QTY.
		/// </summary>
		public static string PEND_TRANS_QUANTITY
		{
			get
			{
				// Unlike its sibling labels, this name has no _LABEL suffix. The key follows the
				// name as it stands, so a rename must change both the property and the resource
				// entry.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_QUANTITY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of FROM_LOCATION.
		/// </summary>
		public static string PEND_TRANS_FROM_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_FROM_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of TO_LOCATION.
		/// </summary>
		public static string PEND_TRANS_TO_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_TO_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of CUSTOMER_ID.
		/// </summary>
		public static string PEND_TRANS_CUSTOMER_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_CUSTOMER_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of SUPPLIER_ID.
		/// </summary>
		public static string PEND_TRANS_SUPPLIER_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_SUPPLIER_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption label of VENDOR.
		/// </summary>
		public static string PEND_TRANS_VENDOR_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_VENDOR_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the tooltip of the error image.
		/// </summary>
		public static string PEND_TRANS_ERROR_TOOLTIP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_ERROR_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly at the label of view errors contextual menu.
		/// </summary>
		public static string PEND_TRANS_ERRORS_VIEW_MENU
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_ERRORS_VIEW_MENU").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the tooltip of the edit image.
		/// </summary>
		public static string PEND_TRANS_EDIT_TOOLTIP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_EDIT_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly at the label of edit row contextual menu.
		/// </summary>
		public static string PEND_TRANS_EDIT_MENU
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_TRANS_EDIT_MENU").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the title of assigning values to pending transactions.
		/// </summary>
		public static string PEND_ASSIGN_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ASSIGN_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the label of the assigning from or to location.
		/// </summary>
		public static string PEND_ASSIGN_LOCATION_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ASSIGN_LOCATION_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the label of the assigning the customer.
		/// </summary>
		public static string PEND_ASSIGN_CUSTOMER_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ASSIGN_CUSTOMER_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the label of the assigning the supplier.
		/// </summary>
		public static string PEND_ASSIGN_SUPPLIER_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ASSIGN_SUPPLIER_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the tooltip of the assign button.
		/// </summary>
		public static string PEND_ASSIGN_TOOLTIP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PEND_ASSIGN_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the title of the Pocket PC's user interface.
		/// </summary>
		public static string PDA_UI_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PDA_UI_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the reset label of the Pocket PC's user interface.
		/// </summary>
		public static string PDA_UI_RESET_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PDA_UI_RESET_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display at the close label of the Pocket PC's user interface.
		/// </summary>
		public static string PDA_UI_CLOSE_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("PDA_UI_CLOSE_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is CountTrans type.
		/// </summary>
		public static string TRANS_TYPE_100
		{
			get
			{
				// The number in the property name is also part of the key text. These ten getters
				// are fixed names, so another type needs both a new property and a new resource
				// entry; adding a number alone is not enough.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_100").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is TransferTrans type.
		/// </summary>
		public static string TRANS_TYPE_150
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_150").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is CreateInventoryTrans type.
		/// </summary>
		public static string TRANS_TYPE_200
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_200").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is SaleTrans type.
		/// </summary>
		public static string TRANS_TYPE_250
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_250").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is DeleteInventoryTrans type.
		/// </summary>
		public static string TRANS_TYPE_300
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_300").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is ReturnTrans type.
		/// </summary>
		public static string TRANS_TYPE_350
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_350").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is AddInventoryTrans type.
		/// </summary>
		public static string TRANS_TYPE_400
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_400").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is PickTrans type.
		/// </summary>
		public static string TRANS_TYPE_450
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_450").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is SubInventoryTrans type.
		/// </summary>
		public static string TRANS_TYPE_500
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_500").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is RecordError type.
		/// </summary>
		public static string TRANS_TYPE_550
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_TYPE_550").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if transaction type is unkown.
		/// </summary>
		public static string BAD_TRANS_TYPE
		{
			get
			{
				// This entry is looked up under its own key and does not follow the numbered
				// TRANS_TYPE_ names, so it cannot be reached by building one of those keys from a
				// number.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("BAD_TRANS_TYPE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Dispaly if transaction does not have a source line.
		/// </summary>
		public static string TRANS_RECORD_SOURCE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TRANS_RECORD_SOURCE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Lot information.
		/// </summary>
		public static string XML_NO_LOT
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_LOT").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Pallet information.
		/// </summary>
		public static string XML_NO_PALLET
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_PALLET").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Date Code information.
		/// </summary>
		public static string XML_NO_DATECODE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_DATECODE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Serial Number information.
		/// </summary>
		public static string XML_NO_SERIAL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_SERIAL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Supplier information.
		/// </summary>
		public static string XML_NO_SUPPLIER
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_SUPPLIER").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Customer information.
		/// </summary>
		public static string XML_NO_CUSTOMER
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_CUSTOMER").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Purchase Order information.
		/// </summary>
		public static string XML_NO_PO
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_PO").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display if there is no Item ID information.
		/// </summary>
		public static string XML_NO_ITEM_ID
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_ITEM_ID").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no Location information.
		/// </summary>
		public static string XML_NO_LOCATION
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_LOCATION").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if Transaction Date is earlier than System Audit Date.
		/// </summary>
		public static string XML_DATE_BEFORE_AUDIT
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_DATE_BEFORE_AUDIT").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if quantity is equal to 0.
		/// </summary>
		public static string XML_BAD_QUANTITY
		{
			get
			{
				// This message is kept apart from XML_QTY_LESS_ZERO, so a zero quantity and a
				// negative one can carry different text.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_BAD_QUANTITY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if quantity is below 0.
		/// </summary>
		public static string XML_QTY_LESS_ZERO
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_QTY_LESS_ZERO").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if cost is above limit.
		/// </summary>
		public static string XML_COST_OUT_OF_RANGE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_COST_OUT_OF_RANGE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is a duplicated serial number.
		/// </summary>
		public static string XML_DUPLICATED_SERIAL_NUMBER
		{
			get
			{
				// This serial-number message uses a different key from XML_DUPLICATE_TRANSACTION.
				// The two messages are translated and changed independently.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_DUPLICATED_SERIAL_NUMBER").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is duplicated transactions.
		/// </summary>
		public static string XML_DUPLICATE_TRANSACTION
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_DUPLICATE_TRANSACTION").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if serial number is in a different location.
		/// </summary>
		public static string XML_SERIAL_NUMBER_IN_DIFFERENT_LOCATION
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_SERIAL_NUMBER_IN_DIFFERENT_LOCATION").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Dispaly at the title of the errors.
		/// </summary>
		public static string XML_ERRORS_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_ERRORS_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no matching invoice line item.
		/// </summary>
		public static string XML_NO_MATCHING_INVOICE_LINE_ITEM
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_MATCHING_INVOICE_LINE_ITEM").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is no matching PO line item.
		/// </summary>
		public static string XML_NO_MATCHING_PO_LINE_ITEM
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_NO_MATCHING_PO_LINE_ITEM").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if the invoice quantity cannot be retrieved.
		/// </summary>
		public static string XML_FAIL_TO_RETRIEVE_INVOICE_QTY
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_FAIL_TO_RETRIEVE_INVOICE_QTY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if there is more than there needs to be.
		/// </summary>
		public static string XML_PICKED_TOO_MUCH
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_PICKED_TOO_MUCH").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if the PO does not match the serial number taken in a new inventory.
		/// </summary>
		public static string XML_WRONG_PO
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_WRONG_PO").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if the PO is invalid.
		/// </summary>
		public static string XML_INVALID_PO
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_INVALID_PO").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if shipped more than ordered.
		/// </summary>
		public static string XML_INVALID_PO_TOO_MANY
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_INVALID_PO_TOO_MANY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Dispaly if the invoice is invalid.
		/// </summary>
		public static string XML_INVALID_INVOICE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("XML_INVALID_INVOICE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Caption for dialog box with transaction edit fields.
		/// </summary>
		public static string EDIT_TRANS_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("EDIT_TRANS_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Caption for dialog box with license key purchase option.
		/// </summary>
		public static string DIALOG_LICENSE_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for dialog box to enter license key.
		/// </summary>
		public static string DIALOG_LICENSE_KEY_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_KEY_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Tooltip for dialog box to enter license key.
		/// </summary>
		public static string DIALOG_LICENSE_KEY_TOOLTIP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_KEY_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Error message for entering bad license key.
		/// </summary>
		public static string DIALOG_LICENSE_BAD_KEY
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_BAD_KEY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Confirmation message for license key upgrade.
		/// </summary>
		public static string DIALOG_LICENSE_UPGRADE
		{
			get
			{
				// This message is paired with DIALOG_LICENSE_UPGRADE_TITLE. A translation must
				// supply both entries, because each one is looked up separately.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_UPGRADE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Confirmation title for license key upgrade.
		/// </summary>
		public static string DIALOG_LICENSE_UPGRADE_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_UPGRADE_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Confirmation message for license key downgrade.
		/// </summary>
		public static string DIALOG_LICENSE_DOWNGRADE
		{
			get
			{
				// This message is paired with DIALOG_LICENSE_DOWNGRADE_TITLE in the same way as
				// the upgrade pair. Each of the two entries is looked up separately.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_DOWNGRADE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Confirmation title for license key downgrade.
		/// </summary>
		public static string DIALOG_LICENSE_DOWNGRADE_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_DOWNGRADE_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Error message for attempting synchronize from Pocket PC.
		/// </summary>
		public static string DIALOG_LICENSE_NO_MOBILITY
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LICENSE_NO_MOBILITY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Menu item label for entering license key.
		/// </summary>
		public static string MENU_HELP_UPDATE_LICENSE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MENU_HELP_UPDATE_LICENSE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Menu item label for archiving transactions.
		/// </summary>
		public static string MENU_ARCHIVE_TRANS
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("MENU_ARCHIVE_TRANS").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Caption for dialog box for archiving transactions.
		/// </summary>
		public static string ARCHIVE_TRANS_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ARCHIVE_TRANS_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Label for date for archiving transactions.
		/// </summary>
		public static string ARCHIVE_TRANS_DATE_LABEL
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ARCHIVE_TRANS_DATE_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Tooltip for date for archiving transactions.
		/// </summary>
		public static string ARCHIVE_TRANS_DATE_TOOLTIP
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ARCHIVE_TRANS_DATE_TOOLTIP").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Confirmation message for archiving transactions.
		/// </summary>
		public static string ARCHIVE_TRANS_MSG
		{
			get
			{
				// Only the escaped line break is converted. If the text holds placeholders for a
				// date or a count, they are returned unfilled.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ARCHIVE_TRANS_MSG").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Confirmation of message for archiving transactions.
		/// </summary>
		public static string ARCHIVE_TRANS_OF_LABEL
		{
			get
			{
				// This fragment is held under its own key, apart from ARCHIVE_TRANS_MSG. Nothing
				// in this class joins the two texts.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ARCHIVE_TRANS_OF_LABEL").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Message for how many records have been archived.
		/// </summary>
		public static string ARCHIVE_RECORDS_ARCHIVED
		{
			get
			{
				// No count is inserted here. The returned text is the raw entry after line-break
				// conversion, and the caller fills in any number.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("ARCHIVE_RECORDS_ARCHIVED").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}


		/// <summary>
		/// If no backup limit.
		/// </summary>
		public static string BCKEY_UNLIMITED
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("BCKEY_UNLIMITED").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Localized string for not having a value in the Inventory record.
		/// </summary>
		public static string INVENTORY_VALUE_DOES_NOT_EXIST
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("INVENTORY_VALUE_DOES_NOT_EXIST").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Localized string for not having a value in the Customer record.
		/// </summary>
		public static string CUSTOMER_DOES_NOT_EXIST
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("CUSTOMER_DOES_NOT_EXIST").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Question string of overwriting files.
		/// </summary>
		public static string OVERWRITE_FILE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("OVERWRITE_FILE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Display clear string
		/// </summary>
		public static string CLEAR
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("CLEAR").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display yesterday string
		/// </summary>
		public static string YESTERDAY
		{
			get
			{
				// Yesterday, today and tomorrow are three separate keys, and each is looked up
				// independently of the other two.
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("YESTERDAY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
		/// <summary>
		/// Display today string
		/// </summary>
		public static string TODAY
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TODAY").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}

		/// <summary>
		/// Display tomorrow string
		/// </summary>
		public static string TOMORROW
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("TOMORROW").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}			
		}

		/// <summary>
		/// Display the list form title
		/// </summary>
		public static string DIALOG_LIST_LIST_FORM_TITLE
		{
			get
			{
				if (WtResourceBase.rmRes != null)
					return WtResourceBase.rmRes.GetString("DIALOG_LIST_LIST_FORM_TITLE").Replace("\\n", "\n");
				return WtResourceInternal.m_sNullResources;
			}
		}
	}
}
