/*
 * Defines transaction type codes and transaction status codes as string fields and turns each
 * group into localized combobox items through ResourceManager.GetLocalizedText. Dg_Dm_Trans_Type
 * and Dg_Dm_Trans_Status copy those items into id/name DataTables named DM_TRANSACTION_TYP and
 * DM_TRANSACTION_STATUS. The first of these is the table Dg_Tank_Trans_Detail adds to its DataSet
 * as a lookup.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Trans_Type
    {
        public static string IMPORT = "IMPORT";
        public static string EXPORT = "EXPORT";
        public static string CHANGE = "CHANGE";
        public static string IMPORT_OTHER = "IMPORT_OTHER";
        public static string EXPORT_OTHER = "EXPORT_OTHER";
        public static string CANCEL = "CANCEL";
        public static string IMPORTING = "IMPORTING";
        public static string APPROVED = "APPROVED";

        /// <summary>
        /// Returns five type items; each call passes the code as the key and a fixed literal as the
        /// second argument to GetLocalizedText.
        /// </summary>
        public static List<ItemCombobox> GetAllType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(IMPORT, ftsmain.ResourceManager.GetLocalizedText(IMPORT, "Nhập kho")),
                new ItemCombobox(EXPORT, ftsmain.ResourceManager.GetLocalizedText(EXPORT, "Xuất kho")),
                new ItemCombobox(CHANGE, ftsmain.ResourceManager.GetLocalizedText(CHANGE, "Đổi bồn")),
                new ItemCombobox(IMPORT_OTHER, ftsmain.ResourceManager.GetLocalizedText(IMPORT_OTHER, "Nhập khác")),
                new ItemCombobox(EXPORT_OTHER, ftsmain.ResourceManager.GetLocalizedText(EXPORT_OTHER, "Xuất khác"))
            };
        }

        /// <summary>
        /// Dg_Tank_Trans_Detail.LoadOtherDm checks for the name DM_TRANSACTION_TYP before adding
        /// this table, so renaming it would make that check always fail.
        /// </summary>
        public static DataTable Dg_Dm_Trans_Type(GARRERIAMain ftsmain)
        {
            var listData = GetAllType(ftsmain);
            var _dataTable = new DataTable("DM_TRANSACTION_TYP");
            DataColumn col00 = _dataTable.Columns.Add("id");
            DataColumn col01 = _dataTable.Columns.Add("name");
            foreach (var item in listData)
            {
                DataRow dr = _dataTable.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                _dataTable.Rows.Add(dr);
            };
            return _dataTable;
        }

        /// <summary>
        /// Only the three status codes are listed here; the type codes are kept separate in
        /// GetAllType.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText(CANCEL, "Hủy")),
                new ItemCombobox(IMPORTING, ftsmain.ResourceManager.GetLocalizedText(IMPORTING, "Đang nhập")),
                new ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText(APPROVED, "Hoàn Tất")),
            };
        }

        public static DataTable Dg_Dm_Trans_Status(GARRERIAMain ftsmain)
        {
            // Rows keep list order, so the first row has id CANCEL.
            var listData = GetAllStatus(ftsmain);
            var _dataTable = new DataTable("DM_TRANSACTION_STATUS");
            DataColumn col00 = _dataTable.Columns.Add("id");
            DataColumn col01 = _dataTable.Columns.Add("name");
            foreach (var item in listData)
            {
                DataRow dr = _dataTable.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                _dataTable.Rows.Add(dr);
            };
            return _dataTable;
        }
    }
}
