/*
 * Declares the string codes for report statuses and exposes them as localized Id/Name pairs,
 * either as a list of ItemCombobox or as a two-column DataTable. DG_DM_STATUS_REPORT builds its
 * rows from ListDgTypeReport, so both outputs carry the same codes in the same order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Khai báo trạng thái báo cáo
    /// </summary>
    public static class Dg_Status_Report
    {
        public static string CANCEL = "cancel";
        public static string HASNT_COME = "hasnt_come";
        public static string COMMING = "comming";
        public static string ARRIVED = "arrived";
        public static string OVERDUE = "overdue";
        /// <summary>
        /// Each code is also the key passed to GetLocalizedText, with the Vietnamese text as the
        /// default, so Id holds the raw code and Name the display text.
        /// </summary>
        public static List<ItemCombobox> ListDgTypeReport(GARRERIAMain garreRiaMain)
        {
            List<ItemCombobox> ListReport = new List<ItemCombobox>
            {
                new ItemCombobox(CANCEL, garreRiaMain.ResourceManager.GetLocalizedText(CANCEL,"Hủy")),
                new ItemCombobox(HASNT_COME, garreRiaMain.ResourceManager.GetLocalizedText(HASNT_COME,"Chưa đến")),
                new ItemCombobox(COMMING, garreRiaMain.ResourceManager.GetLocalizedText(COMMING,"Sắp đến")),
                new ItemCombobox(ARRIVED, garreRiaMain.ResourceManager.GetLocalizedText(ARRIVED,"Đã đến giờ")),
                new ItemCombobox(OVERDUE, garreRiaMain.ResourceManager.GetLocalizedText(OVERDUE,"Quá hạn"))
            };

            return ListReport;
        }

        public static System.Data.DataTable DG_DM_STATUS_REPORT(GARRERIAMain garreRiaMain)
        {
            List<ItemCombobox> lstDgStatusReport = ListDgTypeReport(garreRiaMain);
            //Item
            System.Data.DataTable dt = new System.Data.DataTable("dtItems");
            // Columns added by name alone are string typed; Id and Name mirror the ItemCombobox
            // properties copied into them below.
            System.Data.DataColumn Id = dt.Columns.Add("Id");
            System.Data.DataColumn Name = dt.Columns.Add("Name");

            foreach (ItemCombobox item in lstDgStatusReport)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr["Id"] = item.Id;
                dr["Name"] = item.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        }
    }
}
