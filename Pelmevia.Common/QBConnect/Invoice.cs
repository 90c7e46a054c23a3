/*
 * Wraps QuickBooks invoice reads and writes in the QBFC request/response model. WtQbInvoice builds
 * requests from WtQbSession and sends them with WtQbSession.DoRequest. It turns each returned
 * invoice into a row of a WtQbResults table and keeps one line-item table per invoice in a
 * hashtable keyed by transaction ID, so GetLineItemsForInvoice can return it after a query. The
 * query methods share one request object, which is cleared after each send. AddInvoice and
 * UpdateInvoice each take a fresh request, fill it from a WtQbModInvoice and its
 * WtQbModInvoiceItem lines, and turn error statuses into a WtQbException with a numeric code.
 */
using System;
using QBFC5Lib;
using Pelmevia.Utility;
using System.Data;
using System.Collections;

//The above 'using' clauses allow us to refer to
//all QuickBooks objects without typing the 
//full object references.

namespace Pelmevia.QBConnect
{
	///<summary>Delegate BaseObject uses for its callback (progress bar updater).</summary>
	public  delegate void StatusCallback(decimal dValue);

	/// <summary>
	/// Member order fixes the underlying values 0, 1, 2 and so on, so TxnID is 0 and
	/// LineItems_Count is 32; inserting or reordering members shifts every later value.
	/// </summary>
	public enum WtEnumQbCreditMemoColumns
	{
		TxnID,
		TimeCreated,
		TimeModified,
		EditSequence,
		TxnNumber,
		Customer_ListID,
		CUSTOMER_FULL_NAME,
		TXN_DATE,
		RefNum,
		BillAddr_Addr1,
		BillAddr_Addr2,
		BillAddr_Addr3,
		BillAddr_Addr4,
		BillAddr_City,
		BillAddr_State,
		BillAddr_PostalCode,
		BillAddr_Country,
		ShipAddr_Addr1,
		ShipAddr_Addr2,
		ShipAddr_Addr3,
		ShipAddr_Addr4,
		ShipAddr_City,
		ShipAddr_State,
		ShipAddr_PostalCode,
		ShipAddr_Country,
		IsPending,
		PONumber,
		DueDate,
		FOB,
		ShipDate,
		IS_PAID,
		IsToBePrinted,
		LineItems_Count,
	}

	/// <summary>
	/// Values run in declaration order from TxnLineID = 0 to Quantity = 4.
	/// </summary>
	public enum WtEnumQbCreditMemoItemColumns
	{
		TxnLineID,
		Item_ListID,
		Item_FullName,
		Description,
		Quantity
	}

	/// <summary>
	/// Typed wrapper over CollectionBase that holds an invoice's lines; foreach works through the
	/// base class enumerator, which is how AddInvoice and UpdateInvoice walk it.
	/// </summary>
	public class WtQbModInvoiceItemList : System.Collections.CollectionBase
	{
		public void Add(WtQbModInvoiceItem item)
		{
			// No null check is made: a null entry is accepted here and only fails later, when
			// AddInvoice or UpdateInvoice reads its fields.
			List.Add(item);
		}

		public WtQbModInvoiceItem Item(int Index)
		{
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying
			// list.
			return (WtQbModInvoiceItem)List[Index];
		}
	}

	/// <summary>
	/// Caller-built invoice passed to AddInvoice or UpdateInvoice. UpdateInvoice sends only TxnId,
	/// EditSequence, IsPending, IsToBePrinted, Memo and Items. AddInvoice sends the customer, both
	/// flags, Memo, PoNumber, RefNumber, both addresses and Items. The dates, TxnNumber,
	/// CustomerFullName, Fob and IsPaid are carried but sent by neither method.
	/// </summary>
	public class WtQbModInvoice
	{
		private string m_sTxnId;
		private DateTime m_dtTimeCreated;
		private DateTime m_dtTimeModified;
		private string m_sEditSequence;
		private int m_nTxnNumber;
		private string m_sCustomerListId;
		private string m_sCustomerFullName;
		private DateTime m_dTxnDate;
		private string m_sRefNumber;
		private string m_sBillAddrAddr1;
		private string m_sBillAddrAddr2;
		private string m_sBillAddrAddr3;
		private string m_sBillAddrAddr4;
		private string m_sBillAddrCity;
		private string m_sBillAddrState;
		private string m_sBillAddrPostalCode;
		private string m_sBillAddrCountry;
		private string m_sShipAddrAddr1;
		private string m_sShipAddrAddr2;
		private string m_sShipAddrAddr3;
		private string m_sShipAddrAddr4;
		private string m_sShipAddrCity;
		private string m_sShipAddrState;
		private string m_sShipAddrPostalCode;
		private string m_sShipAddrCountry;
		/// <summary>
		/// Defaults to true, so an invoice built without setting IsPending is added or updated as
		/// pending.
		/// </summary>
		private bool m_bIsPending = true;
		private string m_sPoNumber;
		private DateTime m_dtDueDate;
		private string m_sFob;
		private DateTime m_dtShipDate;
		private bool m_bIsPaid;
		private bool m_bIsToBePrinted;
		private string m_sMemo;
		/// <summary>
		/// Created with the invoice and exposed read-only, so callers fill it through Items.Add
		/// instead of replacing it.
		/// </summary>
		private WtQbModInvoiceItemList m_Items = new WtQbModInvoiceItemList();

		public WtQbModInvoiceItemList Items
		{
			get
			{
				return m_Items;
			}
		}

		/// <summary>
		/// UpdateInvoice uses this to pick the invoice; AddInvoice ignores the incoming value and
		/// overwrites it with the ID QuickBooks returns.
		/// </summary>
		public string TxnId
		{
			get
			{
				return m_sTxnId;
			}
			set
			{
				m_sTxnId = value;
			}
		}

		public DateTime TimeCreated
		{
			get
			{
				return m_dtTimeCreated;
			}
			set
			{
				m_dtTimeCreated = value;
			}
		}

		public DateTime TimeModified
		{
			get
			{
				return m_dtTimeModified;
			}
			set
			{
				m_dtTimeModified = value;
			}
		}

		/// <summary>
		/// UpdateInvoice sends this alongside TxnId; a value older than the invoice's latest change
		/// leads to the 3180 case there.
		/// </summary>
		public string EditSequence
		{
			get
			{
				return m_sEditSequence;
			}
			set
			{
				m_sEditSequence = value;
			}
		}

		public int TxnNumber
		{
			get
			{
				return m_nTxnNumber;
			}
			set
			{
				m_nTxnNumber = value;
			}
		}

		public string CustomerListId
		{
			get
			{
				return m_sCustomerListId;
			}
			set
			{
				m_sCustomerListId = value;
			}
		}

		public string CustomerFullName
		{
			get
			{
				return m_sCustomerFullName;
			}
			set
			{
				m_sCustomerFullName = value;
			}
		}

		public DateTime TxnDate
		{
			get
			{
				return m_dTxnDate;
			}
			set
			{
				m_dTxnDate = value;
			}
		}

		/// <summary>
		/// AddInvoice sends it only when it is non-null and non-empty.
		/// </summary>
		public string RefNumber
		{
			get
			{
				return m_sRefNumber;
			}
			set
			{
				m_sRefNumber = value;
			}
		}

		/// <summary>
		/// In AddInvoice this field switches the whole billing address: when it is null or empty,
		/// none of the eight billing fields are sent, even if City or others are set.
		/// </summary>
		public string BillAddrAddr1
		{
			get
			{
				return m_sBillAddrAddr1;
			}
			set
			{
				m_sBillAddrAddr1 = value;
			}
		}

		public string BillAddrAddr2
		{
			get
			{
				return m_sBillAddrAddr2;
			}
			set
			{
				m_sBillAddrAddr2 = value;
			}
		}

		public string BillAddrAddr3
		{
			get
			{
				return m_sBillAddrAddr3;
			}
			set
			{
				m_sBillAddrAddr3 = value;
			}
		}

		public string BillAddrAddr4
		{
			get
			{
				return m_sBillAddrAddr4;
			}
			set
			{
				m_sBillAddrAddr4 = value;
			}
		}

		public string BillAddrCity
		{
			get
			{
				return m_sBillAddrCity;
			}
			set
			{
				m_sBillAddrCity = value;
			}
		}

		public string BillAddrState
		{
			get
			{
				return m_sBillAddrState;
			}
			set
			{
				m_sBillAddrState = value;
			}
		}

		public string BillAddrPostalCode
		{
			get
			{
				return m_sBillAddrPostalCode;
			}
			set
			{
				m_sBillAddrPostalCode = value;
			}
		}

		public string BillAddrCountry
		{
			get
			{
				return m_sBillAddrCountry;
			}
			set
			{
				m_sBillAddrCountry = value;
			}
		}

		/// <summary>
		/// Switches the shipping address in AddInvoice the same way BillAddrAddr1 does for billing.
		/// </summary>
		public string ShipAddrAddr1
		{
			get
			{
				return m_sShipAddrAddr1;
			}
			set
			{
				m_sShipAddrAddr1 = value;
			}
		}

		public string ShipAddrAddr2
		{
			get
			{
				return m_sShipAddrAddr2;
			}
			set
			{
				m_sShipAddrAddr2 = value;
			}
		}

		public string ShipAddrAddr3
		{
			get
			{
				return m_sShipAddrAddr3;
			}
			set
			{
				m_sShipAddrAddr3 = value;
			}
		}

		public string ShipAddrAddr4
		{
			get
			{
				return m_sShipAddrAddr4;
			}
			set
			{
				m_sShipAddrAddr4 = value;
			}
		}

		public string ShipAddrCity
		{
			get
			{
				return m_sShipAddrCity;
			}
			set
			{
				m_sShipAddrCity = value;
			}
		}

		public string ShipAddrState
		{
			get
			{
				return m_sShipAddrState;
			}
			set
			{
				m_sShipAddrState = value;
			}
		}

		public string ShipAddrPostalCode
		{
			get
			{
				return m_sShipAddrPostalCode;
			}
			set
			{
				m_sShipAddrPostalCode = value;
			}
		}

		public string ShipAddrCountry
		{
			get
			{
				return m_sShipAddrCountry;
			}
			set
			{
				m_sShipAddrCountry = value;
			}
		}

		public bool IsPending
		{
			get
			{
				return m_bIsPending;
			}
			set
			{
				m_bIsPending = value;
			}
		}

		public string PoNumber
		{
			get
			{
				return m_sPoNumber;
			}
			set
			{
				m_sPoNumber = value;
			}
		}

		public DateTime DueDate
		{
			get
			{
				return m_dtDueDate;
			}
			set
			{
				m_dtDueDate = value;
			}
		}

		public string Fob
		{
			get
			{
				return m_sFob;
			}
			set
			{
				m_sFob = value;
			}
		}

		public DateTime ShipDate
		{
			get
			{
				return m_dtShipDate;
			}
			set
			{
				m_dtShipDate = value;
			}
		}

		public bool IsPaid
		{
			get
			{
				return m_bIsPaid;
			}
			set
			{
				m_bIsPaid = value;
			}
		}

		public bool IsToBePrinted
		{
			get
			{
				return m_bIsToBePrinted;
			}
			set
			{
				m_bIsToBePrinted = value;
			}
		}

		public string Memo
		{
			get
			{
				return m_sMemo;
			}
			set
			{
				m_sMemo = value;
			}
		}

		public WtQbModInvoice()
		{
		}
	}

	/// <summary>
	/// One invoice line for a write. AddInvoice sends ItemListId, Quantity and Rate; UpdateInvoice
	/// sends ItemListId, Quantity and TxnLineId; neither sends Desc or ItemFullName.
	/// </summary>
	public class WtQbModInvoiceItem
	{
		private string m_sTxnLineId;
		private string m_sItemListId;
		private string m_sItemFullName;
		private string m_sDesc;
		private decimal m_dQuantity;
		private decimal m_dRate;

		public string TxnLineId
		{
			get
			{
				return m_sTxnLineId;
			}

			set
			{
				m_sTxnLineId = value;
			}
		}

		public string ItemListId
		{
			get
			{
				return m_sItemListId;
			}

			set
			{
				m_sItemListId = value;
			}
		}

		public string ItemFullName
		{
			get
			{
				return m_sItemFullName;
			}

			set
			{
				m_sItemFullName = value;
			}
		}

		public string Desc
		{
			get
			{
				return m_sDesc;
			}

			set
			{
				m_sDesc = value;
			}
		}

		/// <summary>
		/// Held as decimal but converted to double when sent, so digits beyond double precision are
		/// rounded.
		/// </summary>
		public decimal Quantity
		{
			get
			{
				return m_dQuantity;
			}

			set
			{
				m_dQuantity = value;
			}
		}

		public decimal Rate
		{
			get
			{
				return m_dRate;
			}

			set
			{
				m_dRate = value;
			}
		}
	}

	/// <summary>
	/// Query and write access to invoices. The two query wrappers append a query to m_msgSetRequest
	/// and hand off to GetAllInvoices(IInvoiceQuery, bool), which sends and clears it; the write
	/// methods build their own requests.
	/// </summary>
	public class WtQbInvoice : WtQbBaseObject
	{
		/// <summary>
		/// Query requests accumulate here until GetAllInvoices(IInvoiceQuery, bool) sends and
		/// clears them.
		/// </summary>
		private IMsgSetRequest m_msgSetRequest;
		/// <summary>
		/// Maps an invoice TxnID string to the WtQbResults of its lines from the most recent query;
		/// an invoice with no item lines still gets an empty table.
		/// </summary>
		private Hashtable m_htLineItems = new Hashtable();

		public WtQbInvoice()
		{
			// Fetched once per instance and reused by every query.
			m_msgSetRequest = WtQbSession.GetMsgSetRequest();
		}

		private WtQbResults GetNewResultsObject()
		{
			short num = 0;

			WtQbResults retVal = new WtQbResults();

			// Walks the enum by casting 0, 1, 2 and so on until a value has no named member;
			// Enum.ToString then yields only the digits, which equal num.ToString and end the
			// loop. With three members, the first three casts give names, then 3 prints as "3" and
			// the loop stops. This relies on members being numbered contiguously from zero.
			for (WtEnumQbInvoiceColumns column = (WtEnumQbInvoiceColumns) num; column.ToString().CompareTo(num.ToString()) != 0; num++, column = (WtEnumQbInvoiceColumns) num)
			{
				retVal.AddColumnHeader(column.ToString());
			}

			return retVal;
		}

		private WtQbResults GetNewResultsObjectForLineItems()
		{
			short num = 0;
			WtQbResults retVal = new WtQbResults();

			// Same enum walk as GetNewResultsObject, here for the line-item columns.
			for (WtEnumQbInvoiceItemColumns column = (WtEnumQbInvoiceItemColumns) num; column.ToString().CompareTo(num.ToString()) != 0; num++, column = (WtEnumQbInvoiceItemColumns) num)
			{
				retVal.AddColumnHeader(column.ToString());
			}

			return retVal;
		}

		/// <summary>
		/// Queries one invoice by TxnID, line items included, and passes false so it is returned
		/// whether pending or not; its lines are then available from GetLineItemsForInvoice with
		/// the same ID.
		/// </summary>
		public WtQbResults GetInvoice(string sTxnId)
		{
			IInvoiceQuery request = m_msgSetRequest.AppendInvoiceQueryRq();
			
			request.IncludeLineItems.SetValue(true);
			request.ORInvoiceQuery.TxnIDList.Add(sTxnId);

			// Dropping the previous query's line tables keeps old invoices out of
			// GetLineItemsForInvoice and avoids duplicate keys at m_htLineItems.Add.
			m_htLineItems.Clear();
			return GetAllInvoices(request, false);
		}

		/// <summary>
		/// Queries all invoices with their lines and keeps only pending ones, since bPendingOnly is
		/// passed as true.
		/// </summary>
		public WtQbResults GetAllInvoices()
		{
			IInvoiceQuery request = m_msgSetRequest.AppendInvoiceQueryRq();
			
			request.IncludeLineItems.SetValue(true);
			// NullDate means no filter; any other DateModified limits the query to invoices
			// modified from that date on.
			if (DateModified.CompareTo(NullDate) != 0)
			{
				request.ORInvoiceQuery.InvoiceFilter.ORDateRangeFilter.ModifiedDateRangeFilter.FromModifiedDate.SetValue(DateModified, false);
			}

			// Same reset as in GetInvoice.
			m_htLineItems.Clear();
			return GetAllInvoices(request, true);
		}

		/// <summary>
		/// Sends whatever is queued in m_msgSetRequest, so the query must already be appended
		/// there, as both wrappers do. Only the first response in the set is examined.
		/// </summary>
		public WtQbResults GetAllInvoices(IInvoiceQuery invoiceReq, bool bPendingOnly)
		{
			WtQbResults results = GetNewResultsObject();
			IMsgSetResponse responseMsgSet = WtQbSession.DoRequest(m_msgSetRequest);
			IResponse response = responseMsgSet.ResponseList.GetAt(0);
			IInvoiceRetList list = (IInvoiceRetList) response.Detail;

			// A query that matches nothing gives a null Detail. In that case the request is
			// cleared before returning.
			if (list == null)
			{
				// There were no invoices returned. Return empty list.
				m_msgSetRequest.ClearRequests();
				// A null Detail with error severity throws GENERIC_ERROR; any other severity
				// returns the header-only table. The severity is lowercased first, so its case
				// does not matter.
				if (response.StatusSeverity.ToLower().Equals("error"))
					throw new WtQbException(EnumWtQb.GENERIC_ERROR, response.StatusMessage, null);
				return results;
			}
			
			for (int i = 0; i < list.Count; i++)
			{
				IInvoiceRet invoice = list.GetAt(i);
				// Progress is reported for every returned invoice, including ones the pending
				// filter skips, and the last call passes i = list.Count - 1.
				DoCallback(i, list.Count);

				if (!bPendingOnly || invoice.IsPending.GetValue())
				{
					results.AddNewRow();
					
					// Kept as the m_htLineItems key so GetLineItemsForInvoice can find this
					// invoice's lines.
					string id = invoice.TxnID.GetValue().ToString();
					
					// The column argument is the enum member's value, taken from the same enum
					// that GetNewResultsObject walked to name the headers.
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.TXN_ID, invoice.TxnID);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.REF_NUMBER, invoice.RefNumber);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.TIME_CREATED, invoice.TimeCreated);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.TIME_MODIFIED, invoice.TimeModified);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.EDIT_SEQUENCE, invoice.EditSequence);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.TXN_NUMBER, invoice.TxnNumber);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.CUSTOMER_LIST_ID, invoice.CustomerRef.ListID);
					
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.IS_PENDING, invoice.IsPending);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.IS_PAID, invoice.IsPaid);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.IS_TO_BE_PRINTED, invoice.IsToBePrinted);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.PO_NUMBER, invoice.PONumber);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.DUE_DATE, invoice.DueDate);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_DATE, invoice.ShipDate);
					AddRowValue(results, (short) WtEnumQbInvoiceColumns.FOB, invoice.FOB);
					// With no line list, no count value is written for this row instead of a zero.
					if (invoice.ORInvoiceLineRetList != null)
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.LINE_ITEM_COUNT, invoice.ORInvoiceLineRetList.Count);

					// Address values are written only when the address block exists; otherwise
					// those eight columns get no value for this row.
					if (invoice.BillAddress != null)
					{
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_ADDR1, invoice.BillAddress.Addr1);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_ADDR2, invoice.BillAddress.Addr2);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_ADDR3, invoice.BillAddress.Addr3);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_ADDR4, invoice.BillAddress.Addr4);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_CITY, invoice.BillAddress.City);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_STATE, invoice.BillAddress.State);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_POSTAL_CODE, invoice.BillAddress.PostalCode);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.BILL_ADDR_COUNTRY, invoice.BillAddress.Country);  
					}

					// Same guard for the shipping address.
					if (invoice.ShipAddress != null)
					{
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_ADDR1, invoice.ShipAddress.Addr1);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_ADDR2, invoice.ShipAddress.Addr2);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_ADDR3, invoice.ShipAddress.Addr3);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_ADDR4, invoice.ShipAddress.Addr4);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_CITY, invoice.ShipAddress.City);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_STATE, invoice.ShipAddress.State);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_POSTAL_CODE, invoice.ShipAddress.PostalCode);  
						AddRowValue(results, (short) WtEnumQbInvoiceColumns.SHIP_ADDR_COUNTRY, invoice.ShipAddress.Country);  
					}

					// A line table is built for every invoice that is kept, even one with no
					// lines, so GetLineItemsForInvoice returns an empty table for it rather than
					// null.
					WtQbResults lineItemResults = GetNewResultsObjectForLineItems();
					if (invoice.ORInvoiceLineRetList != null)
					{
						for (int iCounter = 0; iCounter < invoice.ORInvoiceLineRetList.Count; iCounter++)
						{
							// GetAt returns the OR wrapper; its InvoiceLineRet is null when the
							// entry holds the other kind of line.
							IInvoiceLineRet invoiceLine = invoice.ORInvoiceLineRetList.GetAt(iCounter).InvoiceLineRet;

							// Only item lines become rows; entries without an InvoiceLineRet or an
							// ItemRef are skipped.
							if (invoiceLine != null && invoiceLine.ItemRef != null)
							{
								lineItemResults.AddNewRow();

								AddRowValue(lineItemResults, (short) WtEnumQbInvoiceItemColumns.TXN_LINE_ID, invoiceLine.TxnLineID);
								AddRowValue(lineItemResults, (short) WtEnumQbInvoiceItemColumns.DESC, invoiceLine.Desc) ;
							
								AddRowValue(lineItemResults, (short) WtEnumQbInvoiceItemColumns.ITEM_FULL_NAME, invoiceLine.ItemRef.FullName);
								AddRowValue(lineItemResults, (short) WtEnumQbInvoiceItemColumns.ITEM_LIST_ID, invoiceLine.ItemRef.ListID);
							
								AddRowValue(lineItemResults, (short) WtEnumQbInvoiceItemColumns.QUANTITY, invoiceLine.Quantity);

								// Any exception while reading the rate drops only that value; the
								// row keeps the fields already written.
								try
								{
									AddRowValue(lineItemResults, (short) WtEnumQbInvoiceItemColumns.RATE, invoiceLine.ORRate.Rate);
								}
								catch (Exception)
								{
									// This line item returns without a rate
								}
							}
						}
					}
					// Hashtable.Add throws ArgumentException if this TxnID is already a key.
					m_htLineItems.Add(id, lineItemResults);
				}
			}
			
			// Clear the request
			m_msgSetRequest.ClearRequests();
			
			return results;
		}

		public WtQbResults GetLineItemsForInvoice(string sTxnId)
		{
			// The Hashtable indexer returns null for an unknown ID, so an invoice absent from the
			// last query, or one excluded by the pending filter, gives null.
			return (WtQbResults) m_htLineItems[sTxnId];
		}

		/// <summary>
		/// Modifies an existing invoice identified by TxnId and EditSequence, setting its flags,
		/// memo and the lines listed in Items. It uses its own request, so a queued query is not
		/// disturbed.
		/// </summary>
		public void UpdateInvoice(WtQbModInvoice qbInvoice)
		{
			IMsgSetRequest msgSetRequest = WtQbSession.GetMsgSetRequest();
			IInvoiceMod mod = msgSetRequest.AppendInvoiceModRq();

			mod.TxnID.SetValue(qbInvoice.TxnId);
			mod.EditSequence.SetValue(qbInvoice.EditSequence);
			mod.IsPending.SetValue(qbInvoice.IsPending);
			mod.IsToBePrinted.SetValue(qbInvoice.IsToBePrinted);
			mod.Memo.SetValue(qbInvoice.Memo);

			// Each item becomes a line modification carrying its TxnLineId, item ListID and
			// quantity; rate and description are not set here.
			foreach (WtQbModInvoiceItem item in qbInvoice.Items)
			{
				IORInvoiceLineMod orInvoiceLineMod = mod.ORInvoiceLineModList.Append();
				
				orInvoiceLineMod.InvoiceLineMod.ItemRef.ListID.SetValue(item.ItemListId);
				orInvoiceLineMod.InvoiceLineMod.Quantity.SetValue((double)item.Quantity);
				orInvoiceLineMod.InvoiceLineMod.TxnLineID.SetValue(item.TxnLineId);
			}

			IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(msgSetRequest);

			// Only the first response's severity is checked; on success the method returns with
			// nothing read back.
			if (msgSetResponse.ResponseList.GetAt(0).StatusSeverity.ToLower().Equals("error"))
			{
				// Status 3180 maps to code 1007, 3200 to 1005, and any other code to 1999, each
				// carrying the QuickBooks status message.
				switch (msgSetResponse.ResponseList.GetAt(0).StatusCode)
				{
					case 3180: 
						// 3180 - The object has been modified since the last read operation, probably by another user.  
						// Please retrieve the object again and modify it.	
						throw new WtQbException(1007, msgSetResponse.ResponseList.GetAt(0).StatusMessage, null);
					case 3200:
						// Changing '<field name>' is disallowed after the transaction has been applied to another
						throw new WtQbException(1005, msgSetResponse.ResponseList.GetAt(0).StatusMessage, null);
					default:
						// Something is wrong
						throw new WtQbException(1999, msgSetResponse.ResponseList.GetAt(0).StatusMessage, null);
				}
			}
		}

		/// <summary>
		/// Creates a new invoice from qbInvoice and, on success, stores the ID QuickBooks assigned
		/// in qbInvoice.TxnId.
		/// </summary>
		public void AddInvoice(WtQbModInvoice qbInvoice)
		{
			IMsgSetRequest msgSetRequest = WtQbSession.GetMsgSetRequest();
			IInvoiceAdd add = msgSetRequest.AppendInvoiceAddRq();

			add.CustomerRef.ListID.SetValue(qbInvoice.CustomerListId);
			add.IsPending.SetValue(qbInvoice.IsPending);
			add.IsToBePrinted.SetValue(qbInvoice.IsToBePrinted);
			add.Memo.SetValue(qbInvoice.Memo);
			add.PONumber.SetValue(qbInvoice.PoNumber);

			// An empty or null RefNumber is left unset instead of being sent empty.
			if (qbInvoice.RefNumber != null && qbInvoice.RefNumber.Length > 0)
                add.RefNumber.SetValue(qbInvoice.RefNumber);

			if (qbInvoice.BillAddrAddr1 != null && qbInvoice.BillAddrAddr1.Length > 0)
			{
				add.BillAddress.Addr1.SetValue(qbInvoice.BillAddrAddr1);
				add.BillAddress.Addr2.SetValue(qbInvoice.BillAddrAddr2);
				add.BillAddress.Addr3.SetValue(qbInvoice.BillAddrAddr3);
				add.BillAddress.Addr4.SetValue(qbInvoice.BillAddrAddr4);
				add.BillAddress.City.SetValue(qbInvoice.BillAddrCity);
				add.BillAddress.State.SetValue(qbInvoice.BillAddrState);
				add.BillAddress.PostalCode.SetValue(qbInvoice.BillAddrPostalCode);
				add.BillAddress.Country.SetValue(qbInvoice.BillAddrCountry);
			}

			if (qbInvoice.ShipAddrAddr1 != null && qbInvoice.ShipAddrAddr1.Length > 0)
			{
				add.ShipAddress.Addr1.SetValue(qbInvoice.ShipAddrAddr1);
				add.ShipAddress.Addr2.SetValue(qbInvoice.ShipAddrAddr2);
				add.ShipAddress.Addr3.SetValue(qbInvoice.ShipAddrAddr3);
				add.ShipAddress.Addr4.SetValue(qbInvoice.ShipAddrAddr4);
				add.ShipAddress.City.SetValue(qbInvoice.ShipAddrCity);
				add.ShipAddress.State.SetValue(qbInvoice.ShipAddrState);
				add.ShipAddress.PostalCode.SetValue(qbInvoice.ShipAddrPostalCode);
				add.ShipAddress.Country.SetValue(qbInvoice.ShipAddrCountry);
			}
			
			// Each item becomes a new line with item ListID, quantity and rate, converted from
			// decimal to double for the SDK.
			foreach (WtQbModInvoiceItem item in qbInvoice.Items)
			{
				IInvoiceLineAdd invoiceLineAdd = add.ORInvoiceLineAddList.Append().InvoiceLineAdd;
				
				invoiceLineAdd.ItemRef.ListID.SetValue(item.ItemListId);
				invoiceLineAdd.Quantity.SetValue((double)item.Quantity);
				invoiceLineAdd.ORRatePriceLevel.Rate.SetValue((double)item.Rate); 
			}

			IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(msgSetRequest);
			IResponse response = msgSetResponse.ResponseList.GetAt(0);
			// Detail is read here but only used after the error check below has passed.
			IInvoiceRet invoice = (IInvoiceRet) response.Detail;

			if (msgSetResponse.ResponseList.GetAt(0).StatusSeverity.ToLower().Equals("error"))
			{
				int iStatusCode = msgSetResponse.ResponseList.GetAt(0).StatusCode;
				// Here 3180 maps to 1006, unlike the 1007 used in UpdateInvoice; every other code
				// maps to 1999.
				switch (iStatusCode)
				{
					case 3180: 
						// 3180 - The object has been modified since the last read operation, probably by another user.  
						// Please retrieve the object again and modify it.	
						throw new WtQbException(1006, msgSetResponse.ResponseList.GetAt(0).StatusMessage, null);
					default:
						// Something is wrong
						throw new WtQbException(1999, msgSetResponse.ResponseList.GetAt(0).StatusMessage, null);
				}
			}
			// Reached only when the first response is not an error.
			qbInvoice.TxnId = invoice.TxnID.GetValue();
		}
	}
}
