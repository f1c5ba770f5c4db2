/*
 * Defines four report period codes and exposes them as a list of code and caption items and as a
 * DataTable built from that list. The table copies the list in order, so the two never differ in
 * content.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Type_Report
    {
        /// <summary>
        /// The codes cover day, month, quarter and year, and this is the order in which they appear
        /// in both outputs.
        /// </summary>
        public static String E_DAY = "E_DAY";
        public static String E_MONTH = "E_MONTH";
        public static String E_QUARTERLY = "E_QUARTERLY";
        public static String E_YEAR = "E_YEAR";
        /// <summary>
        /// Returns four items, E_DAY to E_YEAR. Each default caption equals its code, so unless the
        /// resource manager supplies other text, the code itself is what gets displayed.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> ListDgTypeReport(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list_result = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> {
            new GARRERIA.Base.Classes.ItemCombobox(E_DAY, garreRiaMain.ResourceManager.GetLocalizedText(E_DAY, "E_DAY")),
            new GARRERIA.Base.Classes.ItemCombobox(E_MONTH, garreRiaMain.ResourceManager.GetLocalizedText(E_MONTH, "E_MONTH")),
            new GARRERIA.Base.Classes.ItemCombobox(E_QUARTERLY, garreRiaMain.ResourceManager.GetLocalizedText(E_QUARTERLY, "E_QUARTERLY")),
            new GARRERIA.Base.Classes.ItemCombobox(E_YEAR, garreRiaMain.ResourceManager.GetLocalizedText(E_YEAR, "E_YEAR")),
            };
            return list_result;
        }
        /// <summary>
        /// Returns a table named DG-DM-TYPE-REPORT with four rows of string ID and NAME values. Its
        /// first row has ID "E_DAY".
        /// </summary>
        public static System.Data.DataTable DG_DM_TYPE_REPORT(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list = ListDgTypeReport(garreRiaMain);
            var dtTable = new System.Data.DataTable("DG-DM-TYPE-REPORT");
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
