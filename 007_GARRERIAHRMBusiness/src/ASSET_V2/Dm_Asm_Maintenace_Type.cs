/*
 * Lists four fixed maintenance type codes as localized combobox items and as a two-column
 * DataTable named "Maintence_Type". The table is built from GetAllStatus, so an entry added there
 * shows up in both. Both keep the order calendar, product, working time, other.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Asm_Maintenace_Type
    {
        public Dm_Asm_Maintenace_Type()
        {
        }

        public static string CALENDAR = "CALENDAR";
        public static string PRODUCT = "PRODUCT";
        public static string WORKING_TIME = "WORKING_TIME";
        public static string OTHER = "OTHER";

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            // Each item keeps the code as Id. Its Name is the text returned for that same code,
            // with the literal passed as the second argument, turned into a string.
            lst.Add(new ItemCombobox(CALENDAR, ftsmain.ResourceManager.GetLocalizedText(CALENDAR, "Mốc lịch").ToString()));
            lst.Add(new ItemCombobox(PRODUCT, ftsmain.ResourceManager.GetLocalizedText(PRODUCT, "Sản lượng").ToString()));
            lst.Add(new ItemCombobox(WORKING_TIME, ftsmain.ResourceManager.GetLocalizedText(WORKING_TIME, "Giờ làm việc").ToString()));
            lst.Add(new ItemCombobox(OTHER, ftsmain.ResourceManager.GetLocalizedText(OTHER, "Khác").ToString()));
            return lst;
        }

        public static DataTable Maintence_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = GetAllStatus(ftsmain);
            DataTable table = new DataTable("Maintence_Type");

            // There is no third column here, unlike the priority table, because these items are
            // built without a tag.
            DataColumn colid = table.Columns.Add("ID");
            DataColumn colname = table.Columns.Add("NAME");

            foreach (ItemCombobox item in lst)
            {
                DataRow row = table.NewRow();
                row["ID"] = item.Id;
                row["NAME"] = item.Name;
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
