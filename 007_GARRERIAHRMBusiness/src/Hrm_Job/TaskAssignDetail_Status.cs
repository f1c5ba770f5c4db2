/*
 * Defines the two status codes for a task-assignment detail and turns them into localized display
 * names: one at a time, as a keyed DataTable, or as a dictionary. Each lookup joins the
 * "HRM_JOB_TaskAssignDetail_Status." prefix with the code to form a resource key, and passes the
 * code as the second argument.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class TaskAssignDetail_Status
    {
        public TaskAssignDetail_Status()
        {
        }
        /// <summary>
        /// These code strings double as the table's ID values and the dictionary's keys.
        /// </summary>
        public static string Submit = "Submit";
        public static string Finish = "Finish";
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            return garreriaMain.ResourceManager.GetLocalizedText(garreriaMain.GetLocalizeStr("HRM_JOB_TaskAssignDetail_Status.", ID), ID);
        }
        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            var result = new DataTable();
            result.TableName = "HRM_JOB_TaskAssignDetail_Status";
            var colID = result.Columns.Add("ID", typeof(string));
            var colName = result.Columns.Add("Name", typeof(string));
            result.Rows.Add(new object[] { Submit, garreriaMain.ResourceManager.GetLocalizedText(garreriaMain.GetLocalizeStr("HRM_JOB_TaskAssignDetail_Status.", Submit), Submit)});
            result.Rows.Add(new object[] { Finish, garreriaMain.ResourceManager.GetLocalizedText(garreriaMain.GetLocalizeStr("HRM_JOB_TaskAssignDetail_Status.", Finish), Finish)});
            // Marks the rows Unchanged, so the table reports no pending edits.
            result.AcceptChanges();
            // Keying on ID lets callers use Rows.Find with a status code.
            result.PrimaryKey = new DataColumn[] { result.Columns["ID"] };
            return result;
        }
        /// <summary>
        /// The initializer would throw if Submit and Finish held equal strings.
        /// </summary>
        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            return new Dictionary<string, string>()
            {
                {Submit, garreriaMain.ResourceManager.GetLocalizedText(garreriaMain.GetLocalizeStr("HRM_JOB_TaskAssignDetail_Status.", Submit), Submit)},
                {Finish, garreriaMain.ResourceManager.GetLocalizedText(garreriaMain.GetLocalizeStr("HRM_JOB_TaskAssignDetail_Status.", Finish), Finish)},
            };
        }
    }
}
