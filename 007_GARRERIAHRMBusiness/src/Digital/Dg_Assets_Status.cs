/*
 * Provides the fixed set of asset status codes, both as a list of code and caption items and as a
 * two-column DataTable. The table method calls the list method and copies its items in order, so
 * both forms always hold the same four codes. Nothing is cached: every call builds new objects and
 * asks the resource manager for each caption again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Assets_Status
    {
        /// <summary>
        /// The list method reads these fields each time it runs, so the stored IDs are whatever
        /// values they hold at that moment.
        /// </summary>
        public static String DSD = "DSD";
        public static String LACK = "LACK";
        public static String BROKEN = "BROKEN";
        public static String KSD = "KSD";
        /// <summary>
        /// The four items always come in this order, DSD first and KSD last. Each code serves as
        /// its own lookup key and comes with a Vietnamese default caption. A null garreRiaMain
        /// throws on the first lookup.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> ListDgAssetStatus(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list_result = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> {
            new GARRERIA.Base.Classes.ItemCombobox(DSD, garreRiaMain.ResourceManager.GetLocalizedText(DSD, "Đang sử dụng")),
            new GARRERIA.Base.Classes.ItemCombobox(LACK, garreRiaMain.ResourceManager.GetLocalizedText(LACK, "Thiếu")),
            new GARRERIA.Base.Classes.ItemCombobox(BROKEN, garreRiaMain.ResourceManager.GetLocalizedText(BROKEN, "Bị hỏng")),
            new GARRERIA.Base.Classes.ItemCombobox(KSD, garreRiaMain.ResourceManager.GetLocalizedText(KSD, "Khong sử dụng")),
                
            };
            return list_result;
        }
        /// <summary>
        /// Returns a table named DG_DM_ASSET_STATUS with four rows in list order, the first having
        /// ID "DSD". The ID and NAME columns are added without a type, so they default to string.
        /// </summary>
        public static System.Data.DataTable DG_DM_ASSET_STATUS(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list = ListDgAssetStatus(garreRiaMain);
            var dtTable = new System.Data.DataTable("DG_DM_ASSET_STATUS");
            var dtFieldCode = dtTable.Columns.Add("ID");
            var dtFieldName = dtTable.Columns.Add("NAME");
            foreach (var item in list)
            {
                System.Data.DataRow row = dtTable.NewRow();
                row["ID"] = item.Id;
                row["NAME"] = item.Name;
                dtTable.Rows.Add(row);
            }
            return dtTable;
        }
    }
}
