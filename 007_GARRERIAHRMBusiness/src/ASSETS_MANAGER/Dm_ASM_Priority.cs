/*
 * Provides the three asset priority levels as localized combobox items, and turns that same list
 * into a DataTable for data-bound controls so that both forms always hold the same entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Dm_ASM_Priority
    {
        /// <summary>
        /// These fields are static but not readonly, so assigning one changes the Id and lookup key
        /// of every item built afterwards.
        /// </summary>
        public static String HIGHT = "0";
        public static String NORMAL = "1";
        public static String LOW = "2";
        /// <summary>
        /// Every item gets "0" as its third constructor argument, which Asm_Priority copies into
        /// its Tag column.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            //Thực hiện load Combobox
            return new List<ItemCombobox>
             {
                new ItemCombobox(HIGHT, ftsmain.ResourceManager.GetLocalizedText(HIGHT, "Cao"),"0"),
                new ItemCombobox(NORMAL, ftsmain.ResourceManager.GetLocalizedText(NORMAL, "Bình thường"),"0"),
                new ItemCombobox(LOW, ftsmain.ResourceManager.GetLocalizedText(LOW, "Thấp"),"0")
              };
        }

        public static DataTable Asm_Priority(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lStatus = GetAllStatus(ftsmain);
            // Columns are added by name only, so all three hold strings. Rows follow the order
            // GetAllStatus returns, and each call yields a fresh table.
            DataTable tbstatus = new DataTable("lPriority");
            DataColumn col_id = tbstatus.Columns.Add("Id");
            DataColumn col_name = tbstatus.Columns.Add("Name");
            DataColumn col_tag = tbstatus.Columns.Add("Tag");
            foreach (ItemCombobox item in lStatus)
            {
                DataRow row = tbstatus.NewRow();
                row["Id"] = item.Id;
                row["Name"] = item.Name;
                row["Tag"] = item.Tag;
                tbstatus.Rows.Add(row);
            }
            return tbstatus;
        }
    }
}
