/*
 * Loads Hr_Vm_Register rows by building SQL text in wh from the object's filter properties,
 * running it through DbMain and filling employee name columns afterwards. LoadDataByOrg adds the
 * search filters only when pr_key is empty and adds the language filter in every case. It then
 * turns wh into the command, binds a fixed set of named parameters and loads the result into
 * DataSet under TableName. After loading, it makes sure DM_EMPLOYEE is in the same DataSet,
 * because GetListEmployeeName looks up each semicolon-separated id there. The UpdateData overrides
 * only pass through to the base class.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register: ObjectBase
    {
        public void LoadDataByOrg()
        {
            var command = this.GARRERIAMain.DbMain.GetSqlStringCommand("");
            string wh = string.Empty;
            // A null or empty Job_Tran_Id falls back to Dm_Job_Tran.HR_VM_REGISTER, and a value
            // that is already set is kept; this runs before GetEmployeeIds and GetFieldTran are
            // called.
            this.Job_Tran_Id = string.IsNullOrEmpty(Job_Tran_Id) ? Dm_Job_Tran.HR_VM_REGISTER : Job_Tran_Id;
            var EmployeeIds = this.GetEmployeeIds();
            // EmployeeIds is formatted straight into the text as the argument of sel_array, so the
            // IN list comes from the SQL text rather than from a bound parameter.
            string whName = this.GetFieldTran(EmployeeIds,false, "hr_vm_register_id").DefaultJoin("EMPLOYEE_ID IN (SELECT COLUMN_VALUE from TABLE(sel_array({0})))".StringFormat(EmployeeIds));
            wh = wh.DefaultJoin(whName);
            string wh_1 = string.Empty;
            // With a pr_key set, none of the search filters below are added; wh gets only the
            // language condition, and the row is selected through the :pr_key parameter.
            if (string.IsNullOrEmpty(this.pr_key))
            {
                if (this.IsManage)
                {
                    //Lọc đi những đơn đã rút đơn, Nháp
                    var whTank = new string[] { GARRERIAQuery.CheckNull("hr_vm_register.STATUS_ID", "IN", Job_Tran_Status.WITHDRAW),
                                                GARRERIAQuery.CheckNull("hr_vm_register.STATUS_ID", "IN", Job_Tran_Status.DRAFT),
                                                GARRERIAQuery.CheckNull("hr_vm_register.STEP_ID", "=", Dm_Step.JOB_IN) };
                    // The withdrawn status check, the draft status check and the STEP_ID = JOB_IN
                    // check are joined with AND into one piece, and that piece is then passed
                    // through AndFalseCondition.
                    wh_1 = wh_1.AndFalseCondition(Functions.JoinString(" AND ", whTank));

                    wh = wh.AndFalseCondition(wh_1);
                }
                PropertyInfo property = null;
                if (!string.IsNullOrEmpty(this.Job_Tran_Status_Id)) 
                    wh = wh.AndFalseCondition(GARRERIAQuery.CheckNull("hr_vm_register.status_id",this.Job_Tran_Status_Id,null, this.GARRERIAMain.SqlHelper.VarcharToString));
                if (!string.IsNullOrEmpty(this.Step_Employee_Id))
                {
                    string whStep = string.Empty;
                    // The STEP_ID IS NULL piece is added only when the step employee is the
                    // current user and that user is also in GetEmployeeIds; otherwise whStep
                    // starts empty.
                    if (this.Step_Employee_Id.IsEqual(this.GARRERIAMain.UserInfo.EmployeeId))
                    {
                        if (this.GetEmployeeIds().Contains(this.GARRERIAMain.UserInfo.EmployeeId))
                        {
                            whStep = "hr_vm_register.STEP_ID IS NULL";
                        }
                    }
                    whStep = whStep.DefaultJoin(GARRERIAQuery.CheckNull("hr_vm_register.step_employee_id", this.Step_Employee_Id, null, this.GARRERIAMain.SqlHelper.VarcharToString));
                    // The STEP_ID comparison uses Job_Tran_Status_Id, not a step value.
                    whStep = whStep.DefaultJoin(GARRERIAQuery.CheckNull("hr_vm_register.STEP_ID", this.GARRERIAMain.SqlHelper.VarcharToString(this.Job_Tran_Status_Id), null, this.GARRERIAMain.SqlHelper.VarcharToString));
                    wh = wh.AndFalseCondition(whStep);
                }
                // Both bounds must lie strictly inside the range for the date filter to be added.
                // For example, a time_start of exactly 1900-01-01 or a time_end of 2100-01-01
                // leaves the date filter out.
                if (this.time_start.CompareTo(new DateTime(1900, 01, 01, 00, 00, 0)) > 0)
                {
                    if (this.time_end.CompareTo(new DateTime(2100, 01, 01, 00, 00, 0)) < 0)
                    {
                        var whDate = new string[] { GARRERIAQuery.CheckNull("hr_queue_process_log.list_employee_id", null, null, this.GARRERIAMain.SqlHelper.VarcharToString),
                                                    GARRERIAQuery.CheckBetweenDate("hr_queue_process_log.date_approved", this.GARRERIAMain.SqlHelper.ToDateString(this.time_start.ParseDate()), this.GARRERIAMain.SqlHelper.ToDateString(this.time_end.ParseDate()))};
                        wh = wh.AndFalseCondition(Functions.JoinString(" AND ", whDate));
                    }
                }
                if (!string.IsNullOrEmpty(this.Group_Position_Id))
                {
                    property = typeof(Dm_Position).GetProperty("GROUP_POSITION_ID");
                    // Empty entries are dropped, so "A;;B;" gives the two groups A and B.
                    var group = this.Group_Position_Id.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    wh = wh.AndFalseCondition(this.GARRERIAMain.GetConditionList(group, property));
                }
                if (!string.IsNullOrEmpty(this.Pr_Org_Id)){
                    property = typeof(Dm_Position).GetProperty("ORG_MANAGE_ID");
                    // Pr_Org_Id must parse as an int; a non-numeric value makes int.Parse throw
                    // before any query runs.
                    string whPosition = this.GARRERIAMain.TableManager.GetTableSource<Dm_Position>().ToQueryString("POSITION_ID", property, this.GARRERIAMain.SqlHelper.VarcharToString(ParseFunction.ParseString(int.Parse(this.Pr_Org_Id))));
                    wh = wh.AndFalseCondition(whPosition);
                }
                if (!string.IsNullOrEmpty(this.Organization_Id_Search))
                {
                    property = typeof(Dm_Position).GetProperty("ORGANIZATION_ID");
                    wh = wh.AndFalseCondition(this.GARRERIAMain.TableManager.GetTableSource<Dm_Position>().ToQueryString("POSITION_ID", property, this.GARRERIAMain.SqlHelper.ParseString(this.Organization_Id_Search)));
                }
                if (!string.IsNullOrEmpty(this.Position_Id_Search))
                {
                    property = typeof(Dm_Position).GetProperty("POSITION_ID");
                    wh = wh.AndFalseCondition(this.GARRERIAMain.TableManager.GetTableSource<Dm_Position>().ToQueryString("POSITION_ID", property, this.GARRERIAMain.SqlHelper.ParseString(this.Position_Id_Search)));
                }
            }
            // The language filter is added on every path, including the pr_key lookup.
            wh = wh.AndFalseCondition($"hr_vm_register.LANGUAGE_CODE = {GARRERIAMain.SqlHelper.ParseString(GARRERIAMain.UserInfo.Language)}");
            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(wh);
            // All parameters are bound from the properties whatever filters went into wh, so a
            // null property is passed as a null value.
            this.GARRERIAMain.DbMain.AddInParameter(command, ":source_code", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), this.c17bf8dceebb46002f8bc93ad70dc5fb0);
            this.GARRERIAMain.DbMain.AddInParameter(command, ":pr_key", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), this.pr_key);
            this.GARRERIAMain.DbMain.AddInParameter(command, ":employee_id", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), ((this.Step_Employee_Id != null) ? this.GARRERIAMain.SqlHelper.ReplaceSQLChar(this.Step_Employee_Id) : null));
            this.GARRERIAMain.DbMain.AddInParameter(command, ":step_employee_id", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), this.Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(command, ":status_id", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), this.Job_Tran_Status_Id);
            this.GARRERIAMain.DbMain.AddInParameter(command, ":pr_org_id", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), this.Pr_Org_Id);
            this.GARRERIAMain.DbMain.AddInParameter(command, ":organization_id", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), Organization_Id_Search);
            this.GARRERIAMain.DbMain.AddInParameter(command, ":position_id", GARRERIADatabaseHelper.GetDbType(this.GARRERIAMain.SqlHelper.TypeVarchar), Position_Id_Search);
            // Removes the rows from an earlier call so they do not remain beside the newly loaded
            // ones.
            if (this.DataTable != null) 
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            
            // The employee table is loaded only when the DataSet does not have it yet, so it is
            // reused across later calls.
            if(DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_EMPLOYEE");
            }
            
            foreach (DataRow row in this.DataTable.Rows) {
                // Only ids whose trimmed text is longer than five characters are resolved; for
                // shorter ones the name column keeps whatever the query returned.
                if (row["LIST_EMPLOYEE_ID"].ToString().Trim().Length > 5)
                {
                    row["LIST_EMPLOYEE_NAME"] = GetListEmployeeName(row["LIST_EMPLOYEE_ID"].ToString());
                }
                if (row["LIST_EMPLOYEE_ID_NEXT"].ToString().Trim().Length > 5)
                {
                    row["LIST_EMPLOYEE_NEXT_NAME"] = GetListEmployeeName(row["LIST_EMPLOYEE_ID_NEXT"].ToString());
                }
            }
        }
        /// <summary>
        /// Both overloads only forward to ObjectBase, one with a transaction and one without.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }
        public override void UpdateData(DbTransaction tran)
        {
            base.UpdateData(tran);
        }

        /// <summary>
        /// Resolves each id through DM_EMPLOYEE, which must already be in DataSet, and joins the
        /// FULL_NAME_VN values with "; ". Ids that are not found are skipped silently.
        /// </summary>
        public string GetListEmployeeName(string ListEmployeeId)
        {
            string strResult = "";
            String[] ArrItem = ListEmployeeId.Split(new Char[] { ';' });
            for (int i = 0; i < ArrItem.Length; i++)
            {
                string strTemp = ArrItem[i];
                // Rows.Find searches by primary key, so DM_EMPLOYEE needs a primary key on the id
                // column. Empty entries from a trailing ';' are looked up as "".
                var rowFind = this.DataSet.Tables["DM_EMPLOYEE"].Rows.Find(strTemp);
                if (rowFind != null)
                {
                    strResult += ("; " + rowFind["FULL_NAME_VN"].ToString());
                }
            }
            // Every found name adds a leading "; ", and Substring(2) strips the first one. For
            // example, names A and B build "; A; B", which becomes "A; B". When nothing is found,
            // the result stays "".
            if (strResult.Length > 1)
            {
                strResult = strResult.Substring(2);
            }
            return strResult;
        }
    }
}
