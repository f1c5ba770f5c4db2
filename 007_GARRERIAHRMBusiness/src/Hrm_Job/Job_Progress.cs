/*
 * Builds small lookup tables for job progress steps and contract sending states, each pairing a
 * stored code in VALUES with a caption in DISPLAY. Captions come from the main object's resource
 * manager under the key "CAP_" plus the code, with built-in text used as the fallback. The public
 * static fields hold those codes and are read by both methods, so they serve as the stored values
 * and the resource key suffixes at once. Each call returns a new table that has no pending changes
 * and is keyed on VALUES.
 */
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    using GARRERIA.Base.Systems;
    using System.Data;
    using System.Runtime.CompilerServices;

    public static class Job_Progress
    {
        /// <summary>
        /// Progress codes "1" through "4" run in step order; I, for example, yields the resource
        /// key "CAP_1".
        /// </summary>
        public static string I = "1";
        public static string II = "2";
        public static string III = "3";
        public static string IV = "4";
        /// <summary>
        /// Unlike the numeric codes, these are words, so their resource keys read "CAP_Send" and
        /// "CAP_Received".
        /// </summary>
        public static string SEND = "Send";
        public static string RECEIVED = "Received";

        public static System.Data.DataTable DM_PROGRESS(GARRERIAMain garreriaMain)
        {
            System.Data.DataTable table = new System.Data.DataTable
            {
                TableName = "DM_PROGRESS"
            };
            System.Data.DataColumn column = table.Columns.Add("VALUES", typeof(string));
            System.Data.DataColumn column2 = table.Columns.Add("DISPLAY", typeof(string));
            System.Data.DataRow row = table.Rows.Add(new object[] { I, garreriaMain.ResourceManager.GetLocalizedText("CAP_" + I, "Chờ sơ tuyển") });
            System.Data.DataRow row2 = table.Rows.Add(new object[] { II, garreriaMain.ResourceManager.GetLocalizedText("CAP_" + II, "Chờ phỏng vấn") });
            System.Data.DataRow row3 = table.Rows.Add(new object[] { III, garreriaMain.ResourceManager.GetLocalizedText("CAP_" + III, "Chờ kết quả") });
            System.Data.DataRow row4 = table.Rows.Add(new object[] { IV, garreriaMain.ResourceManager.GetLocalizedText("CAP_" + IV, "Chờ tuyển dung") });
            // Marks the added rows Unchanged, so consumers that look for pending changes see none
            // in this table.
            table.AcceptChanges();
            // The key is set after the rows exist, so equal codes in the static fields would make
            // this assignment throw; once set, Rows.Find can look up a caption by its code.
            table.PrimaryKey = new System.Data.DataColumn[] { table.Columns["VALUES"] };
            return table;
        }

        public static System.Data.DataTable DM_SENDHD(GARRERIAMain garreriaMain)
        {
            System.Data.DataTable table = new System.Data.DataTable
            {
                TableName = "DM_SENDHD"
            };
            System.Data.DataColumn column = table.Columns.Add("VALUES", typeof(string));
            System.Data.DataColumn column2 = table.Columns.Add("DISPLAY", typeof(string));
            System.Data.DataRow row = table.Rows.Add(new object[] { SEND, garreriaMain.ResourceManager.GetLocalizedText("CAP_" + SEND, "Send") });
            System.Data.DataRow row2 = table.Rows.Add(new object[] { RECEIVED, garreriaMain.ResourceManager.GetLocalizedText("CAP_" + RECEIVED, "Received") });
            table.AcceptChanges();
            table.PrimaryKey = new System.Data.DataColumn[] { table.Columns["VALUES"] };
            return table;
        }
    }
}
