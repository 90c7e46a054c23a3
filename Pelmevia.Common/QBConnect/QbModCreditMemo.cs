/*
 * Reads credit memos through the QBFC request and response interfaces and adds new ones.
 * WtQbCreditMemo gets one shared message-set request when it is built. Each query appends to that
 * request, sends it with WtQbSession.DoRequest, turns each returned memo into one row of a
 * WtQbResults table, and clears the request again. While doing this, it stores each memo's line
 * items in a hashtable keyed by TxnID, so GetLineItemsForCreditMemo only returns data after a
 * query has run. WtQbModCreditMemo and its item list are the input that AddCreditMemo turns into
 * an add request, which it sends on a request of its own.
 */
using System;
using System.Collections;
using QBFC5Lib;

namespace Pelmevia.QBConnect
{
	/// <summary>
	/// Typed list of credit memo lines built on CollectionBase. Item casts the stored object back,
	/// and an index outside 0..Count-1 throws from the underlying list.
	/// </summary>
	public class WtQbModCreditMemoItemList :System.Collections.CollectionBase
	{
		public void Add(WtQbModCreditMemoItem item)
		{
			List.Add(item);
		}
		public WtQbModCreditMemoItem Item(int Index)
		{
			return (WtQbModCreditMemoItem)List[Index];
		}

	}

	/// <summary>
	/// Input model for a new credit memo. AddCreditMemo reads CustomerListId, IsPending,
	/// IsToBePrinted, RefNumber and the ItemListId and Quantity of each item.
	/// </summary>
	public class WtQbModCreditMemo 
	{
		private WtQbModCreditMemoItemList m_Items = new WtQbModCreditMemoItemList();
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
		/// Defaults to true, so a memo added without setting IsPending is sent as pending.
		/// </summary>
		private bool m_bIsPending = true;
		private string m_sPoNumber;
		private DateTime m_dtDueDate;
		private string m_sFob;
		private DateTime m_dtShipDate;
		private bool m_bIsToBePrinted;
		public WtQbModCreditMemoItemList Items{get{ return m_Items;}}
		public string TxnId { get { return m_sTxnId;} set{m_sTxnId=value;}}
		public DateTime TimeCreated { get { return m_dtTimeCreated;} set{m_dtTimeCreated=value;}}
		public DateTime TimeModified { get { return m_dtTimeModified;} set{m_dtTimeModified=value;}}
		public string EditSequence { get { return m_sEditSequence;} set{m_sEditSequence=value;}}
		public int TxnNumber { get { return m_nTxnNumber;} set{m_nTxnNumber=value;}}
		public string CustomerListId { get { return m_sCustomerListId;} set{m_sCustomerListId=value;}}
		public string CustomerFullName { get { return m_sCustomerFullName;} set{m_sCustomerFullName=value;}}
		public DateTime TxnDate { get { return m_dTxnDate;} set{m_dTxnDate=value;}}	
		public string RefNumber { get { return m_sRefNumber;} set{m_sRefNumber=value;}}
		public string BillAddrAddr1 { get { return m_sBillAddrAddr1;} set{m_sBillAddrAddr1=value;}}
		public string BillAddrAddr2 { get { return m_sBillAddrAddr2;} set{m_sBillAddrAddr2=value;}}
		public string BillAddrAddr3 { get { return m_sBillAddrAddr3;} set{m_sBillAddrAddr3=value;}}
		public string BillAddrAddr4 { get { return m_sBillAddrAddr4;} set{m_sBillAddrAddr4=value;}}
		public string BillAddrCity { get { return m_sBillAddrCity;} set{m_sBillAddrCity=value;}}
		public string BillAddrState { get { return m_sBillAddrState;} set{m_sBillAddrState=value;}}
		public string BillAddrPostalCode { get { return m_sBillAddrPostalCode;} set{m_sBillAddrPostalCode=value;}}
		public string BillAddrCountry { get { return m_sBillAddrCountry;} set{m_sBillAddrCountry=value;}}
		public string ShipAddrAddr1 { get { return m_sShipAddrAddr1;} set{m_sShipAddrAddr1=value;}}
		public string ShipAddrAddr2 { get { return m_sShipAddrAddr2;} set{m_sShipAddrAddr2=value;}}
		public string ShipAddrAddr3 { get { return m_sShipAddrAddr3;} set{m_sShipAddrAddr3=value;}}
		public string ShipAddrAddr4 { get { return m_sShipAddrAddr4;} set{m_sShipAddrAddr4=value;}}
		public string ShipAddrCity { get { return m_sShipAddrCity;} set{m_sShipAddrCity=value;}}
		public string ShipAddrState { get { return m_sShipAddrState;} set{m_sShipAddrState=value;}}
		public string ShipAddrPostalCode { get { return m_sShipAddrPostalCode;} set{m_sShipAddrPostalCode=value;}}
		public string ShipAddrCountry { get { return m_sShipAddrCountry;} set{m_sShipAddrCountry=value;}}
		public bool IsPending { get { return m_bIsPending;} set{m_bIsPending=value;}}
		public string PoNumber { get { return m_sPoNumber;} set{m_sPoNumber=value;}}
		public DateTime DueDate { get { return m_dtDueDate;} set{m_dtDueDate=value;}}
		public string Fob { get { return m_sFob;} set{m_sFob=value;}}
		public DateTime ShipDate { get { return m_dtShipDate;} set{m_dtShipDate=value;}}
		public bool IsToBePrinted { get { return m_bIsToBePrinted;} set{m_bIsToBePrinted=value;}}

	}

	/// <summary>
	/// One line of an input credit memo. Quantity is a decimal here and is converted to double when
	/// the add request is built.
	/// </summary>
	public class WtQbModCreditMemoItem 
	{
		private string m_sTxnLineId;
		private string m_sItemListId;
		private string m_sItemFullName;
		private string m_sDesc;
		private decimal m_dQuantity;
		public string TxnLineId { get { return m_sTxnLineId;} set{m_sTxnLineId=value;}}
		public string ItemListId { get { return m_sItemListId;} set{m_sItemListId=value;}}
		public string ItemFullName { get { return m_sItemFullName;} set{m_sItemFullName=value;}}
		public string Desc { get { return m_sDesc;} set{m_sDesc=value;}}
		public decimal Quantity { get { return m_dQuantity;} set{m_dQuantity=value;}}

	}

	public class WtQbCreditMemo : WtQbBaseObject
	{
		/// <summary>
		/// Shared by every query on this instance. Each query appends to it and clears it after the
		/// round trip, otherwise the next DoRequest would send the old queries again.
		/// </summary>
		IMsgSetRequest m_msgSetRequest;
		/// <summary>
		/// Line-item tables from the most recent query, keyed by the memo's TxnID string.
		/// </summary>
		Hashtable m_htLineItems = new Hashtable();

		public WtQbCreditMemo()
		{
			// Fetched once, so all queries on this instance reuse the same request object.
			m_msgSetRequest = WtQbSession.GetMsgSetRequest();
		}

		private WtQbResults GetNewResultsObject()
		{
			// Casts 0, 1, 2, ... to the column enum and adds each name as a header. For a value
			// the enum does not define, ToString returns the number itself, so the loop stops at
			// the first gap. For example, with columns 0..4 defined, i = 5 gives "5" == "5" and
			// the loop ends. The enum values must therefore run from 0 without gaps, so that a
			// header's position matches the (short) column index passed to AddRowValue.
			short i = 0;
			WtQbResults oResults = new WtQbResults();
			for (WtEnumQbCreditMemoColumns col = (WtEnumQbCreditMemoColumns)i;
				((System.Enum)col).ToString().CompareTo(i.ToString()) != 0;
				++i, col = (WtEnumQbCreditMemoColumns)i)
			{
				oResults.AddColumnHeader(((System.Enum)col).ToString());
			}
			return oResults;
		}

		/// <summary>
		/// Builds the line-item headers the same way, from the line-item column enum, with the same
		/// rule of values running from 0 without gaps.
		/// </summary>
		private WtQbResults GetNewResultsObjectForLineItems()
		{
			short i = 0;
			WtQbResults oResults = new WtQbResults();
			for (WtEnumQbCreditMemoItemColumns col = (WtEnumQbCreditMemoItemColumns)i;
				((System.Enum)col).ToString().CompareTo(i.ToString()) != 0;
				++i, col = (WtEnumQbCreditMemoItemColumns)i)
			{
				oResults.AddColumnHeader(((System.Enum)col).ToString());
			}
			return oResults;
		}

		/// <summary>
		/// Queries a single memo by TxnID with its lines. bPendingOnly is false, so the memo is
		/// returned whether or not it is pending.
		/// </summary>
		public WtQbResults GetCreditMemo(string sTxnId)
		{
			ICreditMemoQuery creditmemoReq = m_msgSetRequest.AppendCreditMemoQueryRq();
			creditmemoReq.IncludeLineItems.SetValue(true);
			creditmemoReq.ORTxnQuery.TxnIDList.Add(sTxnId);
			m_htLineItems.Clear();
			
			return GetAllCreditMemos(creditmemoReq, false);
		}

		/// <summary>
		/// Returns only pending memos, and also clears the line-item cache before querying.
		/// </summary>
		public WtQbResults GetAllCreditMemos()
		{
			ICreditMemoQuery creditmemoReq = m_msgSetRequest.AppendCreditMemoQueryRq();
			creditmemoReq.IncludeLineItems.SetValue(true);

			// get only those credit memos which were modified after the last refresh
			if(this.DateModified.CompareTo(base.NullDate) != 0)
				creditmemoReq.ORTxnQuery.TxnFilter.ORDateRangeFilter.ModifiedDateRangeFilter.FromModifiedDate.SetValue(DateModified, false);

			m_htLineItems.Clear();
			
			return GetAllCreditMemos(creditmemoReq, true);
		}

		/// <summary>
		/// Sends every request appended to the shared request, but reads only the first response.
		/// The result has one row per memo that passes the filter. The shared request is cleared on
		/// both return paths.
		/// </summary>
		public WtQbResults GetAllCreditMemos(ICreditMemoQuery creditmemoReq, bool bPendingOnly)
		{
			WtQbResults oResults = GetNewResultsObject();

			IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(m_msgSetRequest);
			
			IResponse response = msgSetResponse.ResponseList.GetAt(0);
			// Detail is null when nothing came back or the request failed. The severity is then
			// checked case-insensitively, and only "error" throws, so an empty result just returns
			// the headers.
			ICreditMemoRetList creditmemoRetList = (ICreditMemoRetList)response.Detail;
			// A null detail returns the headers only, after the shared request is cleared.
			if(creditmemoRetList == null)
			{
				m_msgSetRequest.ClearRequests();
				if(response.StatusSeverity.ToLower().Equals("error"))
					throw new WtQbException(EnumWtQb.GENERIC_ERROR, response.StatusMessage, null);
				return oResults;
			}

			for(int i=0; ((creditmemoRetList != null) && (i < creditmemoRetList.Count)); i++)
			{
				ICreditMemoRet ret = creditmemoRetList.GetAt(i);
				// Progress is reported for every returned memo, including those that the pending
				// filter then skips.
				this.DoCallback(i, creditmemoRetList.Count);

				// With bPendingOnly true, a memo that is not pending gets no row and no cached
				// line items.
				if(bPendingOnly==false || ret.IsPending.GetValue()==true)
				{
					oResults.AddNewRow();
					string sTxnId = ret.TxnID.GetValue().ToString();

					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.TxnID, ret.TxnID);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.RefNum, ret.RefNumber);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.TimeCreated, ret.TimeCreated);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.TimeModified, ret.TimeModified);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.EditSequence, ret.EditSequence);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.TxnNumber, ret.TxnNumber);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.Customer_ListID, ret.CustomerRef.ListID);
					
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.IsPending, ret.IsPending);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.IsToBePrinted, ret.IsToBePrinted);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.PONumber, ret.PONumber);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.DueDate, ret.DueDate);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipDate, ret.ShipDate);
					AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.FOB, ret.FOB);
					// This count includes every line entry, including those skipped below, so it
					// can be larger than the number of cached line rows.
					if(ret.ORCreditMemoLineRetList != null)
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.LineItems_Count, ret.ORCreditMemoLineRetList.Count);
		
					// When the memo has no bill or ship address, those columns are left without
					// values in this row.
					if(ret.BillAddress != null)
					{
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_Addr1, ret.BillAddress.Addr1);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_Addr2, ret.BillAddress.Addr2);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_Addr3, ret.BillAddress.Addr3);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_Addr4, ret.BillAddress.Addr4);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_City, ret.BillAddress.City);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_State, ret.BillAddress.State);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_PostalCode, ret.BillAddress.PostalCode);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.BillAddr_Country, ret.BillAddress.Country);
					}
					if(ret.ShipAddress != null)
					{
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_Addr1, ret.ShipAddress.Addr1);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_Addr2, ret.ShipAddress.Addr2);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_Addr3, ret.ShipAddress.Addr3);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_Addr4, ret.ShipAddress.Addr4);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_City, ret.ShipAddress.City);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_State, ret.ShipAddress.State);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_PostalCode, ret.ShipAddress.PostalCode);
						AddRowValue(oResults, (short)WtEnumQbCreditMemoColumns.ShipAddr_Country, ret.ShipAddress.Country);
					}

					// A fresh line-item table is created for each memo. It is cached even when
					// empty, so looking up a returned memo gives a table rather than null.
					WtQbResults oLineItems = GetNewResultsObjectForLineItems();
					if(ret.ORCreditMemoLineRetList != null)
					{
						for(int k=0; k < ret.ORCreditMemoLineRetList.Count; k++)
						{
							ICreditMemoLineRet line = ret.ORCreditMemoLineRetList.GetAt(k).CreditMemoLineRet;
							// Entries whose CreditMemoLineRet is null, and lines without an item
							// reference, are skipped.
							if((line != null) && (line.ItemRef != null))
							{
								oLineItems.AddNewRow();
								AddRowValue(oLineItems, (short)WtEnumQbCreditMemoItemColumns.TxnLineID, line.TxnLineID);
								AddRowValue(oLineItems, (short)WtEnumQbCreditMemoItemColumns.Description, line.Desc);
								AddRowValue(oLineItems, (short)WtEnumQbCreditMemoItemColumns.Item_FullName, line.ItemRef.FullName);
								AddRowValue(oLineItems, (short)WtEnumQbCreditMemoItemColumns.Item_ListID, line.ItemRef.ListID);
								AddRowValue(oLineItems, (short)WtEnumQbCreditMemoItemColumns.Quantity, line.Quantity);
							}
						}
					}
					
					// Hashtable.Add throws ArgumentException for a key that is already present.
					// The public getters clear the cache first, but calling this overload twice
					// directly fails on any TxnID left over from the earlier call.
					m_htLineItems.Add(sTxnId, oLineItems);
				}
			}

			// Leaves the shared request empty for the next query.
			m_msgSetRequest.ClearRequests();

			return oResults;
		}

		/// <summary>
		/// Returns null for a TxnID that the last query did not return or that the pending filter
		/// skipped.
		/// </summary>
		public WtQbResults GetLineItemsForCreditMemo(string sTxnId)
		{
			return (WtQbResults)m_htLineItems[sTxnId];
		}

		public void AddCreditMemo(WtQbModCreditMemo qbCreditMemo)
		{
			// Uses its own request, so any query appended to the shared request is not sent along
			// with the add.
			IMsgSetRequest msgSetRequest = WtQbSession.GetMsgSetRequest();
			ICreditMemoAdd creditmemoReq = msgSetRequest.AppendCreditMemoAddRq();

			creditmemoReq.CustomerRef.ListID.SetValue(qbCreditMemo.CustomerListId);
			creditmemoReq.IsPending.SetValue(qbCreditMemo.IsPending);
			creditmemoReq.IsToBePrinted.SetValue(qbCreditMemo.IsToBePrinted);
			// RefNumber is only set when it is non-empty. Otherwise the add request leaves it
			// unset.
			if(qbCreditMemo.RefNumber != null && qbCreditMemo.RefNumber.Length > 0)
				creditmemoReq.RefNumber.SetValue(qbCreditMemo.RefNumber);

			ICreditMemoLineAdd creditmemoLineReq;
			foreach(WtQbModCreditMemoItem creditmemoItem in qbCreditMemo.Items)
			{
				creditmemoLineReq = creditmemoReq.ORCreditMemoLineAddList.Append().CreditMemoLineAdd;
				creditmemoLineReq.ItemRef.ListID.SetValue(creditmemoItem.ItemListId);
				// Each item becomes one add line carrying only its item ListID and quantity. Desc
				// and ItemFullName are not sent.
				creditmemoLineReq.Quantity.SetValue((double)creditmemoItem.Quantity);
			}

			IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(msgSetRequest);

			// Only the first response is checked. A severity of "error", compared
			// case-insensitively, throws with code 1999 and the response's message.
			if(msgSetResponse.ResponseList.GetAt(0).StatusSeverity.ToLower().Equals("error"))
				throw new WtQbException(1999, msgSetResponse.ResponseList.GetAt(0).StatusMessage, null);
		}

	}


}
