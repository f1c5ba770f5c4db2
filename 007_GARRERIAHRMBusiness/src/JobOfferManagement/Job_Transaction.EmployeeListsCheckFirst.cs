/*
 * Builds '#'-separated id lists from job transaction rows and works out which implementation type
 * applies to an employee. GetListEmpWork merges organization ids parsed from a JSON column with
 * the row's employee and department id lists. GetListEmpTimeKeepingExplain picks out employee ids
 * whose old state matches a given state. GetEmployeeCheckFirst tries an employee match, then an
 * exact organization match, then a parent organization match over the transaction's configured
 * rows, and falls back to a reset-state query when no type is found.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using DevExpress.Xpo.DB.Helpers;
using System.Xml.Serialization;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Transaction : ObjectBase
	{
      

        /// <summary>
        /// Each merge passes an array of id arrays to Functions.Join with '#', and the department
        /// step re-splits the string built so far, so every list ends up in one '#' string.
        /// </summary>
        private string GetListEmpWork(DataRow dsJobTransaction, DataRow dr)
        {
            string strListEmp = string.Empty;
            string pr_organization_id = string.Empty;
            string[] arrOrg = new string[0];
            // The column is optional; without it arrOrg stays an empty array, so the joins below
            // still get a valid first element.
            if (dr.Table.Columns.Contains(Dm_Category_List.Keys.pr_organization_id))
            {
                pr_organization_id = dr[Dm_Category_List.Keys.pr_organization_id].ToString();
            }
            if (!string.IsNullOrEmpty(pr_organization_id))
            {
                // The value is a JSON array of objects with an id field, e.g.
                // [{"id":"A"},{"id":"A"},{"id":"B"}] gives arrOrg {A, B} after Distinct.
                DataTable dt = JsonConvert.DeserializeObject<DataTable>(pr_organization_id);
                if (dt.Rows.Count > 0)
                {
                    arrOrg = dt.AsEnumerable().Select(row => row["id"].ToString()).Distinct().ToArray();
                }
            }

            #region Check nhân viên
            // Which lists are merged depends on the columns the row's table has: both list_emp and
            // iu_employee_id, iu_employee_id alone, or list_emp alone.
            if (dr.Table.Columns.Contains(Job_Transaction_Understand.Keys.iu_employee_id))
            {
                if (dr.Table.Columns.Contains(Job_Transaction_Understand.Keys.list_emp))
                {
                    string[][] rows = { arrOrg, dr[Job_Transaction_Understand.Keys.list_emp].ToString().Split('#').ToArray(), dr[Job_Transaction_Understand.Keys.iu_employee_id].ToString().Split('#').ToArray() };
                    strListEmp = Functions.Join("#", rows);
                }
                else
                {
                    string[][] rows = { arrOrg, dr[Job_Transaction_Understand.Keys.iu_employee_id].ToString().Split('#').ToArray() };
                    strListEmp = Functions.Join("#", rows);
                }
            }
            else
            {
                string[][] rows = { arrOrg, dr[Job_Transaction_Understand.Keys.list_emp].ToString().Split('#').ToArray() };
                strListEmp = Functions.Join("#", rows);
            }
            #endregion Check nhân viên

            #region Check Bộ phận
            // Department ids are added last, and only when the column exists.
            if (dr.Table.Columns.Contains(Job_Transaction_Understand.Keys.c3rd_pr_organization_id))
            {
                string[][] rows = { strListEmp.Split('#').ToArray(), dr[Job_Transaction_Understand.Keys.c3rd_pr_organization_id].ToString().Split('#').ToArray() };
                strListEmp = Functions.Join("#", rows);
            }
            #endregion Check Bộ phận
            return strListEmp;
        }

        /// <summary>
        /// A zero state, a null or empty JSON value, or no matching row all give an empty string.
        /// </summary>
        private string GetListEmpTimeKeepingExplain(int state_iu, object state_iu_json)
        {
            if (state_iu == 0 || state_iu_json == null)
            {
                return string.Empty;
            }
            string state_iu_json_str = state_iu_json.ToString();
            if (string.IsNullOrEmpty(state_iu_json_str))
            {
                return string.Empty;
            }
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(state_iu_json_str);
            if (dt.Rows.Count > 0)
            {
                // The match is on text: with state_iu 2 and rows (A,"2"), (B,"3"), (A,"2"), the
                // result is "A".
                string[] rs = dt.AsEnumerable().Where(row => row.Field<string>("iu_state_old") == state_iu.ToString()).Select(row => row["employee_id"].ToString()).Distinct().ToArray();
                if (rs.Length > 0)
                {
                    return string.Join("#", rs);
                }
            }
            return string.Empty;
            
        }

        /// <summary>
        /// Returns the implementation type for the employee in this job transaction, or failing
        /// that the reset-state value, or an empty string.
        /// </summary>
        public string GetEmployeeCheckFirst(string employee_id, string job_tran_id, string pr_organization_id)
        {
            string typeImplement = string.Empty;
            string strCmd = string.Empty;
            DbCommand dbCommand;
            bool blkq = false;
            string id_org = "";
            string pr_emp_ids = "";
            string list_empl = "";


            #region Kiểm tra theo hệ thống HRM
            strCmd = DefineFunction._GET_LIST_EMPL_CHECK + " (@job_tran_id)";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Dm_Category_List.KeyJson.job_tran_id, DbType.String, job_tran_id);

            // Each row carries an employee id list, an organization id and a type, and the passes
            // below test them from the most specific to the least specific.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, DefineProcedure._GET_LIST_EMPL_CHECK_CATEGORY_FIRST);

            if (dt.Rows.Count > 0)
            {
                // The loop does not break, so when several rows list the employee, the type of the
                // last matching row wins.
                foreach (DataRow dr in dt.Rows)
                {
                    pr_emp_ids = dr[DefineKeyJson.PR_EMPLOYEE_IDS_LIST_EMP].ToString();
                    if (Functions.InListAbsolute(employee_id, pr_emp_ids))
                    {
                        bool is_check = Convert.ToBoolean(dr[DefineKeyJson.IS_TYPE_IMPLIMENT]);
                        typeImplement = dr[DefineKeyJson.TYPE_IMPLEMENT].ToString();
                        blkq = true;
                    }
                }
                // The exact organization match is tried only when no row named the employee.
                if (!blkq)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        id_org = dr[DefineKeyJson.PR_ORGANIZATION_ID_LIST_EMP].ToString();
                        if (id_org == pr_organization_id)
                        {
                            bool is_check = Convert.ToBoolean(dr[DefineKeyJson.IS_TYPE_IMPLIMENT]);
                            typeImplement = dr[DefineKeyJson.TYPE_IMPLEMENT].ToString();
                            blkq = true;
                        }
                    }
                }
                // This runs whenever no type was found, including when an earlier pass matched a
                // row whose type is empty. It tests whether the employee's organization lies under
                // each other row's organization, calling GetIdNodeChild_Hr once per such row.
                if (typeImplement.Length == 0) // kiểm tra toàn bộ doanh nghiệp
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        id_org = dr[DefineKeyJson.PR_ORGANIZATION_ID_LIST_EMP].ToString();
                        if (id_org != pr_organization_id)
                        {
                            list_empl = GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetIdNodeChild_Hr(GARRERIAMain, id_org);
                            // Absolute matching is used because the child list is a set of ids and
                            // pr_organization_id must be found as one of its entries.
                            if (Functions.InListAbsolute(pr_organization_id, list_empl))
                            {
                                bool is_check = Convert.ToBoolean(dr[DefineKeyJson.IS_TYPE_IMPLIMENT]);
                                typeImplement = dr[DefineKeyJson.TYPE_IMPLEMENT].ToString();
                                blkq = true;
                            }
                        }
                    }
                }
                // A match with an empty type does not return here and falls through to the reset
                // check.
                if (blkq)
                {
                    if (typeImplement.Length > 0)
                    {
                        return typeImplement;
                    }
                }

            }
            #endregion Kiểm tra theo hệ thống HRM

            #region Kiểm tra reset thông tin
            strCmd = DefineFunction._GET_STATE_RESET_CHECK_EMPL + "(@employee_id)";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, DefineKeyJson.EMPLOYEE_ID, DbType.String, employee_id);
            using (IDataReader rs = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
            {
                // Each non-null first-column value overwrites the previous one, so the last row
                // read wins; with no rows, or only nulls, the empty string is returned.
                while (rs.Read())
                {
                    if (rs.GetValue(0) != DBNull.Value)
                    {
                        typeImplement = rs.GetString(0);
                    }
                }
            }
            #endregion Kiểm tra reset thông tin
            return typeImplement;
        }

    }
}
