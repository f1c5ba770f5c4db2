/*
 * Offers three result codes as localized combobox items and as an Id/Name DataTable built from the
 * same list, so both forms stay in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Dm_Results
    {
        public static String GOOD = "0";
        public static String NORMAL = "1";
        public static String BAD = "2";
        /// <summary>
        /// The Vietnamese text passed is the same for all three items, so only the Id and the
        /// lookup key set them apart. Each call builds a new list.
        /// </summary>
        public static List<ItemCombobox> GetResult(GARRERIAMain ftsmain)
        {
        //Thực hiện load Combobox
            return new List<ItemCombobox>
             {
                new ItemCombobox(GOOD, ftsmain.ResourceManager.GetLocalizedText(GOOD, "Hiện trạng")),
                new ItemCombobox(NORMAL, ftsmain.ResourceManager.GetLocalizedText(NORMAL,"Hiện trạng")),
                new ItemCombobox(BAD, ftsmain.ResourceManager.GetLocalizedText(BAD,"Hiện trạng"))
              };
        }

        public static DataTable Dm_Re_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lStatus = GetResult(ftsmain);
            // One row per item, in list order, with string Id and Name columns; no other item data
            // is copied.
            DataTable tbstatus = new DataTable("tbRe_status");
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
