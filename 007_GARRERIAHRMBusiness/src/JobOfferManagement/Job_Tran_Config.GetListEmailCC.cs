/*
 * Finds the CC recipients for a job transaction and splits an organization's manager rows into
 * checker and approver tables. GetListEmailCC tries up to three queries, from most to least
 * specific: by employee, then by position, then by organization alone. It stops at the first that
 * returns rows, cleans the employee list in that result's first row, and returns it only if the
 * current status is allowed for that row. GetManagerOrg works only in memory on a table the caller
 * has already loaded: it filters that table to one organization and sorts its distinct rows by
 * status into a Job_Step. The two methods share no state.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Runtime.Remoting.Lifetime;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        /// <summary>
        /// Returns a comma-joined list of employee ids, or an empty string. An empty employee_id or
        /// position_id skips the lookup that needs it.
        /// </summary>
        public static string GetListEmailCC(GARRERIAMain ftsmain, string job_tran_id, string pr_organization_id, string job_tran_status_id, string employee_id = "", string position_id = "")
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            string emailCC = string.Empty;
            DataTable data = null;

            //Chuc vu
            if (!string.IsNullOrEmpty(employee_id))
            {
                var param = "EMP_ID={0}|{1}{2}|{3}{4}|LM_ID={5}".WxSplit("TRAN_ID".SqlParam(), "TRAN_ID".SqlParamIn(),
                   "TRAN_ID".SqlParam(), "EMP_ID".SqlParamIn(), "EMP_ID".SqlParam(), "LM_ID".SqlString());

                sql = Job_Tran_Config_Sql.EMMAIL_CC.WxParams(param);
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "TRAN_ID", DbType.String, job_tran_id);
                // The employee id is bound with a % character on each side, while TRAN_ID is bound
                // as the plain value.
                ftsmain.DbMain.AddInParameter(dbCommand, "EMP_ID", DbType.String, "%" + employee_id + "%");
                data = ftsmain.DbMain.LoadDataTable(dbCommand, Constants.CommandType.Text);
            }


            // The position lookup runs only if the employee lookup was skipped or found no rows.
            if (data == null || data.Rows.Count == 0)
            {
                if(!string.IsNullOrEmpty(position_id))
                {
                    var param = "TRAN_ID={0}|{1}{2}|{3}{4}|POS_ID={5}".WxSplit("TRAN_ID".SqlParam(), "PR_ORGANIZATION_ID".SqlParamIn(),
                       "PR_ORGANIZATION_ID".SqlParam(), "POS_ID".SqlParamIn(), "POS_ID".SqlParam(), "MP_ID".SqlString());

                    sql = Job_Tran_Config_Sql.EMMAIL_CC2.WxParams(param);
                    dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(dbCommand, "TRAN_ID", DbType.String, job_tran_id);
                    ftsmain.DbMain.AddInParameter(dbCommand, "PR_ORGANIZATION_ID", DbType.String, pr_organization_id);
                    ftsmain.DbMain.AddInParameter(dbCommand, "POS_ID", DbType.String, position_id);
                    data = ftsmain.DbMain.LoadDataTable(dbCommand, Constants.CommandType.Text);
                }                
            }

            // The organization-wide query is the last resort. It still runs when both optional ids
            // are empty, so a call that finds nothing earlier always makes at least this query.
            if(data == null || data.Rows.Count == 0)
            {
                 var param = "TRAN_ID={0}|{1}{2}".WxSplit("TRAN_ID".SqlParam(), "PR_ORGANIZATION_ID".SqlParamIn(),
                       "PR_ORGANIZATION_ID".SqlParam());

                sql = Job_Tran_Config_Sql.EMMAIL_CC3.WxParams(param);
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "TRAN_ID", DbType.String, job_tran_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "PR_ORGANIZATION_ID", DbType.String, pr_organization_id);
               
                data = ftsmain.DbMain.LoadDataTable(dbCommand, Constants.CommandType.Text);
            }
            

            if (data != null)
            {
                if (data.Rows.Count > 0)
                {
                    // Only the first row is read. The text is treated like an array literal: with
                    // brackets and quotes removed, ["12","-3","12"] becomes 12,-3,12. The steps
                    // below then drop -3 and the duplicate, leaving 12.
                    string emailCCList = data.Rows[0]["EMPLOYEE_ID_LIST"].ToString().Replace("[", "").Replace("]", "").Replace("\"", "");
                    char[] chars = new char[] { ',' };
                    // Distinct compares the entries untrimmed, so "12" and " 12" both survive as
                    // separate entries.
                    var listfilterrecep = emailCCList.Split(chars)
                          .Where(c => (c.Trim().StartsWith("-")) == false) // loc nhung ID 
                          .Distinct() // loc nhung ID trung
                          .ToList();

                    foreach (var item in listfilterrecep)
                    {
                        var itemtrim = item.Trim();
                       
                    }

                    // The joined entries keep any spaces they had around them, because only the
                    // "-" check trims.
                    emailCC = string.Join(",", listfilterrecep);

                    string ret = data.Rows[0]["JOB_TRAN_LIST_STATUS_ID"].ToString();
                    
                    // A blank status list falls back to a fixed set: CHECK, APPROVED, CANCEL and
                    // REJECT return the list, and any other status returns an empty string.
                    if (string.IsNullOrEmpty(ret.Trim()))
                    {
                        if (job_tran_status_id.Equals(Job_Tran_Status.CHECK) )
                        {
                            return emailCC;
                        }

                        if (job_tran_status_id.Equals(Job_Tran_Status.APPROVED)
                            || job_tran_status_id.Equals(Job_Tran_Status.CANCEL)
                            || job_tran_status_id.Equals(Job_Tran_Status.REJECT)
                            )
                        {
                            return emailCC;
                        }

                        return string.Empty;
                    }
                    else
                    {
                        // Array.IndexOf uses default string equality, so the match is
                        // case-sensitive. For a list "A, -B", status A returns the CC list, while
                        // status B and status a both return an empty string.
                        var arr = ret.Split(new char[] { ',' }).Select(c => c.Trim()).Where(c => (c.StartsWith("-")) == false).ToArray();
                        // The filter drops entries starting with "-" and trims the rest before
                        // the exact match.
                        // Statuses not listed suppress the CC list entirely.
                        if (Array.IndexOf(arr, job_tran_status_id) != -1 )
                        {
                            return emailCC;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
                else
                {
                    // No rows from any query means emailCC still holds its initial empty string.
                    return emailCC;
                }
            }
            // Reached only when the loaded table is null, so the result is again empty.
            return emailCC;
        }

        /// <summary>
        /// Groups the manager rows of one organization by status. Checked rows go to Dm_Checker and
        /// approved rows go to Dm_Approver, each kept once per organization id, organization code
        /// and employee id.
        /// </summary>
        public static Job_Step GetManagerOrg(DataTable Full_Managers, string OrgId)
        {
            var listPrOrg = OrgId;

            Job_Step job_Step = new Job_Step();
            job_Step.listPrOrg = listPrOrg;
            // Equals makes the organization match exact and case-sensitive against OrgId.
            var listDmOrg = Full_Managers.AsEnumerable().Where(r => (r.Field<string>("PR_ORGANIZATION_ID")).Equals(listPrOrg));
            // CopyToDataTable throws on an empty sequence, so a schema-only Clone stands in when
            // no row matches. The loop below then adds nothing.
            var dt = listDmOrg.Any() ? listDmOrg.CopyToDataTable() : Full_Managers.Clone();

            DataTable Dm_Checker = new DataTable("Dm_Checker");
            DataColumn pr_organization_id = Dm_Checker.Columns.Add("PR_ORGANIZATION_ID", System.Type.GetType("System.String"));
            DataColumn pr_organization_code = Dm_Checker.Columns.Add("PR_ORGANIZATION_CODE", System.Type.GetType("System.String"));
            DataColumn employee_id = Dm_Checker.Columns.Add("EMPLOYEE_ID", System.Type.GetType("System.String"));
            // The three-column primary key lets Rows.Find detect a repeated organization and
            // employee combination.
            DataTable table1 = Dm_Checker; DataColumn[] PrimaryKeyColumns1 = new DataColumn[3];
            PrimaryKeyColumns1[0] = Dm_Checker.Columns[System.String.Format("PR_ORGANIZATION_ID")];
            PrimaryKeyColumns1[1] = Dm_Checker.Columns[System.String.Format("PR_ORGANIZATION_CODE")];
            PrimaryKeyColumns1[2] = Dm_Checker.Columns[System.String.Format("EMPLOYEE_ID")];
            table1.PrimaryKey = PrimaryKeyColumns1;
            
            DataTable Dm_Approver = new DataTable("Dm_Approver");
            DataColumn pr_organization_id2 = Dm_Approver.Columns.Add("PR_ORGANIZATION_ID", System.Type.GetType("System.String"));
            DataColumn pr_organization_code2 = Dm_Approver.Columns.Add("PR_ORGANIZATION_CODE", System.Type.GetType("System.String"));
            DataColumn employee_id2 = Dm_Approver.Columns.Add("EMPLOYEE_ID", System.Type.GetType("System.String"));
            DataTable table2 = Dm_Approver; DataColumn[] PrimaryKeyColumns2 = new DataColumn[3];
            PrimaryKeyColumns2[0] = Dm_Approver.Columns[System.String.Format("PR_ORGANIZATION_ID")]; 
            PrimaryKeyColumns2[1] = Dm_Approver.Columns[System.String.Format("PR_ORGANIZATION_CODE")]; 
            PrimaryKeyColumns2[2] = Dm_Approver.Columns[System.String.Format("EMPLOYEE_ID")]; 
            table2.PrimaryKey = PrimaryKeyColumns2;
            

            foreach (DataRow r in dt.Rows) {

                // Rows whose status is neither CHECKED nor APPROVED are left out of both tables.
                if (r["JOB_TRAN_LIST_STATUS_ID"].ToString().EqualsIgnoreCase(Job_Tran_Status.CHECKED))
                {
                    // The key is checked before adding, because Rows.Add throws a
                    // ConstraintException on a duplicate primary key.
                    if (Dm_Checker.Rows.Find(new object[] { r["PR_ORGANIZATION_ID"], r["PR_ORGANIZATION_CODE"], r["EMPLOYEE_ID"] }) == null)
                    {
                        DataRow newRow;
                        newRow = Dm_Checker.Rows.Add( new object[] { r["PR_ORGANIZATION_ID"],  r["PR_ORGANIZATION_CODE"], r["EMPLOYEE_ID"]});
                    }

                }
                else if (r["JOB_TRAN_LIST_STATUS_ID"].ToString().EqualsIgnoreCase(Job_Tran_Status.APPROVED))
                {
                    // The same duplicate guard applies to approvers, so one employee can appear in
                    // both tables but only once in each.
                    if (Dm_Approver.Rows.Find(new object[] { r["PR_ORGANIZATION_ID"], r["PR_ORGANIZATION_CODE"], r["EMPLOYEE_ID"] }) == null)
                    {
                        DataRow newRow;
                        newRow = Dm_Approver.Rows.Add( new object[] { r["PR_ORGANIZATION_ID"],  r["PR_ORGANIZATION_CODE"], r["EMPLOYEE_ID"]});
                    }
                }
            }

            // Both tables are always set, and they are empty when the organization has no checked
            // or approved rows.
            job_Step.Dm_Checker = Dm_Checker;
            job_Step.Dm_Approver = Dm_Approver;
            return job_Step;
        }

       
    }
}
