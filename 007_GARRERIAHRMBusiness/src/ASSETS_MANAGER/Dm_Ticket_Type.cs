/*
 * Provides the two ticket type codes as localized combobox items and as a two-column DataTable
 * built from that same list for binding.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Dm_Ticket_Type
    {
        /// <summary>
        /// Each code is the stored value and also the localization key, so changing one affects
        /// both matching and label lookup.
        /// </summary>
        public static String PLAN = "0";
        public static String ISSUE = "1";

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            //Thực hiện load Combobox
            return new List<ItemCombobox>
             {
                new ItemCombobox(PLAN, ftsmain.ResourceManager.GetLocalizedText(PLAN, "Kế hoạch")),
                new ItemCombobox(ISSUE, ftsmain.ResourceManager.GetLocalizedText(ISSUE,"Phát sinh")),

              };
        }

        /// <summary>
        /// Copies Id and Name from GetAllStatus into string columns of a new table named
        /// "tbticket_type", one row per item in list order.
        /// </summary>
        public static DataTable Ticket_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lStatus = GetAllStatus(ftsmain);
            DataTable tbstatus = new DataTable("tbticket_type");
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
