/*
 * Reads QuickBooks items into a WtQbResults table and posts inventory quantity adjustments. Every
 * read ends in GetAllItems(itemsRq, nType). The other overloads only append an item query to the
 * instance's shared request set, filtered either by one ListID or by active status and modified
 * date. The core method sends that query, clears the set, and maps non-inventory, inventory and
 * inventory-assembly entries into rows. AdjustItems builds a separate request set, looks up each
 * entry through GetItem to get its COGS account, and sends one adjustment with a line per entry.
 */
using System;
using System.Collections;
using System.Data;
using Pelmevia.Utility;
using QBFC5Lib;

namespace Pelmevia.QBConnect
{
    /// <summary>
    /// Typed list over CollectionBase.List. Item casts the stored entry back to WtQbItemAdjust, so
    /// an index outside 0..Count-1 throws from the underlying list.
    /// </summary>
    public class WtQbItemsAdjustList : System.Collections.CollectionBase
    {
        public void Add(WtQbItemAdjust item)
        {
            this.List.Add(item);
        }
        public WtQbItemAdjust Item(int Index)
        {
            return (WtQbItemAdjust)this.List[Index];
        }
    }
    /// <summary>
    /// One adjustment entry: the item's ListID and the quantity that AdjustItems writes as that
    /// line's NewQuantity.
    /// </summary>
    public class WtQbItemAdjust
    {
        private string m_sListId;
        public string ListId
        {
            set
            {
                this.m_sListId = value;
            }
            get
            {
                return this.m_sListId;
            }
        }
        private decimal m_dQuantity;
        public decimal Quantity
        {
            set
            {
                this.m_dQuantity = value;
            }
            get
            {
                return this.m_dQuantity;
            }
        }

    }
	/// <summary>
	/// Map a item from QBConnect system to a results table.
	/// </summary>
    public class WtQbItem : WtQbBaseObject
    {
        /// <summary>
        /// Shared request set for this instance. GetItem and GetAllItems append queries to it, and
        /// the core GetAllItems clears it after sending.
        /// </summary>
        private QBFC5Lib.IMsgSetRequest m_msgSetRequest;
        /// <summary>
        /// The header count stops at the first value WtEnumQbItemColumns does not define, because
        /// ToString returns the number for that value. For example, with 0..29 defined, i = 30
        /// yields "30" and ends the loop with 30 headers.
        /// </summary>
        private WtQbResults GetNewResultsObject()
        {
            short i = 0;
            WtQbResults results = new WtQbResults();
            WtEnumQbItemColumns resultsColumn = (Pelmevia.QBConnect.WtEnumQbItemColumns)i;
            while (resultsColumn.ToString().CompareTo(i.ToString()) != 0)
            {
                results.AddColumnHeader(resultsColumn.ToString());
                resultsColumn = (Pelmevia.QBConnect.WtEnumQbItemColumns)(++i);
            }
            return results;
        }
        public WtQbItem()
        {
            m_msgSetRequest = WtQbSession.GetMsgSetRequest();
        }

        /// <summary>
        /// ListIDList and ListFilter sit under one OR element, so this lookup carries no
        /// active-status or date filter. A ListID that matches nothing gives a null detail, which
        /// returns an empty table unless the status is an error.
        /// </summary>
        public WtQbResults GetItem(string sListId)
        {
            QBFC5Lib.IItemQuery itemsRq = m_msgSetRequest.AppendItemQueryRq();
            itemsRq.ORListQuery.ListIDList.Add(sListId);
            return GetAllItems(itemsRq);
        }

        /// <summary>
        /// Same as GetAllItems(0), so every handled item type is mapped.
        /// </summary>
        public WtQbResults GetAllItems()
        {
            return this.GetAllItems(0);
        }
        /// <summary>
        /// nType 1 leaves out non-inventory items; any other value keeps them. asAll includes
        /// inactive items, and the date filter is added only when DateModified differs from
        /// NullDate.
        /// </summary>
        public WtQbResults GetAllItems(int nType)
        {
            QBFC5Lib.IItemQuery itemsRq = m_msgSetRequest.AppendItemQueryRq();
            itemsRq.ORListQuery.ListFilter.ActiveStatus.SetValue(ENActiveStatus.asAll);
            if (this.DateModified.CompareTo(this.NullDate) != 0)
            {
                itemsRq.ORListQuery.ListFilter.FromModifiedDate.SetValue(DateModified, false);
            }
            return this.GetAllItems(itemsRq, nType);
        }
        /// <summary>
        /// The query must have been appended to this instance's request set, because only that set
        /// is sent. A query built on another set would not go out, and the first response here
        /// would belong to whatever this set holds.
        /// </summary>
        public WtQbResults GetAllItems(QBFC5Lib.IItemQuery itemsRq)
        {
            return this.GetAllItems(itemsRq, 0);
        }
        public WtQbResults GetAllItems(QBFC5Lib.IItemQuery itemsRq, int nType)
        {
            WtQbResults results = GetNewResultsObject();
            // Owner ID "0" asks for data extensions to be returned, which fills the DataExtRetList
            // scanned for a barcode below.
            itemsRq.OwnerIDList.Add("0");
            QBFC5Lib.IMsgSetResponse responseMsgSet;
            // The finally block clears the shared set even when DoRequest throws, so a failed send
            // leaves no query behind for the next call.
            try
            {
                responseMsgSet = WtQbSession.DoRequest(m_msgSetRequest);
            }
            finally
            {
                m_msgSetRequest.ClearRequests();
            }
            // Only the first response is read, so the query being answered must be the only one in
            // the set.
            QBFC5Lib.IResponse response = responseMsgSet.ResponseList.GetAt(0);
            QBFC5Lib.IORItemRetList itemList = (QBFC5Lib.IORItemRetList)response.Detail;

            // A null detail returns the empty table.
            if (itemList == null)
            {
                if (response.StatusSeverity.ToLower().Equals("error"))
                {
                    throw new WtQbException(EnumWtQb.GENERIC_ERROR, response.StatusMessage, null);
                }
                return results;
            }

            // Each entry is mapped inside its own try block. An exception is logged at Fatal and
            // the loop moves to the next entry. A row already added for the failing entry stays,
            // holding whatever values were set before the failure.
            for (int item = 0; item < itemList.Count; item++)
            {
                try
                {
                    this.DoCallback(item, itemList.Count);
                    QBFC5Lib.IORItemRet mItem = itemList.GetAt(item);

                    // Only these three item kinds make a row; any other kind falls out of the
                    // switch and is left out of the table.
                    switch (mItem.ortype)
                    {
                        case ENORItemRet.orirItemNonInventoryRet:
                            {
                                if (nType == 1)
                                {
                                    // continue applies to the enclosing for loop, so no row is
                                    // added for this entry.
                                    continue; //Skip entry if no-inventory is not required
                                }

                                results.AddNewRow();
                                // A non-inventory item holds one of two blocks. A SalesAndPurchase
                                // block fills four columns. A SalesOrPurchase block has a single
                                // Desc, stored in the purchase-description column, and its cost
                                // and price cells stay null.
                                if (mItem.ItemNonInventoryRet.ORSalesPurchase.ortype == ENORSalesPurchase.orspSalesAndPurchase)
                                {
                                    //Get the purchase description or sales description !!
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseDesc, mItem.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc);
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseCost, mItem.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.PurchaseCost);
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_SalesDesc, mItem.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.SalesDesc);
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_SalesPrice, mItem.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.SalesPrice);
                                }
                                else if (mItem.ItemNonInventoryRet.ORSalesPurchase.ortype == ENORSalesPurchase.orspSalesOrPurchase)
                                {
                                    //Get the purchase description or sales description !!
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseDesc, mItem.ItemNonInventoryRet.ORSalesPurchase.SalesOrPurchase.Desc);
                                }
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_Name, mItem.ItemNonInventoryRet.Name);
                                
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_FullName, mItem.ItemNonInventoryRet.FullName);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_IsActive, mItem.ItemNonInventoryRet.IsActive);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_ListID, mItem.ItemNonInventoryRet.ListID);
                                // Extension names are upper-cased before comparing, so "Barcode"
                                // and "BARCODE" both match. If several entries match, the last one
                                // written wins.
                                if (mItem.ItemNonInventoryRet.DataExtRetList != null)
                                {

                                    QBFC5Lib.IDataExtRetList mExtension = mItem.ItemNonInventoryRet.DataExtRetList;
                                    
                                    //Check this extension...
                                    for (int loopCount = 0; loopCount < mExtension.Count; loopCount++)
                                    {
                                        QBFC5Lib.IDataExtRet mEntry = mExtension.GetAt(loopCount);
                                        if (mEntry.DataExtName.GetValue().ToUpper().Equals("BARCODE"))
                                        {
                                            this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_Barcode, (mExtension.GetAt(loopCount)).DataExtValue);
                                        }
                                    }
                                }
                                
                                break;
                            }
                        // No ReorderPoint is set for assemblies. The COGS account and preferred
                        // vendor are copied only when their references are present; otherwise
                        // those cells stay null.
                        case ENORItemRet.orirItemInventoryAssemblyRet:
                            {
                                results.AddNewRow();
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseDesc, (mItem.ItemInventoryAssemblyRet.SalesDesc));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseCost, (mItem.ItemInventoryAssemblyRet.PurchaseCost));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_QuantityOnHand, (mItem.ItemInventoryAssemblyRet.QuantityOnHand));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_AverageCost, (mItem.ItemInventoryAssemblyRet.AverageCost));
                                
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_QuantityOnOrder, (mItem.ItemInventoryAssemblyRet.QuantityOnOrder));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_QuantityOnSalesOrder, (mItem.ItemInventoryAssemblyRet.QuantityOnSalesOrder));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_Name, mItem.ItemInventoryAssemblyRet.Name);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_FullName, mItem.ItemInventoryAssemblyRet.FullName);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_IsActive, mItem.ItemInventoryAssemblyRet.IsActive);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_SalesDesc, mItem.ItemInventoryAssemblyRet.SalesDesc);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_SalesPrice, mItem.ItemInventoryAssemblyRet.SalesPrice);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_ListID, mItem.ItemInventoryAssemblyRet.ListID);
                                if (mItem.ItemInventoryAssemblyRet.COGSAccountRef != null)
                                {
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_COGSAccountRef_ListId, mItem.ItemInventoryAssemblyRet.COGSAccountRef.ListID);
                                }
                                if (mItem.ItemInventoryAssemblyRet.PrefVendorRef != null)
                                {
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PrefVendorRef_FullName, mItem.ItemInventoryAssemblyRet.PrefVendorRef.FullName);
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PrefVendorRef_ListID, mItem.ItemInventoryAssemblyRet.PrefVendorRef.ListID);
                                }
                                if (mItem.ItemInventoryAssemblyRet.DataExtRetList != null)
                                {

                                    QBFC5Lib.IDataExtRetList mExtension = mItem.ItemInventoryAssemblyRet.DataExtRetList;

                                    //Check this extension...
                                    for (int loopCount = 0; loopCount < mExtension.Count; loopCount++)
                                    {
                                        QBFC5Lib.IDataExtRet mEntry = mExtension.GetAt(loopCount);
                                        if (mEntry.DataExtName.GetValue().ToUpper().Equals("BARCODE"))
                                        {
                                            this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_Barcode, (mExtension.GetAt(loopCount)).DataExtValue);
                                        }
                                    }
                                }
                                break;
                            }
                        // Inventory items fill the same quantity, cost and reference columns as
                        // assemblies, plus ReorderPoint.
                        case ENORItemRet.orirItemInventoryRet:
                            {
                                results.AddNewRow();
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseDesc, (mItem.ItemInventoryRet.PurchaseDesc));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PurchaseCost, (mItem.ItemInventoryRet.PurchaseCost));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_QuantityOnHand, (mItem.ItemInventoryRet.QuantityOnHand));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_AverageCost, (mItem.ItemInventoryRet.AverageCost));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_ReorderPoint, (mItem.ItemInventoryRet.ReorderPoint));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_QuantityOnOrder, (mItem.ItemInventoryRet.QuantityOnOrder));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_QuantityOnSalesOrder, (mItem.ItemInventoryRet.QuantityOnSalesOrder));
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_Name, mItem.ItemInventoryRet.Name);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_FullName, mItem.ItemInventoryRet.FullName);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_IsActive, mItem.ItemInventoryRet.IsActive);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_SalesDesc, mItem.ItemInventoryRet.SalesDesc);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_SalesPrice, mItem.ItemInventoryRet.SalesPrice);
                                this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_ListID, mItem.ItemInventoryRet.ListID);
                                // A null COGS reference leaves this cell null, and AdjustItems
                                // then reads it back as an empty string.
                                if (mItem.ItemInventoryRet.COGSAccountRef != null)
                                {
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_COGSAccountRef_ListId, mItem.ItemInventoryRet.COGSAccountRef.ListID);
                                }
                                if (mItem.ItemInventoryRet.PrefVendorRef != null)
                                {
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PrefVendorRef_FullName, mItem.ItemInventoryRet.PrefVendorRef.FullName);
                                    this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_PrefVendorRef_ListID, mItem.ItemInventoryRet.PrefVendorRef.ListID);
                                }
                                if (mItem.ItemInventoryRet.DataExtRetList != null)
                                {
                                    
                                    QBFC5Lib.IDataExtRetList mExtension = mItem.ItemInventoryRet.DataExtRetList;

                                    //Check this extension...
                                    for (int loopCount = 0; loopCount < mExtension.Count; loopCount++)
                                    {
                                        QBFC5Lib.IDataExtRet mEntry = mExtension.GetAt(loopCount);
                                        if (mEntry.DataExtName.GetValue().ToUpper().Equals("BARCODE"))
                                        {
                                            this.AddRowValue(results, (short)WtEnumQbItemColumns.C_Item_Barcode, (mExtension.GetAt(loopCount)).DataExtValue);
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception in GetAllItems: " + ex.ToString());
                }
            }
            return results;
        }
        /// <summary>
        /// Wraps one ListID and quantity in a single-entry list, so single and batch adjustments
        /// share AdjustItems.
        /// </summary>
        public void AdjustItem(string sListId, decimal dQuantity)
        {
            WtQbItemsAdjustList itemsList = new WtQbItemsAdjustList();
            WtQbItemAdjust item = new WtQbItemAdjust();
            item.ListId = sListId;
            item.Quantity = dQuantity;
            itemsList.Add(item);
            AdjustItems(itemsList);
        }
        /// <summary>
        /// Sends one inventory-adjustment add with a line per entry. The lines go into a request
        /// set of their own, so the GetItem lookups made on the shared set inside the loop neither
        /// join this request nor clear it.
        /// </summary>
        public void AdjustItems(WtQbItemsAdjustList adjustList)
        {
            WtQbResults results;
            QBFC5Lib.IMsgSetRequest _invAdjRequest = WtQbSession.GetMsgSetRequest();
            QBFC5Lib.IInventoryAdjustmentAdd invAdjAdd = _invAdjRequest.AppendInventoryAdjustmentAddRq();
            
            QBFC5Lib.IInventoryAdjustmentLineAdd invAdjItem;
            foreach (WtQbItemAdjust qi in adjustList)
            {
                // Each entry costs one round trip, made to read the item's COGS account ListID
                // from row 0. A ListID that returns no row makes GetValueAsString throw
                // ROW_OUT_OF_BOUNDS.
                results = this.GetItem(qi.ListId);
                invAdjItem = invAdjAdd.InventoryAdjustmentLineAddList.Append();
                invAdjItem.ItemRef.ListID.SetValue(qi.ListId);
                // The decimal is cast to double for the QBFC setter, so 12.5m is sent as 12.5.
                invAdjItem.ORTypeAdjustment.QuantityAdjustment.ORQuantityAdjustment.NewQuantity.SetValue((double)qi.Quantity);
                // The header account is set once per entry, so with several entries the COGS
                // account of the last one is the one sent. A missing reference gives an empty
                // string.
                invAdjAdd.AccountRef.ListID.SetValue(results.GetValueAsString((int)WtEnumQbItemColumns.C_Item_COGSAccountRef_ListId, 0));
            }
            // With an empty list, the add is still sent, with no lines and no account set.
            QBFC5Lib.IMsgSetResponse invAdjAddResponse = WtQbSession.DoRequest(_invAdjRequest);
            // Only the first response's severity is checked. An error becomes a WtQbException
            // carrying its status message.
            if (invAdjAddResponse.ResponseList.GetAt(0).StatusSeverity.ToLower().Equals("error"))
            {
                throw new WtQbException(EnumWtQb.GENERIC_ERROR, invAdjAddResponse.ResponseList.GetAt(0).StatusMessage, null);
            }
        }
    }
}
