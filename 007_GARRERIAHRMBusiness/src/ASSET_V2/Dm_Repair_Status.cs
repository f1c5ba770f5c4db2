/*
 * Lists six repair states as localized combobox items and as a two-column DataTable named
 * "Repair_status". The table is built from GetAllStatus, so both keep the same order, which
 * follows the constant declarations from INIT to CANCEL. Adding a state means adding both a
 * constant and a list entry in this class.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Repair_Status
    {
        public Dm_Repair_Status()
        { 
        }

        public static string INIT = "INIT";
        public static string CHECK = "CHECK";
        public static string APPROVE = "APPROVE";
        public static string PROCESS = "PROCESS";
        public static string DONE = "DONE";
        public static string CANCEL = "CANCEL";

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            // Id is the code. Name is the text returned for that code, with the literal given as
            // the second argument, turned into a string by ToString.
            lst.Add(new ItemCombobox(INIT,ftsmain.ResourceManager.GetLocalizedText(INIT,"Lập phiếu").ToString()));
            lst.Add(new ItemCombobox(CHECK, ftsmain.ResourceManager.GetLocalizedText(CHECK, "Kiểm tra").ToString()));
            lst.Add(new ItemCombobox(APPROVE, ftsmain.ResourceManager.GetLocalizedText(APPROVE, "Duyệt").ToString()));
            lst.Add(new ItemCombobox(PROCESS, ftsmain.ResourceManager.GetLocalizedText(PROCESS, "XL yêu cầu").ToString()));
            lst.Add(new ItemCombobox(DONE, ftsmain.ResourceManager.GetLocalizedText(DONE, "Hoàn thành").ToString()));
            lst.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL, "Hủy").ToString()));
            return lst;
        }

        public static DataTable Repair_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = GetAllStatus(ftsmain);
            DataTable table = new DataTable("Repair_status");
            DataColumn colid = table.Columns.Add("ID");
            DataColumn colname = table.Columns.Add("NAME");

            // Each item becomes one row. The table holds six rows, with ID "INIT" first and
            // "CANCEL" last.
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
