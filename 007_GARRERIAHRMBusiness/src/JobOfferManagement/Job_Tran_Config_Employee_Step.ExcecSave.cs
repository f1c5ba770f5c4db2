/*
 * Decides whether a set of incoming step rows for one job transaction and employee differs from
 * the rows already stored, and passes it to the append routine when it does. The incoming table
 * first goes through ReturnDataByActionName. The stored rows are then loaded after the job
 * transaction, employee, organisation and IsCurrent false are set. Row counts are compared first.
 * Then each incoming row must find a stored row that agrees on every compared field, and the first
 * miss sends the whole incoming table to ExcecAppendnewrows.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Web;
using System.Web.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Copies the business fields from row onto row_org in place and returns that same row_org.
        /// Refoce and Lastest_Action_Name are copied only when both tables have the column, so a
        /// table without them doesn't throw.
        /// </summary>
        private static DataRow ReplateRow(DataRow row_org, DataRow row)
        {
            row_org["Active"] = row["Active"];
            row_org["Name"] = row["Name"];
            row_org["Remark"] = row["Remark"];
            if (row_org.Table.Columns.Contains("Refoce"))
                if (row.Table.Columns.Contains("Refoce"))
                    row_org["Refoce"] = row["Refoce"];
            row_org["No"] = row["No"];
            row_org["Store"] = row["Store"];
            row_org["Code"] = row["Code"];
            // Utl_Upd gets midnight of today, while Date_Upd keeps the current clock time cut to
            // whole seconds, e.g. 14:05:09.731 becomes 14:05:09.
            row_org["Utl_Upd"] = System.DateTime.Today;
            row_org["Date_Upd"] = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            row_org["Org_Toplevel_Id"] = row["Org_Toplevel_Id"];
            row_org["Org_Child_Id"] = row["Org_Child_Id"];
            row_org["Append_By"] = row["Append_By"];
            row_org["Approve_Sts"] = row["Approve_Sts"];
            row_org["Approve_By"] = row["Approve_By"];
            row_org["Approve_Date"] = row["Approve_Date"];
            row_org["Lead_Time"] = row["Lead_Time"];
            row_org["Confirm_By"] = row["Confirm_By"];
            // A null IsCurrent is stored as false, so later Convert.ToBoolean comparisons see a
            // real value.
            row_org["IsCurrent"] = row["IsCurrent"] == DBNull.Value ? false : row["IsCurrent"];
            row_org["Pr_Org_Id"]=row_org["Pr_Org_Id"];
            if (row_org.Table.Columns.Contains("Lastest_Action_Name"))
                if (row.Table.Columns.Contains("Lastest_Action_Name"))
                    row_org["Lastest_Action_Name"] = row["Lastest_Action_Name"];
            return row_org;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable.Select literal; for
        /// example it's becomes it''s.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        private static DataTable ExcecSave(GARRERIAMain BOJobOffer,DataTable data,string Job_Tran_Id,string Employee_Id,string Org_Id="")
        {
            var bo = new Job_Tran_Config_Employee_Step(BOJobOffer,false, false);
            // An error text from the action-name step stops the save and returns the new object's
            // table before LoadData runs.
            var (ErrorText, dataReturn) = ReturnDataByActionName(BOJobOffer, data);
            if (!string.IsNullOrEmpty( ErrorText))
            {
                return bo.DataTable;
            }
            data = dataReturn;
            bo.Job_Tran_Id = Job_Tran_Id;
            bo.Employee_Id = Employee_Id;
            bo.Pr_Org_Id = Org_Id;
            bo.IsCurrent = false;
            bo.LoadData();
            // Nothing stored and nothing incoming means there is nothing to save.
            if (bo.DataTable.Rows.Count == 0)
            {
                if (data.Rows.Count == 0)
                {
                    return bo.DataTable;
                }
            }
            // With no stored rows every incoming row is new, so the append routine gets false
            // here; every later call passes true.
            if (bo.DataTable.Rows.Count == 0)
            {
                return ExcecAppendnewrows(bo, data,false);
            }
            try
            {
                // The first count skips rows marked Deleted; the second compares raw Rows.Count,
                // deleted rows included, so either difference triggers the append.
                if (bo.DataTable.AsEnumerable().Count(dr=>dr.RowState != DataRowState.Deleted) != data.AsEnumerable().Count(dr => dr.RowState != DataRowState.Deleted))
                {
                    return ExcecAppendnewrows(bo,data,true);
                }
                if (bo.DataTable.Rows.Count != data.Rows.Count)
                {
                    return ExcecAppendnewrows(bo, data,true);
                }
            }catch(Exception ex)
            {

            }
            foreach (DataRow row in data.Rows)
            {
                DataRow rowcur = row;
                // The first five fields are matched in the filter string. Store, Lead_Time, No,
                // Refoce, IsCurrent and Pr_Org_Id are then narrowed in memory one at a time. A
                // DBNull in those fields makes Convert throw InvalidCastException, and that throw
                // is outside the try above.
                DataRow[] row_org =bo.DataTable.Select($"Active=N'{EscapeFilterValue(rowcur["Active"])}' AND Name=N'{EscapeFilterValue(rowcur["Name"])}' AND Code=N'{EscapeFilterValue(rowcur["Code"])}' AND Org_Toplevel_Id='{EscapeFilterValue(rowcur["Org_Toplevel_Id"])}' AND Org_Child_Id='{EscapeFilterValue(rowcur["Org_Child_Id"])}'");
                if(row_org.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data,true);
                }
                DataRow[] row_org1 = row_org.Where(dr => Convert.ToBoolean(dr["Store"]) == Convert.ToBoolean(row["Store"])).ToArray();
                if (row_org1.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data, true);
                }
                DataRow[] row_org2 = row_org1.Where(dr => Convert.ToInt32(dr["Lead_Time"]) == Convert.ToInt32(row["Lead_Time"])).ToArray();
                if (row_org2.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data, true);
                }
                DataRow[] row_org3 = row_org2.Where(dr => Convert.ToInt32(dr["No"]) == Convert.ToInt32(row["No"])).ToArray();
                if (row_org3.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data, true);
                }
                DataRow[] row_org4 = row_org3.Where(dr => Convert.ToInt32(dr["Refoce"]) == Convert.ToInt32(row["Refoce"])).ToArray();
                if (row_org4.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data, true);
                }
                DataRow[] row_org5 = row_org4.Where(dr =>Convert.ToBoolean(dr["IsCurrent"]) == Convert.ToBoolean(row["IsCurrent"])).ToArray();
                if (row_org5.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data, true);
                }
                // The stored row's organisation is compared with the Org_Id argument itself, not
                // with a value from the incoming row.
                DataRow[] row_org6 = row_org5.Where(dr =>Convert.ToString( dr["Pr_Org_Id"]) == Org_Id).ToArray();
                if (row_org6.Length == 0)
                {
                    return ExcecAppendnewrows(bo, data, true);
                }
            }
            // Reaching here means every incoming row matched some stored row on all fields, so the
            // stored table is returned unchanged. Matching is not one-to-one: one stored row may
            // satisfy several incoming rows.
            return bo.DataTable;
        }
    }
}
