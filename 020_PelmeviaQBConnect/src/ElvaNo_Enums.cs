namespace Pelmevia.QBConnect
{
	/// <summary>
	/// Members take implicit values from 0 upward, so each value is the column position. Inserting,
	/// removing or reordering a member shifts every later column; for example, NAME is 0 and LISTID
	/// is 37, giving 38 columns.
	/// </summary>
	public enum WtEnumQbCustomerColumns
	{
		NAME,
		IS_ACTIVE,
		FULL_NAME,
		COMPANY_NAME,
		SALUTATION,
		FIRST_NAME,
		MIDDLE_NAME,
		LAST_NAME,
		SUFFIX,
		BILL_ADDR_ADDR1,
		BILL_ADDR_ADDR2,
		BILL_ADDR_ADDR3,
		BILL_ADDR_ADDR4,
		BILL_ADDR_CITY,
		BILL_ADDR_STATE,
		BILL_ADDR_POSTAL_CODE,
		BILL_ADDR_COUNTRY,
		SHIP_ADDR_ADDR1,
		SHIP_ADDR_ADDR2,
		SHIP_ADDR_ADDR3,
		SHIP_ADDR_ADDR4,
		SHIP_ADDR_CITY,
		SHIP_ADDR_STATE,
		SHIP_ADDR_POSTAL_CODE,
		SHIP_ADDR_COUNTRY,
		PHONE,
		MOBILE,
		PAGER,
		ALT_PHONE,
		FAX,
		EMAIL,
		CONTACT,
		ALT_CONTACT,
		NOTES,
		ACCOUNT_NUMBER,
		CREDIT_LIMIT,
		BALANCE,
		LISTID
	}

	/// <summary>
	/// After NAME the members are mostly alphabetical, but the order is still the column layout.
	/// Sorting or inserting new members shifts every later position.
	/// </summary>
	public enum WtEnumQbEmployeeColumns
	{
		NAME,
		ACCOUNTNUMBER,
		ALTPHONE,
		BIRTHDATE,
		EMAIL,
		EMPLOYEEADDRESS_ADDR1,
		EMPLOYEEADDRESS_ADDR2,
		EMPLOYEEADDRESS_ADDR3,
		EMPLOYEEADDRESS_ADDR4,
		EMPLOYEEADDRESS_ADDR_CITY,
		EMPLOYEEADDRESS_ADDR_STATE,
		EMPLOYEEADDRESS_ADDR_POSTALCODE,
		EMPLOYEEADDRESS_ADDR_COUNTRY,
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
		ENTITYREFLISTID,
		USETIMEDATATOCREATEPAYCHECKS
	}
	/// <summary>
	/// LINE_ITEM_COUNT is the last column, at 32. New header columns added in front of it change
	/// that position.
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
	/// These are the positions for one invoice line. They run from 0, independent of the invoice
	/// header columns.
	/// </summary>
	public enum WtEnumQbInvoiceItemColumns
	{
		  TXN_LINE_ID
		, ITEM_LIST_ID
		, ITEM_FULL_NAME
		, DESC
		, QUANTITY
		, AMOUNT
	}

	/// <summary>
	/// The column order begins with the purchase fields rather than NAME. NAME is at 7 and LISTID
	/// at 14.
	/// </summary>
	public enum WtEnumQbItemColumns
	{
		  PURCHASE_DESC
		, PURCHASE_COST
		, QUANTITY_ON_HAND
		, AVERAGE_COST
		, REORDER_POINT
		, QUANTITY_ON_ORDER
		, QUANTITY_ON_SALES_ORDER
		, NAME
		, FULL_NAME
		, ISACTIVE
		, SALES_DESC
		, SALES_PRICE
		, PREF_VENDOR_LIST_ID
		, PREF_VENDOR_FULL_NAME
		, LISTID
		, BARCODE
		, COGS_LISTID // LISTID of the COGS item.
	}

	/// <summary>
	/// This matches the invoice layout up to SHIP_ADDR_COUNTRY at 24. After that the columns
	/// differ, so positions cannot be shared between the two.
	/// </summary>
	public enum WtEnumQbPurchaseOrderColumns
	{
		  TXN_ID
		, TIME_CREATED
		, TIME_MODIFIED
		, EDIT_SEQUENCE
		, TXN_NUMBER
		, VENDOR_LIST_ID
		, VENDOR_FULL_NAME
		, TXN_DATE
		, REF_NUMBER
		, VENDOR_ADDR_ADDR1
		, VENDOR_ADDR_ADDR2
		, VENDOR_ADDR_ADDR3
		, VENDOR_ADDR_ADDR4
		, VENDOR_ADDR_CITY
		, VENDOR_ADDR_STATE
		, VENDOR_ADDR_POSTAL_CODE
		, VENDOR_ADDR_COUNTRY
		, SHIP_ADDR_ADDR1
		, SHIP_ADDR_ADDR2
		, SHIP_ADDR_ADDR3
		, SHIP_ADDR_ADDR4
		, SHIP_ADDR_CITY
		, SHIP_ADDR_STATE
		, SHIP_ADDR_POSTAL_CODE
		, SHIP_ADDR_COUNTRY
		, DUE_DATE
		, FOB
		, EXPECTED_DATE
		, IS_PAID
		, IS_TO_BE_PRINTED
		, IS_FULLY_RECEIVED
		, LINE_ITEM_COUNT
	}

	public enum WtEnumQbPurchaseOrderItemColumns
	{
		  TXN_LINE_ID
		, ITEM_LIST_ID
		, ITEM_FULL_NAME
		, DESC
		, QUANTITY
		, QUANTITY_RECEIVED
		, IS_MANUALLY_CLOSED
	}
	/// <summary>
	/// The members are alphabetical, and that order fixes the positions, starting with CLASSREF at
	/// 0.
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

	public enum WtEnumQbVendorColumns
	{
		  NAME
		, IS_ACTIVE
		, COMPANY_NAME
		, SALUTATION
		, FIRST_NAME
		, MIDDLE_NAME
		, LAST_NAME
		, SUFFIX
		, ADDR_ADDR1
		, ADDR_ADDR2
		, ADDR_ADDR3
		, ADDR_ADDR4
		, ADDR_CITY
		, ADDR_STATE
		, ADDR_POSTAL_CODE
		, ADDR_COUNTRY
		, PHONE
		, MOBILE
		, PAGER
		, ALT_PHONE
		, FAX
		, EMAIL
		, CONTACT
		, ALT_CONTACT
		, NAME_ON_CHECK
		, NOTES
		, ACCOUNT_NUMBER
		, CREDIT_LIMIT
		, IS_VENDOR_ELIGIBLE_FOR_1099
		, BALANCE
		, LISTID
	}

	public enum WtEnumQbWagePayrollItemColumns
	{
		  NAME
		, ISACTIVE
		, LISTID
		, TIMECREATED
		, TIMEMODIFIED
	}
}
