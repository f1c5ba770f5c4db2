/*
 * Supplies two sets of signing codes, sign types and signing progress states. Each set is first
 * built as a list of id and localized name items, and a matching table method copies the Id and
 * Name of each item into a DataTable row in list order. Unlike the other lookups, these
 * localization keys are the bare ids, such as "SIGN", with no class prefix.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Sign
    {
        public Ofm_Sign()
        {

        }
        
        /// <summary>
        /// INITIAL, SIGN and CONSIDER feed GetTypeSign, and the remaining four ids feed
        /// GetSigningProcess.
        /// </summary>
        public static string INITIAL = "INITIAL";
        public static string SIGN = "SIGN";
        public static string CONSIDER = "CONSIDER";
        public static string DRAFT_SIGN = "DRAFT_SIGN";
        public static string SIGNING = "SIGNING";
        public static string DONE_SIGN = "DONE_SIGN";
        public static string CANCEL_SIGN = "CANCEL_SIGN";


        public static List<ItemCombobox> GetTypeSign(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(INITIAL, ftsmain.ResourceManager.GetLocalizedText(INITIAL, "Chấm vào")),
                new ItemCombobox(SIGN, ftsmain.ResourceManager.GetLocalizedText(SIGN, "Ký duyệt")),
                new ItemCombobox(CONSIDER, ftsmain.ResourceManager.GetLocalizedText(CONSIDER, "Xét duyệt")),
            };
        }

        public static DataTable Dm_Type_Sign(GARRERIAMain ftsmain)
        {
            var lst = GetTypeSign(ftsmain);
            // The columns are added without a type, so they default to string. No AcceptChanges or
            // primary key is applied, so the rows stay in Added state and finding one by id needs
            // Select rather than Rows.Find.
            DataTable data = new DataTable("Dm_Type_Sign");
            DataColumn col_id = data.Columns.Add("id");
            DataColumn col_name = data.Columns.Add("name");
            foreach (var item in lst)
            {
                DataRow newdr = data.NewRow();
                newdr["id"] = item.Id;
                newdr["name"] = item.Name;
                data.Rows.Add(newdr);
            }

            return data;
        }

        public static List<ItemCombobox> GetSigningProcess(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(DRAFT_SIGN, ftsmain.ResourceManager.GetLocalizedText(DRAFT_SIGN, "Chưa ký")),
                new ItemCombobox(SIGNING, ftsmain.ResourceManager.GetLocalizedText(SIGNING, "Đang ký")),
                new ItemCombobox(DONE_SIGN, ftsmain.ResourceManager.GetLocalizedText(DONE_SIGN, "Ký xong")),
                new ItemCombobox(CANCEL_SIGN, ftsmain.ResourceManager.GetLocalizedText(CANCEL_SIGN, "Từ chối"))
            };
        }

        public static DataTable  DmSigningProcess(GARRERIAMain ftsmain)
        {
            var lst = GetSigningProcess(ftsmain);
            // The same copy as in Dm_Type_Sign gives four rows, with DRAFT_SIGN first and
            // CANCEL_SIGN last.
            DataTable data = new DataTable("Dm_Signing_Process");
            DataColumn col_id = data.Columns.Add("id");
            DataColumn col_name = data.Columns.Add("name");
            foreach (var item in lst)
            {
                DataRow newdr = data.NewRow();
                newdr["id"] = item.Id;
                newdr["name"] = item.Name;
                data.Rows.Add(newdr);
            }

            return data;
        }
    }
}
