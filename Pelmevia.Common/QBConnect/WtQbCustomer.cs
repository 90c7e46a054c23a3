/*
 * Reads customer records through a QBFC request set and copies them into a WtQbResults table, one
 * row per customer. The constructor takes a request set from WtQbSession and keeps it for the life
 * of the object. GetAllCustomers appends one customer query to that set, sends it with
 * WtQbSession.DoRequest and reads only the first response. It clears the set before returning so
 * the next call starts empty. Column headers come from the names of WtEnumQbCustomerColumns, and
 * each field is stored at the column whose index is the matching enum value.
 */
using System;
using Pelmevia.Utility;
using QBFC5Lib;

namespace Pelmevia.QBConnect
{
	/// <summary>
	/// Map a Customer item from QBConnect.
	/// </summary>
	public class WtQbCustomer : WtQbBaseObject
	{
		/// <summary>
		/// Request set reused by every call on this instance. A query appended here stays until
		/// ClearRequests, so a leftover query would be sent again with the next one, and GetAt(0)
		/// would then return the older response.
		/// </summary>
		private QBFC5Lib.IMsgSetRequest m_msgSetRequest;
		/// <summary>
		/// Adds a header for each consecutive enum value from 0 upward and stops at the first
		/// number the enum does not define, because Enum.ToString on an undefined value returns the
		/// digits themselves. For an enum defining 0, 1 and 2, i = 3 gives "3", which equals "3",
		/// so three headers are added. A gap in the values ends the list early.
		/// </summary>
		private WtQbResults GetNewResultsObject()
		{
			short i = 0;
			WtQbResults results=new WtQbResults();
			WtEnumQbCustomerColumns resultsColumn=(Pelmevia.QBConnect.WtEnumQbCustomerColumns)i;
			while (resultsColumn.ToString().CompareTo(i.ToString()) != 0) 
			{
				results.AddColumnHeader(resultsColumn.ToString());
				resultsColumn=(Pelmevia.QBConnect.WtEnumQbCustomerColumns)(++i);
			}
			return results;
		}
		public WtQbCustomer()
		{
			m_msgSetRequest=WtQbSession.GetMsgSetRequest();
		}

		public WtQbResults GetAllCustomers()
		{
			WtQbResults results=GetNewResultsObject();
			QBFC5Lib.ICustomerQuery customersRq=m_msgSetRequest.AppendCustomerQueryRq();
			// The modified-date filter is set only when DateModified differs from NullDate;
			// otherwise every customer is returned.
			if (this.DateModified.CompareTo(this.NullDate)!=0)
			{
				customersRq.ORCustomerListQuery.CustomerListFilter.FromModifiedDate.SetValue(this.DateModified,false);
			}
			// asAll asks for both active and inactive customers.
			customersRq.ORCustomerListQuery.CustomerListFilter.ActiveStatus.SetValue(ENActiveStatus.asAll);
			QBFC5Lib.IMsgSetResponse responseMsgSet=WtQbSession.DoRequest(m_msgSetRequest);
			// Only one query was appended, so its response is the first in the list.
			QBFC5Lib.IResponse response=responseMsgSet.ResponseList.GetAt(0);
			QBFC5Lib.ICustomerRetList customersList=(QBFC5Lib.ICustomerRetList) response.Detail;
			// A null Detail means no customer list came back. An error severity becomes a
			// WtQbException carrying the response's status message; any other status returns the
			// header-only table.
			if (customersList==null)
			{
				m_msgSetRequest.ClearRequests();
				if (response.StatusSeverity.ToLower().Equals("error"))
				{
					throw new WtQbException(EnumWtQb.GENERIC_ERROR, response.StatusMessage, null);
				}
				return results;
			}
			for (int item=0;item<customersList.Count;item++)
			{
				this.DoCallback(item,customersList.Count);
				QBFC5Lib.ICustomerRet customer=customersList.GetAt(item);
				results.AddNewRow();
				// Values go into the row just added, so AddNewRow must come before these calls.
				// Columns not set here stay null.
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Name,customer.Name);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_IsActive,customer.IsActive);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_CompanyName,customer.CompanyName);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Salutation,customer.Salutation);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_FirstName,customer.FirstName);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_MiddleName,customer.MiddleName);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_LastName,customer.LastName);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Suffix,customer.Suffix);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Phone,customer.Phone);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Mobile,customer.Mobile);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Pager,customer.Pager);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_AltPhone,customer.AltPhone);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Fax,customer.Fax);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Email,customer.Email);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Contact,customer.Contact);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_AltContact,customer.AltContact);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Notes,customer.Notes);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_AccountNumber,customer.AccountNumber);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_CreditLimit,customer.CreditLimit);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_Balance,customer.Balance);
				this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ListID,customer.ListID);
				// A customer without a billing address keeps null in all eight billing columns,
				// and GetValueAsString reads those back as an empty string.
				if (customer.BillAddress!=null) 
				{
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillAddress1,customer.BillAddress.Addr1);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillAddress2,customer.BillAddress.Addr2);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillAddress3,customer.BillAddress.Addr3);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillAddress4,customer.BillAddress.Addr4);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillCity,customer.BillAddress.City);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillState,customer.BillAddress.State);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillPostalCode,customer.BillAddress.PostalCode);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_BillCountry,customer.BillAddress.Country);
				}
				if (customer.ShipAddress!=null) 
				{
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipAddress1,customer.ShipAddress.Addr1);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipAddress2,customer.ShipAddress.Addr2);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipAddress3,customer.ShipAddress.Addr3);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipAddress4,customer.ShipAddress.Addr4);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipCity,customer.ShipAddress.City);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipState,customer.ShipAddress.State);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipPostalCode,customer.ShipAddress.PostalCode);
					this.AddRowValue(results,(short)WtEnumQbCustomerColumns.C_Customer_ShipCountry,customer.ShipAddress.Country);
				}
			}
			// Clearing here leaves the shared request set empty for the next query.
			m_msgSetRequest.ClearRequests();
			return results;
		}
	}
}
