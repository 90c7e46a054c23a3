/*
 * Typed collection of WtQbModPurchaseOrderItem objects built on CollectionBase; Add appends to the
 * inner list, and Item casts back by zero-based index.
 */
using System;
using System.Collections.Generic;
using QBFC5Lib;
using Pelmevia.Utility;

namespace Pelmevia.QBConnect
{
    public class WtQbModPurchaseOrderItemList : System.Collections.CollectionBase
    {
        public void Add(WtQbModPurchaseOrderItem item)
        {
            List.Add(item);
        }

        public WtQbModPurchaseOrderItem Item(int Index)
        {
            return ((WtQbModPurchaseOrderItem)List[Index]);
        }
    }
}
