/*
 * Builds an in-memory lookup table of question types with an ID primary key and a localized
 * FULL_NAME.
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
    public static class Dm_Question_Type
    {
        public static string CHOOSE = "CHOOSE"; // Chọn đáp án
        /// <summary>
        /// RW is also the type that LoadCountQuestion in Dm_Question_Class passes to its count
        /// query.
        /// </summary>
        public static string RW = "RW"; // Đọc viết
        public static string WRITE = "WRITE";// Ghi âm
        public static string FILE = "FILE";// Tải file
        public static DataTable DM_QUESTION_TYPE(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "DM_QUESTION_TYPE";
            DataColumn Id = dt.Columns.Add("ID", System.Type.GetType("System.String"));
            DataColumn NameEN = dt.Columns.Add("FULL_NAME", System.Type.GetType("System.String"));

            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };

            // Three rows are added, RW, WRITE and FILE, each named under "Dm_Question_Type"
            // followed by its ID, such as "Dm_Question_TypeFILE".
            dt.Rows.Add(new object[] { RW, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Type" + RW, "Read and write") });
            dt.Rows.Add(new object[] { WRITE, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Type" + WRITE, "Audio") });
            dt.Rows.Add(new object[] { FILE, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Type" + FILE, "File loading") });
            // AcceptChanges leaves the rows in the Unchanged state before the table is returned.
            dt.AcceptChanges();
            return dt;
        }
    }
}
