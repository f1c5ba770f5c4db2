/*
 * Defines four inventory adjustment status codes and turns them into a list of ItemCombobox
 * entries. Each entry pairs a code with the text that MsgManager.Localize returns for that code's
 * key.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Warehouse
{
    public static class InventoryAdjustmentStatus
    {
        public static string MISTAKE_NO_REVENUE = "MISTAKE_NO_REVENUE";

        public static string MISTAKE_REVENUE = "MISTAKE_REVENUE";

        public static string LOSS = "LOSS";

        public static string BROKEN = "BROKEN";

        /// <summary>
        /// Builds a new list on every call, in the order MISTAKE_NO_REVENUE, MISTAKE_REVENUE, LOSS,
        /// BROKEN. Each key is the prefix plus the code, so LOSS is looked up as
        /// INVENTORY_ADJUSTMENT_STATUS_LOSS.
        /// </summary>
        public static List<ItemCombobox> GetInventoryAdjustmentStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>(){new ItemCombobox(MISTAKE_NO_REVENUE,ftsmain.MsgManager.Localize("INVENTORY_ADJUSTMENT_STATUS_"+MISTAKE_NO_REVENUE)),
            new ItemCombobox(MISTAKE_REVENUE,ftsmain.MsgManager.Localize("INVENTORY_ADJUSTMENT_STATUS_"+MISTAKE_REVENUE)),
            new ItemCombobox(LOSS,ftsmain.MsgManager.Localize("INVENTORY_ADJUSTMENT_STATUS_"+LOSS)),
            new ItemCombobox(BROKEN,ftsmain.MsgManager.Localize("INVENTORY_ADJUSTMENT_STATUS_"+BROKEN)),
            };
        }
    }
}
