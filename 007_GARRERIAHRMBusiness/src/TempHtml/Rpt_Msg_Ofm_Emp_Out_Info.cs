/*
 * Builds the placeholder values for an HTML message template about one job-transfer record in
 * Job_Tran_Attr. Each constructor stores the record key and runs LoadData, which fills the
 * inherited data set with the joined record and an Employees_Temp table of the employees it
 * references, and only then calls LoadParameter. GetParameter later reads those tables and system
 * variables to answer one placeholder name per call. GetVarList supplies the placeholder names,
 * and an optional transfer row decides which employee row GetParameter uses.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Collections.Generic;
using DevExpress.Xpo.DB;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Msg_Ofm_Emp_Out_Info : TemplateHtm
    {
        /// <summary>
        /// Key of the Job_Tran_Attr row. It is bound as an Int32 query parameter, and a null or
        /// empty value yields no rows at all.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// Optional row whose "pr_key" column picks the matching Employees_Temp row in
        /// GetParameter. When it is null, the first Employees_Temp row is used instead.
        /// </summary>
        private DataRow rowTransfer;

        public Rpt_Msg_Ofm_Emp_Out_Info(GARRERIAMain garreriaMain, object pr_key)
                       : base(garreriaMain, "Message Cảnh báo nhân viên nghỉ việc")
        {
            this.Report_File_Name = "Rpt_Msg_Ofm_Emp_Out_Info.htm";
            this.pr_key = pr_key;
            // LoadData must run before LoadParameter so that the data set is already filled when
            // the base class is asked for parameters.
            LoadData(null);
            LoadParameter();
        }
		
        public Rpt_Msg_Ofm_Emp_Out_Info(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf)
                       : base(garreriaMain, "Message Cảnh báo nhân viên nghỉ việc")
        {
            this.Report_File_Name = "Rpt_Msg_Ofm_Emp_Out_Info.htm";
            this.pr_key = pr_key;
            // Same as the first constructor, but it also keeps the row that GetParameter uses to
            // choose the employee.
            this.rowTransfer = rowTransf;
            LoadData(null);
            LoadParameter();
        }

        private void LoadData(DataTable table)
        {
            string sql = string.Empty;
            DbCommand cmd = null;

            // The nested CASE maps the status codes WITHDRAW, CANCEL, DRAFT, REJECT, CHECK and
            // CHECKED to Vietnamese display labels, and any other code passes through unchanged as
            // status_name. Left joins keep the record even when a lookup key has no match, leaving
            // those name columns null.
            sql = string.Join(" ", "Select th.*,",
			" e.pr_key as pr_key_emp, e.employee_code as employee_code, e.employee_name as employee_name, dept.department_name as department_name",
            ",pos.position_name as position_name, cons.designation_name as designation_name, br.branch_name as branch_name",
            ", ents.entities_name as entities_name, pl.place_name as place_name",
            ", tdept.department_name as transfer_dept_name, tcons.designation_name as transfer_dsig_name, tpos.position_name as transfer_pos_name, br.branch_name as transfer_branch_name",
            ", case when th.transfer_status='WITHDRAW' THEN N'Rút lại' ELSE case when th.transfer_status='CANCEL' THEN N'Hủy bỏ' ELSE",
            " case when th.transfer_status='DRAFT' THEN N'Dự thảo' ELSE case when th.transfer_status='REJECT' THEN N'Bị từ chối' ELSE",
            " case when th.transfer_status='CHECK' THEN N'Chờ duyệt' ELSE case when th.transfer_status='CHECKED' THEN N'Đã duyệt' ELSE th.transfer_status",
            " end end end end end end as status_name",
            " from Job_Tran_Attr th",
            " left join employees e on e.pr_key=th.emp_key",            
            " left join entities ents on ents.pr_key=th.org_key",
            " left join employee_dept dept on dept.pr_key=th.dept_key",            
            " left join employee_cons_position cons on cons.pr_key=th.con_pos_key",            
            " left join employee_position pos on pos.pr_key=th.emp_pos_key",            
            " left join places pl on pl.pr_key=th.transfer_place_key", 
            " left join employee_branch br on br.pr_key=th.transfer_branch_key",
            " left join employee_dept tdept on tdept.pr_key=th.transfer_dept_key",
            " left join employee_cons_position tcons on tcons.pr_key=th.transfer_pos_key",
            " left join employee_position tpos on tpos.pr_key=th.transfer_emp_pos_key",
            " Where th.pr_key=@pr_key");
            // For example, a key of 15 adds the TRANSFER type filter. A key that is null, or whose
            // text is empty, appends "1<>1", so the query returns no rows and the employee lookup
            // below is skipped.
            if (pr_key != null)
            {
                if (pr_key.ToString() != string.Empty)
                {
                    sql = string.Concat(sql, " and th.transfer_type='TRANSFER'");
                }
                else
                {
                    sql = string.Concat(sql, " and 1<>1");
                }
            }
            else
            {
                sql = string.Concat(sql, " and 1<>1");
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Int32, this.pr_key);
            // Loads the result into the table named by mTableName, so rowData in GetParameter is
            // the first row of that table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSet, this.mTableName);
            //Lay ten nhan vien tra thay
            if (this.mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                // Only the first record row is used. Its emp_key and emp_pay_key_sub choose up to
                // two employees, and if both keys are equal, the IN list returns a single row.
                DataRow dr = this.mDataSet.Tables[mTableName].Rows[0];
                sql = @"Select pr_key, employee_name from employees where pr_key in (@emp_key,@emp_key_sub)";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@emp_key", DbType.Int32, dr["emp_key"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@emp_key_sub", DbType.Int32, dr["emp_pay_key_sub"]);
                // Employees_Temp exists only when this branch runs, which is why GetParameter
                // checks Contains before reading it.
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSet, "Employees_Temp");
            }
        }

        public override string GetParameter(string paraname)
        {
            string strReportLogo = string.Empty;
            try
            {
                // A missing system variable or a failing conversion leaves the empty string in
                // place, because the exception is swallowed. Trailing characters with code 26 are
                // trimmed off.
                strReportLogo = this.GARRERIAMain.SystemVars["report_logo"].ToString().TrimEnd(new char[] { (char)26 });
            }
            catch (Exception ex)
            {
            }
            string strCompanySignature = string.Empty;
            try
            {
                strCompanySignature = this.GARRERIAMain.SystemVars["company_signature"].ToString().TrimEnd(new char[] { (char)26 });
            }
            catch (Exception ex)
            {
            }

            DataRow rowData = null;
            // The row lookups run again on every call, so each placeholder is resolved against the
            // current state of the data set.
            if (this.mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                rowData = this.mDataSet.Tables[mTableName].Rows[0];
            }
            DataRow rowEmp = null;
            if (rowTransfer != null)
            {
                if (this.mDataSet.Tables.Contains("Employees_Temp") && this.mDataSet.Tables["Employees_Temp"].Rows.Count > 0)
                {
                    // The filter wraps the key in quotes, for example pr_key='15', and
                    // DataTable.Select compares that against the pr_key column. If no employee
                    // matches, rowEmp stays null.
                    DataRow[] empRows = this.mDataSet.Tables["Employees_Temp"].Select(string.Format(@"pr_key='{0}'", rowTransfer["pr_key"]));
                    if (empRows.Length > 0)
                    {
                        rowEmp = empRows[0];
                    }
                }
            }
            else
            {
                if (this.mDataSet.Tables.Contains("Employees_Temp") && this.mDataSet.Tables["Employees_Temp"].Rows.Count > 0)
                {
                    // Without a transfer row, this takes whichever employee row the second query
                    // returned first.
                    rowEmp = this.mDataSet.Tables["Employees_Temp"].Rows[0];
                }
            }

            switch (paraname)
            {

                // The company placeholders read system variables directly, so a missing key here
                // throws instead of returning an empty string.
                case "logo": return this.GARRERIAMain.SystemVars["logo"].ToString().Trim();
                case "organization_name": return this.GARRERIAMain.SystemVars["company_name"].ToString().Trim();
                case "organization_name_english": return this.GARRERIAMain.SystemVars["company_name_english"].ToString().Trim();
                case "company_name_english": return this.GARRERIAMain.SystemVars["company_name_english"].ToString().Trim();
                case "company_name": return this.GARRERIAMain.SystemVars["company_name"].ToString().Trim();
                case "company_address": return this.GARRERIAMain.SystemVars["company_address"].ToString().Trim();
                case "tax_code": return this.GARRERIAMain.SystemVars["tax_code"].ToString().Trim();
                // Joins report_logo, the report name and the record key, then wraps the result
                // between two fixed literals. For example, report_logo "X/" with key 15 gives the
                // wrapped text "X/Rpt_Msg_Ofm_Emp_Out_Info15". "pr_key_url" builds exactly the
                // same value.
                case "pr_key": if (rowData != null) { var reportUrl = string.Concat(strReportLogo, "Rpt_Msg_Ofm_Emp_Out_Info", rowData["pr_key"].ToString()); return string.Concat("asf_asf_fsd_sdf_sss", reportUrl, "sfsd_sf_sd_f_sdfsd_s_dfs"); } else return "";
                case "pr_key_url": if (rowData != null) { var reportUrl = string.Concat(strReportLogo, "Rpt_Msg_Ofm_Emp_Out_Info", rowData["pr_key"].ToString()); return string.Concat("asf_asf_fsd_sdf_sss", reportUrl, "sfsd_sf_sd_f_sdfsd_s_dfs"); } else return "";
                // The company_signature, report name and key are URL-escaped as one string, for
                // example "S/Rpt_Msg_Ofm_Emp_Out_Info15" becomes "S%2FRpt_Msg_Ofm_Emp_Out_Info15".
                // The result is then prefixed with report_logo plus "url" and wrapped between the
                // same two literals.
                case "url": if (rowData != null) { var url = Uri.EscapeDataString(string.Concat(strCompanySignature, "Rpt_Msg_Ofm_Emp_Out_Info", rowData["pr_key"].ToString())); var urlArgs = string.Concat(strReportLogo, "url", url); return string.Concat("asf_asf_fsd_sdf_sss", urlArgs, "sfsd_sf_sd_f_sdfsd_s_dfs"); } else return "";
                // Every field case from here returns a value only when rowEmp was found.
                // employee_name comes from rowEmp, and all the others come from the record row.
                case "employee_code":
                    if (rowEmp != null)
                    {
                        return rowData["employee_code"].ToString();
                    }
                    return string.Empty;
                case "employee_name":
                    if (rowEmp != null)
                    {
                        return rowEmp["employee_name"].ToString();
                    }
                    return string.Empty;
                case "department_name":
                    if (rowEmp != null)
                    {
                        return rowData["department_name"].ToString();
                    }
                    return string.Empty;
                case "designation_name":
                    if (rowEmp != null)
                    {
                        return rowData["designation_name"].ToString();
                    }
                    return string.Empty;
                case "position_name":
                    if (rowEmp != null)
                    {
                        return rowData["position_name"].ToString();
                    }
                    return string.Empty;
                case "transfer_dept_name":
                    if (rowEmp != null)
                    {
                        return rowData["transfer_dept_name"].ToString();
                    }
                    return string.Empty;
                case "transfer_dsig_name":
                    if (rowEmp != null)
                    {
                        return rowData["transfer_dsig_name"].ToString();
                    }
                    return string.Empty;
                case "transfer_pos_name":
                    if (rowEmp != null)
                    {
                        return rowData["transfer_pos_name"].ToString();
                    }
                    return string.Empty;               
                case "transfer_branch_name":
                    if (rowEmp != null)
                    {
                        return rowData["transfer_branch_name"].ToString();
                    }
                    return string.Empty;
                case "transfer_remark":
                    if (rowEmp != null)
                    {
                        return rowData["transfer_remark"].ToString();
                    }
                    return string.Empty;
                // Uses local time formatted with the current culture.
                case "current_datetime": return DateTime.Now.ToString();//Dinh dang ngay cua he thong
            }

            // Any name not handled above resolves to an empty string.
            return "";
        }

        public override List<string> GetVarList()
        {
            // Each call builds a new list, so callers may change it without touching later
            // results.
            string[] strs = new string[]
				{
					"company_name",
					"company_address",
					"organization_name",
					"organization_name_english",
					"company_name_english",
					"logo",
					"tax_code",
					"transfer_place_name",
					"current_datetime",
					"pr_key",
					"pr_key_url",
					"url",
					"employee_code",
					"employee_name",
					"department_name",
					"designation_name",
					"position_name",
					"transfer_dept_name",
					"transfer_dsig_name",
					"transfer_pos_name",
					"transfer_branch_name",
					"transfer_remark"
				};
            return new System.Collections.Generic.List<string>(strs);
        }
    }
}
