// Stands in for QBFC5Lib, the COM library of the accounting package's SDK: the request and response
// objects the accounting link (Pelmevia.Common/QBConnect) builds and reads, with the members it calls.
// The package itself (the host program that owns the company file) can't be had; QBSessionManager
// (QBSessionManager.cs) answers the requests from a company file of its own.
using System;
using System.Collections.Generic;

namespace QBFC5Lib
{
    /// <summary>
    /// These enums declare only the values the link uses. In the SDK each has more: ENActiveStatus
    /// also has active-only and inactive-only, ENRqOnError also has stop and rollback, and
    /// ENORItemRet has a member for every item kind, including service and other-charge items.
    /// </summary>
    public enum ENActiveStatus { asAll }
    public enum ENOpenMode { omDontCare }
    public enum ENRqOnError { roeContinue }
    public enum ENUseTimeDataToCreatePaychecks { utcttUseTimeData }
    public enum ENORItemRet { orirItemInventoryRet, orirItemInventoryAssemblyRet, orirItemNonInventoryRet }
    public enum ENORSalesPurchase { orspSalesAndPurchase, orspSalesOrPurchase }

    /// <summary>A field of a request or response; reading one that holds no value fails, as the SDK's does.</summary>
    public class QBValue<T>
    {
        internal bool IsSet;
        internal T Value;
        public T GetValue()
        {
            if (!IsSet)
                throw new InvalidOperationException("The field holds no value");
            return Value;
        }
        public void SetValue(T value) { Value = value; IsSet = true; }
        internal static TW Of<TW>(T value) where TW : QBValue<T>, new() { TW w = new TW(); w.SetValue(value); return w; }
    }
    public class IQBStringType : QBValue<string> { }
    public class IQBIDType : QBValue<string> { }
    public class IQBBoolType : QBValue<bool> { }
    public class IQBIntType : QBValue<int> { }
    public class IQBAmountType : QBValue<double> { }
    public class IQBPriceType : QBValue<double> { }
    public class IQBQuanType : QBValue<double> { }
    public class IQBDateType : QBValue<DateTime> { }
    public class IQBDateTimeType : QBValue<DateTime>
    {
        public void SetValue(DateTime value, bool bAsDateOnly) { SetValue(bAsDateOnly ? value.Date : value); }
    }
    public class IQBENUseTimeDataToCreatePaychecksType : QBValue<ENUseTimeDataToCreatePaychecks> { }
    public class IQBENActiveStatusType : QBValue<ENActiveStatus> { }
    public class IQBDurationType : QBValue<TimeSpan>
    {
        public void SetValue(short nHours, short nMinutes, short nSeconds, bool bNegative)
        {
            TimeSpan ts = new TimeSpan(nHours, nMinutes, nSeconds);
            SetValue(bNegative ? ts.Negate() : ts);
        }
    }

    /// <summary>A list of the SDK (Count, GetAt).</summary>
    public class QBList<T>
    {
        internal List<T> Items = new List<T>();
        public int Count { get { return Items.Count; } }
        public T GetAt(int nIndex) { return Items[nIndex]; }
        internal T Append(T item) { Items.Add(item); return item; }
    }
    public class IBSTRList : QBList<string>
    {
        public void Add(string s) { Items.Add(s); }
    }

    // ---- requests ----
    public class IQBBaseRef { public IQBIDType ListID = new IQBIDType(); public IQBStringType FullName; }
    /// <summary>
    /// The filters hold only the members the link sets. The SDK's list and transaction filters also
    /// take upper date bounds, name filters and a maximum count of results.
    /// </summary>
    public class IListFilter { public IQBENActiveStatusType ActiveStatus = new IQBENActiveStatusType(); public IQBDateTimeType FromModifiedDate = new IQBDateTimeType(); }
    public class IORListQuery { public IListFilter ListFilter = new IListFilter(); public IBSTRList ListIDList = new IBSTRList(); }
    public class IModifiedDateRangeFilter { public IQBDateTimeType FromModifiedDate = new IQBDateTimeType(); }
    public class IORDateRangeFilter { public IModifiedDateRangeFilter ModifiedDateRangeFilter = new IModifiedDateRangeFilter(); }
    public class ITxnFilter { public IORDateRangeFilter ORDateRangeFilter = new IORDateRangeFilter(); }
    public class IORTxnQuery { public ITxnFilter TxnFilter = new ITxnFilter(); public IBSTRList TxnIDList = new IBSTRList(); }
    public class IORInvoiceQuery { public ITxnFilter InvoiceFilter = new ITxnFilter(); public IBSTRList TxnIDList = new IBSTRList(); }

    public class IHostQuery { }
    public class IEmployeeQuery { public IORListQuery ORListQuery = new IORListQuery(); }
    public class IPayrollItemWageQuery { public IORListQuery ORListQuery = new IORListQuery(); }
    public class IItemQuery { public IORListQuery ORListQuery = new IORListQuery(); public IBSTRList OwnerIDList = new IBSTRList(); }
    public class ICustomerQuery { public IORCustomerListQuery ORCustomerListQuery = new IORCustomerListQuery(); }
    public class IORCustomerListQuery { public IListFilter CustomerListFilter = new IListFilter(); }
    public class IVendorQuery { public IORVendorListQuery ORVendorListQuery = new IORVendorListQuery(); }
    public class IORVendorListQuery { public IListFilter VendorListFilter = new IListFilter(); }
    /// <summary>
    /// A time-tracking query takes no filter here, so it cannot be narrowed by date, entity or
    /// transaction ID. The SDK's query can be narrowed by any of these.
    /// </summary>
    public class ITimeTrackingQuery { }
    public class IInvoiceQuery { public IQBBoolType IncludeLineItems = new IQBBoolType(); public IORInvoiceQuery ORInvoiceQuery = new IORInvoiceQuery(); }
    public class IPurchaseOrderQuery { public IQBBoolType IncludeLineItems = new IQBBoolType(); public IORTxnQuery ORTxnQuery = new IORTxnQuery(); }
    public class ICreditMemoQuery { public IQBBoolType IncludeLineItems = new IQBBoolType(); public IORTxnQuery ORTxnQuery = new IORTxnQuery(); }

    public class IEmployeePayrollInfoMod { public IQBBoolType IsUsingTimeDataToCreatePaychecks = new IQBBoolType(); }
    public class IEmployeeMod
    {
        public IQBIDType ListID = new IQBIDType();
        public IQBStringType EditSequence = new IQBStringType();
        public IEmployeePayrollInfoMod EmployeePayrollInfoMod = new IEmployeePayrollInfoMod();
    }
    public class ITimeTrackingAdd
    {
        public IQBDateType TxnDate = new IQBDateType();
        /// <summary>
        /// These references, like every IQBBaseRef here, create ListID but leave FullName null.
        /// Setting a reference by name therefore throws a NullReferenceException, whereas the SDK's
        /// reference objects come with both fields ready to set.
        /// </summary>
        public IQBBaseRef EntityRef = new IQBBaseRef(), CustomerRef = new IQBBaseRef(), ItemServiceRef = new IQBBaseRef(),
            PayrollItemWageRef = new IQBBaseRef(), ClassRef = new IQBBaseRef();
        public IQBDurationType Duration = new IQBDurationType();
        public IQBPriceType Rate = new IQBPriceType();
        public IQBStringType Notes = new IQBStringType();
        public IQBBoolType IsBillable = new IQBBoolType();
    }

    public class IAddress
    {
        public IQBStringType Addr1 = new IQBStringType(), Addr2 = new IQBStringType(), Addr3 = new IQBStringType(), Addr4 = new IQBStringType(),
            City = new IQBStringType(), State = new IQBStringType(), PostalCode = new IQBStringType(), Country = new IQBStringType();
    }
    public class IInvoiceLineAdd { public IQBBaseRef ItemRef = new IQBBaseRef(); public IQBQuanType Quantity = new IQBQuanType(); public IORRatePriceLevel ORRatePriceLevel = new IORRatePriceLevel(); }
    public class IORRatePriceLevel { public IQBPriceType Rate = new IQBPriceType(); }
    public class IORInvoiceLineAdd { public IInvoiceLineAdd InvoiceLineAdd = new IInvoiceLineAdd(); }
    public class IORInvoiceLineAddList : QBList<IORInvoiceLineAdd> { public IORInvoiceLineAdd Append() { return Append(new IORInvoiceLineAdd()); } }
    public class IInvoiceAdd
    {
        public IQBBaseRef CustomerRef = new IQBBaseRef();
        public IQBBoolType IsPending = new IQBBoolType(), IsToBePrinted = new IQBBoolType();
        public IQBStringType Memo = new IQBStringType(), PONumber = new IQBStringType(), RefNumber = new IQBStringType();
        public IAddress BillAddress = new IAddress(), ShipAddress = new IAddress();
        public IORInvoiceLineAddList ORInvoiceLineAddList = new IORInvoiceLineAddList();
    }
    public class ILineMod { public IQBIDType TxnLineID = new IQBIDType(); public IQBBaseRef ItemRef = new IQBBaseRef(); public IQBQuanType Quantity = new IQBQuanType(); }
    public class IORInvoiceLineMod { public ILineMod InvoiceLineMod = new ILineMod(); }
    public class IORInvoiceLineModList : QBList<IORInvoiceLineMod> { public IORInvoiceLineMod Append() { return Append(new IORInvoiceLineMod()); } }
    public class IInvoiceMod
    {
        public IQBIDType TxnID = new IQBIDType();
        public IQBStringType EditSequence = new IQBStringType(), Memo = new IQBStringType();
        public IQBBoolType IsPending = new IQBBoolType(), IsToBePrinted = new IQBBoolType();
        public IORInvoiceLineModList ORInvoiceLineModList = new IORInvoiceLineModList();
    }
    public class IPurchaseOrderLineAdd { public IQBBaseRef ItemRef = new IQBBaseRef(); public IQBQuanType Quantity = new IQBQuanType(); }
    public class IORPurchaseOrderLineAdd { public IPurchaseOrderLineAdd PurchaseOrderLineAdd = new IPurchaseOrderLineAdd(); }
    public class IORPurchaseOrderLineAddList : QBList<IORPurchaseOrderLineAdd> { public IORPurchaseOrderLineAdd Append() { return Append(new IORPurchaseOrderLineAdd()); } }
    public class IPurchaseOrderAdd
    {
        public IQBBaseRef VendorRef = new IQBBaseRef();
        public IQBBoolType IsToBePrinted = new IQBBoolType();
        public IQBStringType RefNumber = new IQBStringType();
        public IORPurchaseOrderLineAddList ORPurchaseOrderLineAddList = new IORPurchaseOrderLineAddList();
    }
    public class IORPurchaseOrderLineMod { public ILineMod PurchaseOrderLineMod = new ILineMod(); }
    public class IORPurchaseOrderLineModList : QBList<IORPurchaseOrderLineMod> { public IORPurchaseOrderLineMod Append() { return Append(new IORPurchaseOrderLineMod()); } }
    public class IPurchaseOrderMod
    {
        public IQBIDType TxnID = new IQBIDType();
        public IQBStringType EditSequence = new IQBStringType();
        public IQBBoolType IsToBePrinted = new IQBBoolType();
        public IORPurchaseOrderLineModList ORPurchaseOrderLineModList = new IORPurchaseOrderLineModList();
    }
    public class ICreditMemoLineAdd { public IQBBaseRef ItemRef = new IQBBaseRef(); public IQBQuanType Quantity = new IQBQuanType(); }
    public class IORCreditMemoLineAdd { public ICreditMemoLineAdd CreditMemoLineAdd = new ICreditMemoLineAdd(); }
    public class IORCreditMemoLineAddList : QBList<IORCreditMemoLineAdd> { public IORCreditMemoLineAdd Append() { return Append(new IORCreditMemoLineAdd()); } }
    public class ICreditMemoAdd
    {
        public IQBBaseRef CustomerRef = new IQBBaseRef();
        public IQBBoolType IsPending = new IQBBoolType(), IsToBePrinted = new IQBBoolType();
        public IQBStringType RefNumber = new IQBStringType();
        public IORCreditMemoLineAddList ORCreditMemoLineAddList = new IORCreditMemoLineAddList();
    }
    public class IQuantityAdjustment { public IORQuantityAdjustment ORQuantityAdjustment = new IORQuantityAdjustment(); }
    public class IORQuantityAdjustment { public IQBQuanType NewQuantity = new IQBQuanType(); }
    public class IORTypeAdjustment { public IQuantityAdjustment QuantityAdjustment = new IQuantityAdjustment(); }
    public class IInventoryAdjustmentLineAdd { public IQBBaseRef ItemRef = new IQBBaseRef(); public IORTypeAdjustment ORTypeAdjustment = new IORTypeAdjustment(); }
    public class IInventoryAdjustmentLineAddList : QBList<IInventoryAdjustmentLineAdd> { public IInventoryAdjustmentLineAdd Append() { return Append(new IInventoryAdjustmentLineAdd()); } }
    public class IInventoryAdjustmentAdd
    {
        public IQBBaseRef AccountRef = new IQBBaseRef();
        public IInventoryAdjustmentLineAddList InventoryAdjustmentLineAddList = new IInventoryAdjustmentLineAddList();
    }

    public class IAttributes { public ENRqOnError OnError; }

    /// <summary>A set of requests, sent together by QBSessionManager.DoRequests.</summary>
    public class IMsgSetRequest
    {
        internal string Country;
        internal List<object> Requests = new List<object>();
        public IAttributes Attributes = new IAttributes();
        public void ClearRequests() { Requests.Clear(); }
        private T Add<T>(T rq) { Requests.Add(rq); return rq; }
        public IHostQuery AppendHostQueryRq() { return Add(new IHostQuery()); }
        public IEmployeeQuery AppendEmployeeQueryRq() { return Add(new IEmployeeQuery()); }
        public IEmployeeMod AppendEmployeeModRq() { return Add(new IEmployeeMod()); }
        public IPayrollItemWageQuery AppendPayrollItemWageQueryRq() { return Add(new IPayrollItemWageQuery()); }
        public ITimeTrackingQuery AppendTimeTrackingQueryRq() { return Add(new ITimeTrackingQuery()); }
        public ITimeTrackingAdd AppendTimeTrackingAddRq() { return Add(new ITimeTrackingAdd()); }
        public ICustomerQuery AppendCustomerQueryRq() { return Add(new ICustomerQuery()); }
        public IVendorQuery AppendVendorQueryRq() { return Add(new IVendorQuery()); }
        public IItemQuery AppendItemQueryRq() { return Add(new IItemQuery()); }
        public IInvoiceQuery AppendInvoiceQueryRq() { return Add(new IInvoiceQuery()); }
        public IInvoiceAdd AppendInvoiceAddRq() { return Add(new IInvoiceAdd()); }
        public IInvoiceMod AppendInvoiceModRq() { return Add(new IInvoiceMod()); }
        public IPurchaseOrderQuery AppendPurchaseOrderQueryRq() { return Add(new IPurchaseOrderQuery()); }
        public IPurchaseOrderAdd AppendPurchaseOrderAddRq() { return Add(new IPurchaseOrderAdd()); }
        public IPurchaseOrderMod AppendPurchaseOrderModRq() { return Add(new IPurchaseOrderMod()); }
        public ICreditMemoQuery AppendCreditMemoQueryRq() { return Add(new ICreditMemoQuery()); }
        public ICreditMemoAdd AppendCreditMemoAddRq() { return Add(new ICreditMemoAdd()); }
        public IInventoryAdjustmentAdd AppendInventoryAdjustmentAddRq() { return Add(new IInventoryAdjustmentAdd()); }
    }

    // ---- responses ----
    public class IResponse
    {
        /// <summary>
        /// The status fields start as a success status: code 0, Info, Status OK. A response whose
        /// status nothing changes therefore reads as having succeeded, while the SDK fills these
        /// fields from what the host program returned.
        /// </summary>
        public object Detail;
        public int StatusCode;
        public string StatusSeverity = "Info";
        public string StatusMessage = "Status OK";
    }
    public class IResponseList : QBList<IResponse> { }
    public class IMsgSetResponse
    {
        public IResponseList ResponseList = new IResponseList();
        public IAttributes Attributes = new IAttributes();
    }
    public class IHostRet { public IBSTRList SupportedQBXMLVersionList = new IBSTRList(); }

    public class IEmployeePayrollInfo
    {
        public IQBBoolType IsUsingTimeDataToCreatePaychecks;
        public IQBENUseTimeDataToCreatePaychecksType UseTimeDataToCreatePaychecks;
    }
    public class IEmployeeRet
    {
        public IQBIDType ListID;
        public IQBDateTimeType TimeCreated, TimeModified;
        public IQBDateType BirthDate, HiredDate, ReleasedDate;
        public IQBStringType EditSequence, Name, Salutation, FirstName, MiddleName, LastName, Suffix, PrintAs, Phone, Mobile, Pager, PagerPIN,
            AltPhone, Fax, Email, SSN, AccountNumber, Notes;
        public IQBBoolType IsActive;
        public IAddress EmployeeAddress;
        public IEmployeePayrollInfo EmployeePayrollInfo;
    }
    public class IEmployeeRetList : QBList<IEmployeeRet> { }
    public class IPayrollItemWageRet
    {
        public IQBIDType ListID;
        public IQBDateTimeType TimeCreated, TimeModified;
        public IQBStringType Name;
        public IQBBoolType IsActive;
    }
    public class IPayrollItemWageRetList : QBList<IPayrollItemWageRet> { }
    public class ITimeTrackingRet
    {
        public IQBIDType TxnID;
        public IQBDateTimeType TimeCreated, TimeModified;
        public IQBStringType EditSequence, Notes;
        public IQBIntType TxnNumber;
        public IQBDateType TxnDate;
        public IQBPriceType Rate;
        public IQBBoolType IsBillable, IsBilled;
    }
    public class ITimeTrackingRetList : QBList<ITimeTrackingRet> { }

    public class ICustomerRet
    {
        public IQBIDType ListID;
        public IQBStringType Name, CompanyName, Salutation, FirstName, MiddleName, LastName, Suffix, Phone, AltPhone, Fax, Email, Contact,
            AltContact, Notes, AccountNumber, Mobile, Pager;
        public IQBBoolType IsActive;
        public IQBAmountType CreditLimit, Balance;
        public IAddress BillAddress, ShipAddress;
    }
    public class ICustomerRetList : QBList<ICustomerRet> { }
    public class IVendorRet
    {
        public IQBIDType ListID;
        public IQBStringType Name, CompanyName, Salutation, FirstName, MiddleName, LastName, Suffix, Phone, AltPhone, Fax, Email, Contact,
            AltContact, NameOnCheck, Notes, AccountNumber, Mobile, Pager;
        public IQBBoolType IsActive, IsVendorEligibleFor1099;
        public IQBAmountType CreditLimit, Balance;
        public IAddress VendorAddress;
    }
    public class IVendorRetList : QBList<IVendorRet> { }

    public class IDataExtRet { public IQBStringType DataExtName, DataExtValue; }
    public class IDataExtRetList : QBList<IDataExtRet> { }
    public class ISalesAndPurchase { public IQBStringType SalesDesc, PurchaseDesc; public IQBPriceType SalesPrice, PurchaseCost; }
    public class ISalesOrPurchase { public IQBStringType Desc; }
    public class IORSalesPurchase { public ENORSalesPurchase ortype; public ISalesAndPurchase SalesAndPurchase; public ISalesOrPurchase SalesOrPurchase; }
    /// <summary>An item of any of the three kinds the link reads.</summary>
    public class IItemRet
    {
        public IQBIDType ListID;
        public IQBStringType Name, FullName, SalesDesc, PurchaseDesc;
        public IQBBoolType IsActive;
        public IQBPriceType SalesPrice, PurchaseCost, AverageCost;
        public IQBQuanType QuantityOnHand, QuantityOnOrder, QuantityOnSalesOrder, ReorderPoint;
        public IQBBaseRef PrefVendorRef, COGSAccountRef;
        public IDataExtRetList DataExtRetList;
        public IORSalesPurchase ORSalesPurchase;
    }
    public class IORItemRet { public ENORItemRet ortype; public IItemRet ItemInventoryRet, ItemInventoryAssemblyRet, ItemNonInventoryRet; }
    public class IORItemRetList : QBList<IORItemRet> { }

    /// <summary>The header of an invoice, purchase order or credit memo.</summary>
    public class ITxnRet
    {
        public IQBIDType TxnID;
        public IQBDateTimeType TimeCreated, TimeModified;
        public IQBStringType EditSequence, RefNumber, PONumber, FOB;
        public IQBIntType TxnNumber;
        public IQBDateType DueDate, ShipDate, ExpectedDate;
        public IQBBoolType IsPending, IsPaid, IsToBePrinted, IsFullyReceived;
        public IQBBaseRef CustomerRef, VendorRef;
        public IAddress BillAddress, ShipAddress, VendorAddress;
    }
    public class ITxnLineRet
    {
        public IQBIDType TxnLineID;
        public IQBBaseRef ItemRef;
        public IQBStringType Desc;
        public IQBQuanType Quantity, ReceivedQuantity;
        public IQBBoolType IsManuallyClosed;
        public IORRate ORRate;
    }
    public class IORRate { public IQBPriceType Rate; }
    public class IInvoiceLineRet : ITxnLineRet { }
    public class IORInvoiceLineRet { public IInvoiceLineRet InvoiceLineRet; }
    public class IInvoiceRet : ITxnRet { public QBList<IORInvoiceLineRet> ORInvoiceLineRetList = new QBList<IORInvoiceLineRet>(); }
    public class IInvoiceRetList : QBList<IInvoiceRet> { }
    public class IPurchaseOrderLineRet : ITxnLineRet { }
    public class IORPurchaseOrderLineRet { public IPurchaseOrderLineRet PurchaseOrderLineRet; }
    public class IPurchaseOrderRet : ITxnRet { public QBList<IORPurchaseOrderLineRet> ORPurchaseOrderLineRetList = new QBList<IORPurchaseOrderLineRet>(); }
    public class IPurchaseOrderRetList : QBList<IPurchaseOrderRet> { }
    public class ICreditMemoLineRet : ITxnLineRet { }
    public class IORCreditMemoLineRet { public ICreditMemoLineRet CreditMemoLineRet; }
    public class ICreditMemoRet : ITxnRet { public QBList<IORCreditMemoLineRet> ORCreditMemoLineRetList = new QBList<IORCreditMemoLineRet>(); }
    public class ICreditMemoRetList : QBList<ICreditMemoRet> { }
}
