/*
 * Provides the fixed set of feedback status codes and turns them into localized display names.
 * GetName looks up one code and falls back to the raw code when no text exists. GetDataTable
 * builds a small two-column lookup table of every status, keyed by code, for binding or lookups.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public class FeedBack_Status
    {
        public FeedBack_Status() { }
        /// <summary>
        /// Status codes stored as strings; each one is appended to the resource key prefix to find
        /// its localized name.
        /// </summary>
        public static string DRAFT = "01";
        public static string WITHDRAW = "99";
        public static string SENT = "A2";
        public static string ANSWERED = "A3";
        public static string EMAILED = "A4";

        public static string GetName(GARRERIAMain garreRiaMain, string ID)
        {
            // The ID itself is the fallback, so an unknown or untranslated code shows as its raw
            // value rather than empty text.
            return garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Status." + ID, ID);

        }

        public static DataTable GetDataTable(GARRERIAMain garreRiaMain)
        {

            DataTable table = new DataTable();
            table.TableName = "HR_FEEDBACK_STATUS";
            var columnTranId = table.Columns.Add("TID", typeof(System.String));
            var columnName = table.Columns.Add("NAME", typeof(System.String));
            // Rows are added in display order (sent, answered, emailed, draft, withdrawn), not in
            // the order the fields are declared; each name falls back to fixed Vietnamese text.
            table.Rows.Add(new object[] { SENT, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Status." + SENT, "Đã gửi") });
            table.Rows.Add(new object[] { ANSWERED, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Status." + ANSWERED, "Đã trả lời") });
            table.Rows.Add(new object[] { EMAILED, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Status." + EMAILED, "Đã email") });
            table.Rows.Add(new object[] { DRAFT, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Status." + DRAFT, "Nháp") });
            table.Rows.Add(new object[] { WITHDRAW, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Status." + WITHDRAW, "Rút lại") });

            // AcceptChanges marks every row Unchanged, so the table holds no pending changes; the
            // primary key on TID then lets callers use Rows.Find by code.
            table.AcceptChanges();
            table.PrimaryKey = new[] { table.Columns["TID"] };
            return table;
        }
    }
}
