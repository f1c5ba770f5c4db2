/*
 * Builds an in-memory lookup table of the four question statuses, each ID paired with a localized
 * FULL_NAME under an ID primary key.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Question
{
    /// <summary>
    /// dùng tạo data bắt đầu
    /// </summary>
    public static class Dm_Question_Status
    {
        /// <summary>
        /// These public static fields are plain mutable strings, so the rows take whatever values
        /// they hold when DM_QUESTION_STATUS runs.
        /// </summary>
        public static string FINISH = "FINISH";// kết thúc
        public static string CANCEL = "CANCEL";// Huỷ bỏ
        public static string SCORE = "SCORE";// Hoàn thành
        public static string BEING = "BEING";// Đang thực hiện
        public static DataTable DM_QUESTION_STATUS(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "DM_QUESTION_STATUS";
            DataColumn Id = dt.Columns.Add("ID", System.Type.GetType("System.String"));
            DataColumn NameEN = dt.Columns.Add("FULL_NAME", System.Type.GetType("System.String"));

            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };

            // The resource key is "Dm_Question_Status" followed by the ID, e.g.
            // "Dm_Question_StatusSCORE", paired with the English text "Completed".
            dt.Rows.Add(new object[] { FINISH, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Status"+ FINISH, "End") });
            dt.Rows.Add(new object[] { CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Status"+ CANCEL, "Cancel") });
            dt.Rows.Add(new object[] { SCORE, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Status"+ SCORE, "Completed") });
            dt.Rows.Add(new object[] { BEING, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Status"+ BEING, "On going") });

            // AcceptChanges marks the rows as unchanged, so the returned table reports no pending
            // additions.
            dt.AcceptChanges();
            return dt;
        }
    }
}
