/*
 * Defines the four repair progress states as localized combobox items and a matching DataTable.
 * Repair_Status calls GetAllStatus and copies each item's Id and Name into a row, so both forms
 * list the states in the same order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Dm_Repair_Status
    {
        /// <summary>
        /// The codes run "0" to "3" in the order they appear in the list. The fields are not
        /// readonly, so reassigning one changes later Ids and lookup keys.
        /// </summary>
        public static String INIT = "0";
        public static String PROCESS = "1";
        public static String DONE = "2";
        public static String CANCEL = "3";
        /// <summary>
        /// A new list is built on each call, so callers may change it without affecting one
        /// another.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            //Thực hiện load Combobox
            return new List<ItemCombobox>
             {
                new ItemCombobox(INIT, ftsmain.ResourceManager.GetLocalizedText(INIT, "Khởi tạo")),
                new ItemCombobox(PROCESS, ftsmain.ResourceManager.GetLocalizedText(PROCESS, "Đang xử lý")),
                new ItemCombobox(DONE, ftsmain.ResourceManager.GetLocalizedText(DONE,"Hoàn thành")),
                new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL,"Huỷ"))
              };
        }

        public static DataTable Repair_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lStatus = GetAllStatus(ftsmain);
            // Columns are created by name alone and so hold strings, and the table is named
            // "dtbstatus". Items are copied in list order.
            DataTable tbstatus = new DataTable("dtbstatus");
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
