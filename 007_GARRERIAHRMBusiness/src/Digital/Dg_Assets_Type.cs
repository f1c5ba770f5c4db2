/*
 * Provides the five asset type codes, as a list of code and caption items and as a DataTable built
 * from that list. The list method is the only source of entries, so adding a code there also adds
 * it to the table. Each call rebuilds both, so captions reflect the resource manager at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Assets_Type
    {
        /// <summary>
        /// These fields are public and can be assigned, and the list picks up their current values
        /// when it runs.
        /// </summary>
        public static String HC = "HC";
        public static String HN = "HN";
        public static String THVT = "THVT";
        public static String PCCC = "PCCC";
        public static String TSCD = "TSCD";
        /// <summary>
        /// Builds five items in the fixed order HC, HN, THVT, PCCC, TSCD. Each code is passed both
        /// as the item ID and as the resource key, along with a Vietnamese default caption.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> ListDgAssetType(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list_result = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> {
            new GARRERIA.Base.Classes.ItemCombobox(HC, garreRiaMain.ResourceManager.GetLocalizedText(HC, "Hậu cần")),
            new GARRERIA.Base.Classes.ItemCombobox(HN, garreRiaMain.ResourceManager.GetLocalizedText(HN, "Hành Nghĩa")),
            new GARRERIA.Base.Classes.ItemCombobox(THVT, garreRiaMain.ResourceManager.GetLocalizedText(THVT, "Tài sản TH-VT")),
            new GARRERIA.Base.Classes.ItemCombobox(PCCC, garreRiaMain.ResourceManager.GetLocalizedText(PCCC, "PCCC")),
            new GARRERIA.Base.Classes.ItemCombobox(TSCD, garreRiaMain.ResourceManager.GetLocalizedText(TSCD, "Tài sản CĐ"))
            };
            return list_result;
        }
        /// <summary>
        /// Copies each list item into one row, giving a table named DG_DM_ASSET_TYPE with five
        /// rows. ID holds the code and NAME holds the caption returned by the resource manager.
        /// </summary>
        public static System.Data.DataTable DG_DM_ASSET_TYPE(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list = ListDgAssetType(garreRiaMain);
            var dtTable = new System.Data.DataTable("DG_DM_ASSET_TYPE");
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
