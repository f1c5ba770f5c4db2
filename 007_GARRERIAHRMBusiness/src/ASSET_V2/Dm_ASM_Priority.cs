/*
 * Supplies three fixed priority codes and turns them into combobox items and into a three-column
 * DataTable. Asm_Priority is built from GetAllStatus, so both show the same order (high, normal,
 * low) and the same names, which are fetched by code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_ASM_Priority
    {
        public Dm_ASM_Priority()
        {
        }

        public static string HIGHT = "HIGHT";
        public static string NORMAL = "NORMAL";
        public static string LOW = "LOW";

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            // The third argument becomes Tag and ends up in the "Print" column. For this item it
            // is "HIGH", while the ID stays "HIGHT".
            lst.Add(new ItemCombobox(HIGHT, ftsmain.ResourceManager.GetLocalizedText(HIGHT, "Cao").ToString(), "HIGH"));
            lst.Add(new ItemCombobox(NORMAL, ftsmain.ResourceManager.GetLocalizedText(NORMAL, "Bình thường").ToString(), "NORMAL"));
            lst.Add(new ItemCombobox(LOW, ftsmain.ResourceManager.GetLocalizedText(LOW, "Thấp").ToString(), "LOW"));
            return lst;
        }

        public static DataTable Asm_Priority(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = GetAllStatus(ftsmain);
            DataTable table = new DataTable("Asm_Priority");

            // The columns are added without a type, so all three hold strings. For example, the
            // first row becomes ID "HIGHT", NAME the localized text and Print "HIGH".
            DataColumn colid = table.Columns.Add("ID");
            DataColumn colname = table.Columns.Add("NAME");
            DataColumn coltag = table.Columns.Add("Print");

            foreach (ItemCombobox item in lst)
            {
                DataRow row = table.NewRow();
                row["ID"] = item.Id;
                row["NAME"] = item.Name;
                row["Print"] = item.Tag;
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
