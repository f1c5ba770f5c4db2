/*
 * Holds leave-form helpers for two jobs: filling each employee row's SHIFT_CODES from the
 * HCO_ORG_STOP_SHIFT table, and sending task-service email with any error returned as text. It
 * also holds row predicates that test a row's organization level values against the
 * c7997ce08e2789922a15a3c724e840047 list or the c6d5e227f1271679c65f775d6f8a41b0d collection.
 * These predicates share those two members and read nothing else.
 */
#region

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.JobOfferManagement;
#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        public void SetTimeDataTable(DataTable dt)
        {
            var dtVaLue = dt;
            var list = new[] { "EMPLOYEE_ID" };
            list[0] = "EMPLOYEE_ID";
            var str = dt.MergeIdColumn(list);
            // The id string is split on commas in SQL, so only active rows for the employees in dt
            // come back.
            const string strSqlCommand = "SELECT * FROM HCO_ORG_STOP_SHIFT WHERE EMPLOYEE_ID IN (SELECT * FROM dbo.FT_SPLIT_STRING(@P_EMPLOYEE_ID,',')) AND DELETE_FLAG = 'N' ";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@P_EMPLOYEE_ID", DbType.String, str);
            var rows = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "dtTMP").AsEnumerable();
            // Rows are grouped per employee and their SHIFT_CODE values are joined with ';'. For
            // example, E1 with codes A and B maps to "A;B". Keys come from groups, so ToDictionary
            // sees no duplicates.
            var dictionary = rows.Where((DataRow x) => x.RowState != DataRowState.Deleted)
                .GroupBy((DataRow s) => new { EMPLOYEE_ID = s["EMPLOYEE_ID"].ToString() })
                .Select(g => new
                {
                    EMPLOYEE_ID = g.Key.EMPLOYEE_ID,
                    SHIFT_CODES = string.Join(";", from i in g
                                                   select i["SHIFT_CODE"].ToString())
                })
                .ToDictionary(e => e.EMPLOYEE_ID, e => e.SHIFT_CODES);
            // dt must have a SHIFT_CODES column. Employees with no stop-shift rows keep their old
            // value, and repeated employee rows all get the same string.
            foreach (DataRow item in dt.Rows)
            {
                if (dictionary.TryGetValue(item["EMPLOYEE_ID"].ToString(), out var value))
                {
                    item["SHIFT_CODES"] = value;
                }
            }
        }

        public string SendTaskService()
        {
            // Both catch blocks do the same thing. The caller gets the message text instead of an
            // exception, and an empty string means success.
            Exception exception = null;
            try
            {
                Job_Tran_Config.SendEmail_TaskService(GARRERIAMain, TableName);
            }
            catch (GARRERIAException ex)
            {
                exception = ex;
            }
            catch (Exception ex2)
            {
                exception = ex2;
            }
            if (exception != null)
            {
                return exception.Message;
            }
            return string.Empty;
        }

        private bool ApproveThucNghi(DataRow row)
        {
            // A deleted row's current values can't be read, so the Original version is checked
            // instead.
            if (row.RowState == DataRowState.Deleted)
            {
                return row.Field<string>("ORG_LV_1", DataRowVersion.Original).InList(c7997ce08e2789922a15a3c724e840047);
            }
            return row.Field<string>("ORG_LV_1").InList(c7997ce08e2789922a15a3c724e840047);
        }
        private bool ApproveLvl2(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                return row.Field<string>("ORG_LV_2").InList(c7997ce08e2789922a15a3c724e840047);
            }
            return row.Field<string>("ORG_LV_2", DataRowVersion.Original).InList(c7997ce08e2789922a15a3c724e840047);
        }

        private bool ApproveLvl3(DataRow row)
        {
            // A null or empty collection, or a null structure id, gives false rather than a match.
            if (row["ORGANIZATION_STRUCTURE_ID"] != DBNull.Value && c6d5e227f1271679c65f775d6f8a41b0d != null && c6d5e227f1271679c65f775d6f8a41b0d.Any())
            {
                return c6d5e227f1271679c65f775d6f8a41b0d.Contains(row["ORGANIZATION_STRUCTURE_ID"].ToString());
            }
            return false;
        }

        private bool ApproveLvl2Detail(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                return row.Field<string>("ORG_LV_2").InList(c7997ce08e2789922a15a3c724e840047);
            }
            return row.Field<string>("ORG_LV_2", DataRowVersion.Original).InList(c7997ce08e2789922a15a3c724e840047);
        }

        private bool ApproveLvl3Detail(DataRow row)
        {
            var org= row["ORGANIZATION_STRUCTURE_ID"] != DBNull.Value;
            var sss = row["ORG_LV_3"];
            // A row passes only when both the structure id and ORG_LV_3 are set. ORG_LV_3 is then
            // looked up in the c7997ce08e2789922a15a3c724e840047 list.
            if (org==true && row["ORG_LV_3"] != DBNull.Value)
            {
                return c7997ce08e2789922a15a3c724e840047.Contains(sss.ToString());
            }
            return false;
        }

        private bool ApproveLvl3DetailNew(DataRow row)
        {
            // Deleted rows, a null ORG_LV_3, or an empty collection all give false.
            if (row.RowState != DataRowState.Deleted && row["ORG_LV_3"] != DBNull.Value && c6d5e227f1271679c65f775d6f8a41b0d != null && c6d5e227f1271679c65f775d6f8a41b0d.Any())
            {
                return c6d5e227f1271679c65f775d6f8a41b0d.Contains(row["ORG_LV_3"].ToString());
            }
            return false;
        }
    }
}
