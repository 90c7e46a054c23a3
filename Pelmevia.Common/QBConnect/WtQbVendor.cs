/*
 * Reads vendor records through a QBFC request set into a WtQbResults table, one row per vendor.
 * The constructor keeps a request set from WtQbSession for the instance. GetAllVendors appends a
 * vendor query, sends it, reads the first response and maps each vendor into columns indexed by
 * WtEnumQbVendorColumns. It clears the set on both return paths, so later calls start with an
 * empty set.
 */
using System;
using Pelmevia.Utility;
using QBFC5Lib;

namespace Pelmevia.QBConnect
{
	/// <summary>
	/// Map a vendor item from QBConnect.
	/// </summary>
	public class WtQbVendor : WtQbBaseObject
	{
		/// <summary>
		/// Request set reused by each call on this instance; a query left in it would be sent again
		/// with the next one.
		/// </summary>
		private QBFC5Lib.IMsgSetRequest m_msgSetRequest;
		/// <summary>
		/// Headers stop at the first integer WtEnumQbVendorColumns does not define, because
		/// ToString then yields the digits and the comparison matches. For example, with 0..4
		/// defined, i = 5 gives "5" and the loop stops with five headers.
		/// </summary>
		private WtQbResults GetNewResultsObject()
		{
			short i = 0;
			WtQbResults results=new WtQbResults();
			WtEnumQbVendorColumns resultsColumn=(Pelmevia.QBConnect.WtEnumQbVendorColumns)i;
			while (resultsColumn.ToString().CompareTo(i.ToString())!=0)
			{
				results.AddColumnHeader(resultsColumn.ToString());
				i++;
				resultsColumn=(Pelmevia.QBConnect.WtEnumQbVendorColumns)i;
			}
			return results;
		}
		public WtQbVendor()
		{
			m_msgSetRequest=WtQbSession.GetMsgSetRequest();
		}

		public WtQbResults GetAllVendors()
		{
			WtQbResults results=GetNewResultsObject();
			QBFC5Lib.IVendorQuery vendorsRq=m_msgSetRequest.AppendVendorQueryRq();
			// The modified-date filter applies only when DateModified differs from NullDate; asAll
			// below adds inactive vendors.
			if (this.DateModified.CompareTo(this.NullDate)!=0)
			{
				vendorsRq.ORVendorListQuery.VendorListFilter.FromModifiedDate.SetValue(this.DateModified,false);
			}
			vendorsRq.ORVendorListQuery.VendorListFilter.ActiveStatus.SetValue(ENActiveStatus.asAll);
			QBFC5Lib.IMsgSetResponse responseMsgSet=WtQbSession.DoRequest(m_msgSetRequest);
			// The response to the single appended query is at index 0.
			QBFC5Lib.IResponse response=responseMsgSet.ResponseList.GetAt(0);
			QBFC5Lib.IVendorRetList vendorsList= (QBFC5Lib.IVendorRetList) response.Detail;
			// When there is no vendor list, an error severity throws a WtQbException with the
			// status message; otherwise the header-only table is returned. The set is cleared in
			// either case.
			if (vendorsList==null)
			{
				m_msgSetRequest.ClearRequests();
				if (response.StatusSeverity.ToLower().Equals("error"))
				{
					throw new WtQbException(EnumWtQb.GENERIC_ERROR, response.StatusMessage, null);
				}
				return results;
			}
			for (int item=0;item<vendorsList.Count;item++)
			{
				QBFC5Lib.IVendorRet vendor=vendorsList.GetAt(item);
				// DoCallback receives the zero-based index and the total count for each vendor
				// before that vendor's row is added.
				this.DoCallback(item,vendorsList.Count);
				results.AddNewRow();
				// Values go into the row just added; cells not set stay null.
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Name,vendor.Name);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_IsActive,vendor.IsActive);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_CompanyName,vendor.CompanyName);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Salutation,vendor.Salutation);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_FirstName,vendor.FirstName);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_MiddleName,vendor.MiddleName);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_LastName,vendor.LastName);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Suffix,vendor.Suffix);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Phone,vendor.Phone);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Mobile,vendor.Mobile);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Pager,vendor.Pager);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_AltPhone,vendor.AltPhone);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Fax,vendor.Fax);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Email,vendor.Email);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Contact,vendor.Contact);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_AltContact,vendor.AltContact);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_NameOnCheck,vendor.NameOnCheck);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Notes,vendor.Notes);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_AccountNumber,vendor.AccountNumber);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_CreditLimit,vendor.CreditLimit);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_IsVendorEligibleFor1099,vendor.IsVendorEligibleFor1099);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_Balance,vendor.Balance);
				this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_ListID,vendor.ListID);
				// The vendor's single address fills the Bill columns; without one, those eight
				// cells stay null.
				if (vendor.VendorAddress!=null)
				{
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillAddress1,vendor.VendorAddress.Addr1);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillAddress2,vendor.VendorAddress.Addr2);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillAddress3,vendor.VendorAddress.Addr3);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillAddress4,vendor.VendorAddress.Addr4);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillCity,vendor.VendorAddress.City);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillState,vendor.VendorAddress.State);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillPostalCode,vendor.VendorAddress.PostalCode);
					this.AddRowValue(results,(short)WtEnumQbVendorColumns.C_Vendor_BillCountry,vendor.VendorAddress.Country);
				}
			}
			// Emptying the shared set here keeps this query out of the next request.
			m_msgSetRequest.ClearRequests();
			return results;
		}
	}
}
