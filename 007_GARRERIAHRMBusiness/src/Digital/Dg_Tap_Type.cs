/*
 * Supplies three codes and turns them into a list of code and caption items, then into a DataTable
 * built from that list. Because the table always comes from the list, the two hold the same codes
 * in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Tap_Type
    {
        public static String XITEC = "XITEC";
        public static String PORT = "PORT";
        public static String WAGON = "WAGON";
        /// <summary>
        /// Returns XITEC, PORT and WAGON in that order. Each default caption is the code itself, so
        /// a missing resource leaves the code text visible as the caption.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> ListDgTapType(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list_result = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> {
            new GARRERIA.Base.Classes.ItemCombobox(XITEC, garreRiaMain.ResourceManager.GetLocalizedText(XITEC, "XITEC")),
            new GARRERIA.Base.Classes.ItemCombobox(PORT, garreRiaMain.ResourceManager.GetLocalizedText(PORT, "PORT")),
            new GARRERIA.Base.Classes.ItemCombobox(WAGON, garreRiaMain.ResourceManager.GetLocalizedText(WAGON, "WAGON")),
            };
            return list_result;
        }
        /// <summary>
        /// Returns a table named DG-DM-TAP-TYPE with three rows. Its untyped ID and NAME columns
        /// hold strings copied from each item.
        /// </summary>
        public static System.Data.DataTable DG_DM_TAP_TYPE(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list = ListDgTapType(garreRiaMain);
            var dtTable = new System.Data.DataTable("DG-DM-TAP-TYPE");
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
