/*
 * Defines four fixed repair class codes and exposes them as localized combobox items and as a
 * two-column DataTable "Repair_Class". Repair_Class reads GetAllStatus, so both share one order:
 * broken, error, maintenance, other. That order differs from the order in which the constants are
 * declared.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Repair_Class
    {
        public Dm_Repair_Class()
        {
        }

        public static string BROKEN = "BROKEN";
        public static string OTHER = "OTHER";
        public static string ERROR = "ERROR";
        public static string MAINTENANCE = "MAINTENANCE";    

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            // Each item pairs the code, stored as Id, with the text fetched by that code, stored
            // as Name. The literal is passed as the second argument.
            lst.Add(new ItemCombobox(BROKEN, ftsmain.ResourceManager.GetLocalizedText(BROKEN, "Hư hỏng").ToString()));
            lst.Add(new ItemCombobox(ERROR, ftsmain.ResourceManager.GetLocalizedText(ERROR, "Sự cố").ToString()));
            lst.Add(new ItemCombobox(MAINTENANCE, ftsmain.ResourceManager.GetLocalizedText(MAINTENANCE, "Bảo dưỡng").ToString()));
            lst.Add(new ItemCombobox(OTHER, ftsmain.ResourceManager.GetLocalizedText(OTHER, "Khác").ToString()));
            return lst;
        }

        public static DataTable Repair_Class(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = GetAllStatus(ftsmain);
            DataTable table = new DataTable("Repair_Class");
            DataColumn colid = table.Columns.Add("ID");
            DataColumn colname = table.Columns.Add("NAME");

            // Each item becomes one row with ID then NAME. The table therefore has four rows, with
            // ID "BROKEN" first and "OTHER" last.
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
