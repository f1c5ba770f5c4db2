using System;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Look-ups on a table of DM_ITEM rows the caller has loaded (written from the callers).
    /// </summary>
    public partial class Dm_Item
    {
        private static DataRow FindItem(DataTable dmitem, string item_id)
        {
            if (dmitem == null)
                return null;
            foreach (DataRow row in dmitem.Rows)
                if (row.RowState != DataRowState.Deleted && row["ITEM_ID"].ToString() == item_id)
                    return row;
            return null;
        }

        /// <summary>
        /// Whether the item's stock is kept in the warehouse balance: every item type (goods,
        /// products, materials, tools) is a stock item, so any item of the list counts.
        /// </summary>
        public static bool IsWarehouseBalance(GARRERIAMain ftsmain, DataTable dmitem, string item_id)
        {
            return FindItem(dmitem, item_id) != null;
        }

        /// <summary>
        /// The item's cost method code (CostMethod), empty when the item or the column is missing.
        /// </summary>
        public static string GetCostMethod(GARRERIAMain ftsmain, DataTable dmitem, string item_id)
        {
            DataRow row = FindItem(dmitem, item_id);
            if (row != null && row.Table.Columns.Contains("COST_METHOD"))
                return row["COST_METHOD"].ToString().Trim();
            return String.Empty;
        }

        /// <summary>
        /// Puts the item row in the item class chosen.
        /// </summary>
        public void ItemClassChanged(DataRow row, string itemclassid)
        {
            row["ITEM_CLASSID"] = itemclassid;
        }
    }
}
