/*
 * Lists the four maintenance type codes as localized combobox items and copies them into a
 * two-column DataTable for binding. Both forms come from GetAllStatus, so adding an entry there
 * adds it to both.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Dm_Asm_Maintenace_Type
    {
        /// <summary>
        /// The codes run "0" to "3" and double as localization keys; they are not readonly, so
        /// reassigning one changes every item built afterwards.
        /// </summary>
        public static String CALENDAR = "0";
        public static String PRODUCT = "1";
        public static String WORKING_TIME = "2";
        public static String OTHER = "3";

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            //Thực hiện load Combobox
            return new List<ItemCombobox>
             {
                new ItemCombobox(CALENDAR, ftsmain.ResourceManager.GetLocalizedText(CALENDAR, "Theo lịch")),
                new ItemCombobox(PRODUCT, ftsmain.ResourceManager.GetLocalizedText(PRODUCT, "Theo sản lượng")),
                new ItemCombobox(WORKING_TIME, ftsmain.ResourceManager.GetLocalizedText(WORKING_TIME, "Theo giờ làm việc")),
                new ItemCombobox(OTHER, ftsmain.ResourceManager.GetLocalizedText(OTHER,"Khác"))
              };
        }

        public static DataTable Maintence_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lStatus = GetAllStatus(ftsmain);
            // Only Id and Name are copied, as string columns; any Tag on the items is not carried
            // into the table. Rows keep the list order, with OTHER last.
            DataTable tbstatus = new DataTable("tbmaintencepr");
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
