/*
 * Builds an in-memory lookup table of the three question groups, each with an ID and a localized
 * FULL_NAME, ready to be used as starting data.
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
    public static class Dm_Question_Group
    {
        public static string HRM_REC = "HRM_REC";
        public static string HRM_TRAINING = "HRM_TRAINING";
        public static string HRM_ABOUT = "HRM_ABOUT";
        public static DataTable DM_QUESTION_GROUP(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "DM_QUESTION_GROUP";
            DataColumn Id = dt.Columns.Add("ID", System.Type.GetType("System.String"));
            DataColumn NameEN = dt.Columns.Add("FULL_NAME", System.Type.GetType("System.String"));

            // ID is the primary key, so adding a second row with the same ID throws a
            // ConstraintException.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };

            // Each name is looked up under "Dm_Question_Group" followed by the ID, e.g.
            // "Dm_Question_GroupHRM_REC", with the English text passed as the second argument.
            dt.Rows.Add(new object[] { HRM_REC, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Group"+HRM_REC, "Recruitment") });
            dt.Rows.Add(new object[] { HRM_TRAINING, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Group"+HRM_TRAINING, "Training") });
            dt.Rows.Add(new object[] { HRM_ABOUT, garreriaMain.ResourceManager.GetLocalizedText("Dm_Question_Group"+HRM_ABOUT, "About us") });

            dt.AcceptChanges();
            return dt;
        }
    }
}
