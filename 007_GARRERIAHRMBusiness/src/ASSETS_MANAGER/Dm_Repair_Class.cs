/*
 * Builds the repair classification choices as localized combobox items and converts them into an
 * Id/Name DataTable. Repair_Class gets its rows by calling GetAllStatusss, so the two always show
 * the same entries in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Dm_Repair_Class
    {
        /// <summary>
        /// The codes skip "2". OTHER is "1" but is placed last in the list, so sorting by Id would
        /// give a different order from the one shown.
        /// </summary>
        public static String BROKEN = "0";
        public static String OTHER = "1";
        public static String ERROR = "3";
        public static String MAINTENANCE = "4";

        /// <summary>
        /// Each entry uses its code both as the Id and as the localization key, paired with a
        /// Vietnamese label.
        /// </summary>
        public static List<ItemCombobox> GetAllStatusss(GARRERIAMain ftsmain)
        {
            //Thực hiện load Combobox
            return new List<ItemCombobox>
             {
                new ItemCombobox(BROKEN, ftsmain.ResourceManager.GetLocalizedText(BROKEN, "Hỏng")),
                new ItemCombobox(ERROR, ftsmain.ResourceManager.GetLocalizedText(ERROR,"Lỗi")),
                new ItemCombobox(MAINTENANCE, ftsmain.ResourceManager.GetLocalizedText(MAINTENANCE,"Bảo trì")),
                new ItemCombobox(OTHER, ftsmain.ResourceManager.GetLocalizedText(OTHER,"Khác"))
              };
        }

        public static DataTable Repair_Class(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lStatus = GetAllStatusss(ftsmain);
            // The table is named "tbassetstatus" and holds only string Id and Name columns, with
            // one row per list item in list order.
            DataTable tbstatus = new DataTable("tbassetstatus");
            DataColumn col_id = tbstatus.Columns.Add("Id");
            DataColumn col_name = tbstatus.Columns.Add("Name");
            foreach (ItemCombobox item in lStatus)
            {
                DataRow row = tbstatus.NewRow();
                row["Id"] = item.Id;
                row["Name"] = item.Name;
                tbstatus.Rows.Add(row);
            }
            return tbstatus;
        }
    }
}
