/*
 * Builds a new DataTable named ListTable that lists the importable HRM data sets, one string row
 * per set, in a fixed order. Each row's description is read from the caller's ResourceManager
 * using a key and an English text. Nothing is cached or shared, so each call returns a separate
 * table that the caller can change freely.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Common;
using Newtonsoft.Json;
using RestSharp;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.Common
{
    public partial class Json_Data : ObjectBase
    {
        #region Method
        /// <summary>
        /// Returns one row per importable data set, in the order added. The cast of ftsmain with
        /// "as" yields null for any object that is not a GARRERIAMainBase, so each ResourceManager
        /// lookup below would throw NullReferenceException.
        /// </summary>
        public static DataTable GetListTableName(GARRERIAMain ftsmain)
        {
            DataTable tableList = new DataTable("ListTable");
            // System.Type.GetType("System.String") resolves to typeof(string), so all four columns
            // hold text. The row order set below is the only order the table has.
            DataColumn tablename = tableList.Columns.Add("TableName", System.Type.GetType("System.String"));
            DataColumn desc = tableList.Columns.Add("Desc", System.Type.GetType("System.String"));
            // Despite its name, Count holds a key string, not a number. For action rows it repeats
            // the TableName value; for numbered tables it is a group name such as "Group01".
            DataColumn count = tableList.Columns.Add("Count", System.Type.GetType("System.String"));
            // GetTable is empty for action rows and names a getter only for the numbered tables.
            // For example, the Table09 row carries "GetTable09".
            DataColumn gettable = tableList.Columns.Add("GetTable", System.Type.GetType("System.String"));

            // The array order must match the column order above: name, description, Count key,
            // getter. Each ResourceManager lookup passes a key built as "hrm_import_table_name_"
            // plus the lowercased set name.
            tableList.Rows.Add(new object[] { Actions.AUTHORIZE, ftsmain.ResourceManager["hrm_import_table_name_authorize", "Authorize"], Actions.AUTHORIZE, "" });
            tableList.Rows.Add(new object[] { Actions.INTERNALAUTHENTICATION, ftsmain.ResourceManager["hrm_import_table_name_internalauthentication", "Internal authentication"], Actions.INTERNALAUTHENTICATION, "" });
            tableList.Rows.Add(new object[] { Actions.EMPLOYEEINFO, ftsmain.ResourceManager["hrm_import_table_name_employeeinfo", "Employee info"], Actions.EMPLOYEEINFO, "" });
            tableList.Rows.Add(new object[] { Actions.EMPLOYEESOCIALINSURANCEINFO, ftsmain.ResourceManager["hrm_import_table_name_employeesocialinsuranceinfo", "Employee social insurance info"], Actions.EMPLOYEESOCIALINSURANCEINFO, "" });
            tableList.Rows.Add(new object[] { Actions.EMPLOYEERELATIONINFO, ftsmain.ResourceManager["hrm_import_table_name_employeerelationinfo", "Employee relation info"], Actions.EMPLOYEERELATIONINFO, "" });
            tableList.Rows.Add(new object[] { Actions.EMPLOYMENTCONTRACTINFO, ftsmain.ResourceManager["hrm_import_table_name_employmentcontractinfo", "Employment contract info"], Actions.EMPLOYMENTCONTRACTINFO, "" });
            tableList.Rows.Add(new object[] { Actions.FAMILYRELATIONINFO, ftsmain.ResourceManager["hrm_import_table_name_familyrelationinfo", "Family relation info"], Actions.FAMILYRELATIONINFO, "" });
            tableList.Rows.Add(new object[] { Actions.PARTTIMECONTRACTINFO, ftsmain.ResourceManager["hrm_import_table_name_parttimecontractinfo", "Part-time contract info"], Actions.PARTTIMECONTRACTINFO, "" });
            // Table09, Table10 and Table11 share the Count value "Group01", so any grouping by
            // Count puts these three rows together.
            tableList.Rows.Add(new object[] { "Table09", ftsmain.ResourceManager["hrm_import_table_name_table09", "Table 09"], "Group01", "GetTable09" });
            tableList.Rows.Add(new object[] { "Table10", ftsmain.ResourceManager["hrm_import_table_name_table10", "Table 10"], "Group01", "GetTable10" });
            tableList.Rows.Add(new object[] { "Table11", ftsmain.ResourceManager["hrm_import_table_name_table11", "Table 11"], "Group01", "GetTable11" });
            tableList.Rows.Add(new object[] { Actions.PERSONALIDENTIFICATION, ftsmain.ResourceManager["hrm_import_table_name_personalidentification", "Personal identification"], Actions.PERSONALIDENTIFICATION, "" });
            // Table13 and Table14 form a second set under "Group02".
            tableList.Rows.Add(new object[] { "Table13", ftsmain.ResourceManager["hrm_import_table_name_table13", "Table 13"], "Group02", "GetTable13" });
            tableList.Rows.Add(new object[] { "Table14", ftsmain.ResourceManager["hrm_import_table_name_table14", "Table 14"], "Group02", "GetTable14" });
            tableList.Rows.Add(new object[] { Actions.PERSONALRELATION, ftsmain.ResourceManager["hrm_import_table_name_personalrelation", "Personal relation"], Actions.PERSONALRELATION, "" });
            tableList.Rows.Add(new object[] { Actions.PERSONALRELATIONINFO, ftsmain.ResourceManager["hrm_import_table_name_personalrelationinfo", "Personal relation info"], Actions.PERSONALRELATIONINFO, "" });
            tableList.Rows.Add(new object[] { Actions.TEMPCONTRACTINFO, ftsmain.ResourceManager["hrm_import_table_name_tempcontractinfo", "Temporary contract info"], Actions.TEMPCONTRACTINFO, "" });
            tableList.Rows.Add(new object[] { Actions.JOB, ftsmain.ResourceManager["hrm_import_table_name_job", "Job"], Actions.JOB, "" });
            // Table19 uses Actions.PERSONALRELATIONINFO as its Count value, so grouping by Count
            // places it with the Personal relation info row added earlier.
            tableList.Rows.Add(new object[] { "Table19", ftsmain.ResourceManager["hrm_import_table_name_table19", "Table 19"], Actions.PERSONALRELATIONINFO, "" });


            // The returned table has 19 rows in the order they were added.
            return tableList;
        }
        #endregion
    }
}
