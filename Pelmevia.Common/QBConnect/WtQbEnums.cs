/*
 * Gives positions to the fields of several kinds of record rows: customers, employees, invoices
 * and their lines, items, purchase orders and their lines, time tracking, vendors and payroll
 * items. Each column enum's implicit member values, counted from 0, serve as column indexes, so
 * reading a row through them relies on member order matching column order. The last two enums hold
 * no columns; they name integer constants of WtQbException.
 */
namespace Pelmevia.QBConnect
{
	/// <summary>
	/// Members take implicit values from 0 upward, so each value is the column position. Inserting,
	/// removing or reordering a member shifts every later column; for example, C_Customer_Name is 0 and C_Customer_ListID
	/// is 37, giving 38 columns.
	/// </summary>
	public enum WtEnumQbCustomerColumns
	{
		C_Customer_Name,
		C_IsActive,
		FULL_NAME,
		C_Customer_CompanyName,
		C_Customer_Salutation,
		C_Customer_FirstName,
		C_Customer_MiddleName,
		C_Customer_LastName,
		C_Customer_Suffix,
		C_Customer_BillAddress1,
		C_Customer_BillAddress2,
		C_Customer_BillAddress3,
		C_Customer_BillAddress4,
		C_Customer_BillCity,
		C_Customer_BillState,
		C_Customer_BillPostalCode,
		C_Customer_BillCountry,
		C_Customer_ShipAddress1,
		C_Customer_ShipAddress2,
		C_Customer_ShipAddress3,
		C_Customer_ShipAddress4,
		C_Customer_ShipCity,
		C_Customer_ShipState,
		C_Customer_ShipPostalCode,
		C_Customer_ShipCountry,
		C_Customer_Phone,
		C_Customer_Mobile,
		C_Customer_Pager,
		C_Customer_AltPhone,
		C_Customer_Fax,
		C_Customer_Email,
		C_Customer_Contact,
		C_Customer_AltContact,
		C_Customer_Notes,
		C_Customer_AccountNumber,
		C_Customer_CreditLimit,
		C_Customer_Balance,
		C_Customer_ListID
	}

	/// <summary>
	/// NAME is 0, LISTID is 19 and ISUSINGTIMEDATA is 34, giving 35 columns. ISACTIVE sits at 17,
	/// unlike the customer, vendor and payroll item enums, where C_IsActive is 1.
	/// </summary>
	public enum WtEnumQbEmployeeColumns
	{
		NAME,
		ACCOUNTNUMBER,
		ALTPHONE,
		BIRTHDATE,
		EMAIL,
		ADDRESS,
		ADDRESS2,
		ADDRESS3,
		ADDRESS4,
		CITY,
		STATE,
		ZIP,
		COUNTRY,
		EMPLOYEETYPE,
		FAX,
		FIRSTNAME,
		HIREDDATE,
		ISACTIVE,
		LASTNAME,
		LISTID,
		MIDDLENAME,
		MOBILE,
		NOTES,
		PAGER,
		PAGERPIN,
		PHONE,
		PRINTAS,
		RELEASEDDATE,
		SALUTATION,
		SSN,
		SUFFIX,
		TIMECREATED,
		TIMEMODIFIED,
		EMPLOYEEID,
		ISUSINGTIMEDATA
	}
	/// <summary>
	/// TXN_ID is 0, the billing address fills 9 to 16 and the shipping address fills 17 to 24.
	/// LINE_ITEM_COUNT is 32, giving 33 columns.
	/// </summary>
	public enum WtEnumQbInvoiceColumns
	{
		  TXN_ID
		, TIME_CREATED
		, TIME_MODIFIED
		, EDIT_SEQUENCE
		, TXN_NUMBER
		, CUSTOMER_LIST_ID
		, CUSTOMER_FULL_NAME
		, TXN_DATE
		, REF_NUMBER
		, BILL_ADDR_ADDR1
		, BILL_ADDR_ADDR2
		, BILL_ADDR_ADDR3
		, BILL_ADDR_ADDR4
		, BILL_ADDR_CITY
		, BILL_ADDR_STATE
		, BILL_ADDR_POSTAL_CODE
		, BILL_ADDR_COUNTRY
		, SHIP_ADDR_ADDR1
		, SHIP_ADDR_ADDR2
		, SHIP_ADDR_ADDR3
		, SHIP_ADDR_ADDR4
		, SHIP_ADDR_CITY
		, SHIP_ADDR_STATE
		, SHIP_ADDR_POSTAL_CODE
		, SHIP_ADDR_COUNTRY
		, IS_PENDING
		, PO_NUMBER
		, DUE_DATE
		, FOB
		, SHIP_DATE
		, IS_PAID
		, IS_TO_BE_PRINTED
		, LINE_ITEM_COUNT
	}

	/// <summary>
	/// TXN_LINE_ID is 0 and RATE is 6. The first five positions match the purchase order line enum,
	/// where Quantity is also 4, but 5 is AMOUNT here and ReceivedQuantity there.
	/// </summary>
	public enum WtEnumQbInvoiceItemColumns
	{
		  TXN_LINE_ID
		, ITEM_LIST_ID
		, ITEM_FULL_NAME
		, DESC
		, QUANTITY
		, AMOUNT
		, RATE
	}

	/// <summary>
	/// The column order begins with the purchase fields rather than C_Item_Name. C_Item_Name is at 7 and C_Item_ListID
	/// at 14.
	/// </summary>
	public enum WtEnumQbItemColumns
	{
		  C_Item_PurchaseDesc
		, C_Item_PurchaseCost
		, C_Item_QuantityOnHand
		, C_Item_AverageCost
		, C_Item_ReorderPoint
		, C_Item_QuantityOnOrder
		, C_Item_QuantityOnSalesOrder
		, C_Item_Name
		, C_Item_FullName
		, C_Item_IsActive
		, C_Item_SalesDesc
		, C_Item_SalesPrice
		, C_Item_PrefVendorRef_ListID
		, C_Item_PrefVendorRef_FullName
		, C_Item_ListID
		, C_Item_Barcode
		, C_Item_COGSAccountRef_ListId // LISTID of the COGS item.
	}

	/// <summary>
	/// Positions 0 to 24 line up with the invoice enum, with vendor in place of customer and the
	/// vendor address in place of the billing address. From 25 on they differ: DueDate here,
	/// IS_PENDING there. LineItems_Count is 31, giving 32 columns.
	/// </summary>
	public enum WtEnumQbPurchaseOrderColumns
	{
		  TxnID
		, TimeCreated
		, TimeModified
		, EditSequence
		, TxnNumber
		, Vendor_ListID
		, VENDOR_FULL_NAME
		, TXN_DATE
		, RefNum
		, VendorAddr_Addr1
		, VendorAddr_Addr2
		, VendorAddr_Addr3
		, VendorAddr_Addr4
		, VendorAddr_City
		, VendorAddr_State
		, VendorAddr_PostalCode
		, VendorAddr_Country
		, ShipAddr_Addr1
		, ShipAddr_Addr2
		, ShipAddr_Addr3
		, ShipAddr_Addr4
		, ShipAddr_City
		, ShipAddr_State
		, ShipAddr_PostalCode
		, ShipAddr_Country
		, DueDate
		, FOB
		, ExpectedDate
		, IS_PAID
		, IsToBePrinted
		, Purchase_Order_Fully_Received
		, LineItems_Count
	}

	public enum WtEnumQbPurchaseOrderItemColumns
	{
		  TxnLineID
		, Item_ListID
		, Item_FullName
		, Description
		, Quantity
		, ReceivedQuantity
		, ManuallyClosed
	}
	/// <summary>
	/// The columns run alphabetically from CLASSREF (0) to TYPE (15), so DURATION is 2 and TXN_DATE
	/// is 13.
	/// </summary>
	public enum WtEnumQbTimeTrackingColumns
	{
		  CLASSREF
		, CUSTOMER_REF
		, DURATION
		, EDIT_SEQUENCE
		, ENTITY_REF
		, IS_BILLABLE
		, IS_BILLED
		, ITEM_SERVICE_REF
		, NOTES
		, PAYROLL_ITEMWAGE_REF
		, RATE
		, TIME_CREATED
		, TIME_MODIFIED
		, TXN_DATE
		, TXN_NUMBER
		, TYPE
	}

	/// <summary>
	/// Only positions 0 and 1 match the customer enum, because there is no FULL_NAME here.
	/// C_CompanyName is 2 (3 for customers), the billing address spans 8 to 15 and C_Vendor_ListID
	/// is 30, giving 31 columns.
	/// </summary>
	public enum WtEnumQbVendorColumns
	{
		  C_Vendor_Name
		, C_IsActive
		, C_CompanyName
		, C_Vendor_Salutation
		, C_Vendor_FirstName
		, C_Vendor_MiddleName
		, C_Vendor_LastName
		, C_Vendor_Suffix
		, C_Vendor_BillAddress1
		, C_Vendor_BillAddress2
		, C_Vendor_BillAddress3
		, C_Vendor_BillAddress4
		, C_Vendor_BillCity
		, C_Vendor_BillState
		, C_Vendor_BillPostalCode
		, C_Vendor_BillCountry
		, C_Vendor_Phone
		, C_Vendor_Mobile
		, C_Vendor_Pager
		, C_Vendor_AltPhone
		, C_Vendor_Fax
		, C_Vendor_Email
		, C_Vendor_Contact
		, C_Vendor_AltContact
		, C_Vendor_NameOnCheck
		, C_Vendor_Notes
		, C_Vendor_AccountNumber
		, C_Vendor_CreditLimit
		, C_Vendor_IsVendorEligibleFor1099
		, C_Vendor_Balance
		, C_Vendor_ListID
	}

	/// <summary>
	/// This enum opens like the customer and vendor enums, with the name at 0 and C_IsActive at 1.
	/// C_PayrollItem_ListID is 2, giving 5 columns.
	/// </summary>
	public enum WtEnumQbPayrollItemColumns
	{
		  C_PayrollItem_Name
		, C_IsActive
		, C_PayrollItem_ListID
		, C_PayrollItem_TimeCreated
		, C_PayrollItem_TimeModified
	}

	/// <summary>The results table's errors, as WtQbException numbers.</summary>
	public enum EnumWtQb
	{
		  /// <summary>
		  /// Enum initializers must be constant expressions, so these WtQbException members are
		  /// compile-time integral constants. Changing one of them changes the matching value here.
		  /// </summary>
		  INDEX_OUT_OF_BOUNDS = WtQbException.WT_QBERROR_INVALID_COLUMN
		, ROW_OUT_OF_BOUNDS = WtQbException.WT_QBERROR_INVALID_ROW
		, GENERIC_ERROR = WtQbException.WT_QBERROR_QB_PROBLEM
	}

	/// <summary>The connection's errors, as WtQbException numbers.</summary>
	public enum WtEnumQbExceptions
	{
		  /// <summary>
		  /// As in EnumWtQb, casting a member to int yields its WtQbException constant.
		  /// </summary>
		  BadQuickbooksVersion = WtQbException.WT_QBERROR_UNSUPPORTED_QB
		, BadQuickbooksVersionAction = WtQbException.WT_QBERROR_WRONG_SDK
		, NotConnected = WtQbException.WT_QBERROR_NO_CONNECTION
	}
}
