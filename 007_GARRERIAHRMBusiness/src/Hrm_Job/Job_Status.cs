/*
 * Builds a lookup table that maps the result codes "P" and "F" to fixed literal captions, with no
 * resource lookup, and keys the table on the code column.
 */
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    using GARRERIA.Base.Systems;
    using System.Data;
    using System.Runtime.CompilerServices;

    public static class Job_Status
    {
        public static string Pass = "P";
        public static string Fail = "F";

        public static System.Data.DataTable DM_RESULT_STATUS(GARRERIAMain garreriaMain)
        {
            System.Data.DataTable table = new System.Data.DataTable
            {
                TableName = "DM_RESULT_STATUS"
            };
            DataColumn column = table.Columns.Add("VALUES", typeof(string));
            DataColumn column2 = table.Columns.Add("DISPLAY", typeof(string));
            System.Data.DataRow row = table.Rows.Add(new object[] { Pass, "Đạt" });
            System.Data.DataRow row2 = table.Rows.Add(new object[] { Fail, "Rớt" });
            // Clears the Added state of both rows before the table is returned.
            table.AcceptChanges();
            // With VALUES as the key, Rows.Find("F") returns the row for that result.
            table.PrimaryKey = new System.Data.DataColumn[] { table.Columns["VALUES"] };
            return table;
        }
    }
}
