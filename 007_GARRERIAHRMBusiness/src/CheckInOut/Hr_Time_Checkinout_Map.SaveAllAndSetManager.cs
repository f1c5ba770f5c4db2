/*
 * Saves check-in/out mapping rows together with their linked job transaction rows, and fills in
 * approval routing data on those rows. cf_save_all_data picks rows in CHECK status with a
 * non-empty Employee_Id, or rows with the new employee status. It loads the matching
 * Job_Transaction rows and runs SetManager on each qualifying row. It then copies that row's
 * employee fields onto the job transaction rows, or onto a row returned by SycnCheck when none
 * match. Both tables are written in one transaction. SetManager chooses the transaction type from
 * isOnline or IsManual and the WEEK_START_HRM setting, then copies manager and group fields from
 * the first row that Job_Tran_Config_Employee_Step.GetManager returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        #region Public
        /// <summary>
        /// Updates the rows still to be routed and their job transaction rows in memory, saves both
        /// tables in one transaction, then reloads through LoadDataByStepPortal. Any exception
        /// rolls back and is not rethrown, so the caller sees no error, only unsaved data. When no
        /// row matches the filter, nothing is written or committed.
        /// </summary>
        void cf_save_all_data()
        {
            // Declared outside the try so that both catch blocks can roll it back.
            DbTransaction tran = null;
            using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                tran = conn.BeginTransaction();
                try
                {
                    #region Map Data
                    // The filter takes rows in CHECK status whose Employee_Id is not the empty
                    // Guid, plus every row with the new employee status, whatever its job status.
                    DataRow[] lstrow = DataTable.Select(string.Format("((Job_Tran_Status_Id='{0}' And Employee_Id<>'{1}' ) OR ( Employee_Status = '{2}' )) ", Job_Tran_Status.CHECK, Guid.Empty, GARRERIA.HRMBusiness.Employee.EmployeeDB.EmployeeStatus_New));
                    if (lstrow.Length > 0)
                    {
                        //gom nhóm lại để lấy list
                        string[] lstjobtran_id = lstrow.Select(o => o["Job_Tran_Id"].ToString()).Distinct().ToArray();
                        // Distinct Job_Tran_Id and Ac_No values are joined with "','" so that they
                        // can sit inside quotes as a list; ids X and Y give X','Y. jt_check then
                        // loads the job transaction rows for those lists.
                        string[] lstacenum = lstrow.Select(o => o["Ac_No"].ToString()).Distinct().ToArray();
                        string lstj = string.Join("','", lstjobtran_id);
                        string lscas = string.Join("','", lstacenum);
                        Job_Transaction jt_check = new Job_Transaction(GARRERIAMain, false);
                        jt_check.LoadByListFrKeyReference(lstj, lscas);
                        foreach (DataRow rj in lstrow)
                        {
                            // Only CHECK rows whose Employee_Id is the empty Guid or whose status
                            // is the new employee status are processed here; the other selected
                            // rows are left unchanged.
                            if (ObjectSystem.Convert.ToString(rj["Job_Tran_Status_Id"]) == JobOfferManagement.Job_Tran_Status.CHECK)
                            {
                                string jtsid = rj["Employee_Id"].ToString();
                                if ((jtsid == Guid.Empty.ToString() || rj["Employee_Status"].ToString() == GARRERIA.HRMBusiness.Employee.EmployeeDB.EmployeeStatus_New))
                                {
                                    // This lookup runs before SetManager, so it uses the row's
                                    // Job_Tran_Id as loaded. SetManager may replace that id, which
                                    // is why the loop below copies the new id onto each match.
                                    var lstJob = jt_check.DataTable.Select(string.Format("Job_Tran_Id ='{0}' and Job_Tran_Status_Id = '{1}'", rj["Job_Tran_Id"].ToString(), rj["Job_Tran_Status_Id"]), "");
                                    // Called with isnew true, so it resets IsManual, Type_Check
                                    // and Job_Tran_Id on rj. It may also fill Cur_Employee_Id,
                                    // Employee_Status and Job_Tran_Status_Id from the manager
                                    // lookup before those fields are copied below.
                                    SetManager(rj);
                                    if (lstJob.Length > 0)
                                    {
                                        var lstJobCheck = lstJob;
                                        foreach (DataRow rJobCheck in lstJobCheck)
                                        {
                                            if (rJobCheck["Job_Tran_Id"].ToString() != rj["Job_Tran_Id"].ToString())
                                            {
                                                rJobCheck["Job_Tran_Id"] = rj["Job_Tran_Id"];
                                            }
                                            if (rJobCheck["Job_Tran_Status_Id"].ToString() == JobOfferManagement.Job_Tran_Status.CHECK)
                                            {
                                                // Emp_Id_Next takes the manager's Cur_Employee_Id
                                                // when there is one and falls back to Employee_Id
                                                // otherwise. For example, Cur_Employee_Id M1 and
                                                // Employee_Id E1 give Emp_Id_Next M1, and
                                                // Cur_Employee_Id then becomes E1.
                                                if (rj["Cur_Employee_Id"].ToString() != string.Empty)
                                                {
                                                    rJobCheck["Emp_Id_Next"] = rj["Cur_Employee_Id"];
                                                }
                                                else
                                                {
                                                    rJobCheck["Emp_Id_Next"] = rj["Employee_Id"];
                                                }
                                                rJobCheck["Cur_Employee_Id"] = rj["Employee_Id"];
                                                // Job_Full_Sts_Id receives the quoted list that
                                                // GetJobTempStatus builds from rj.
                                                rJobCheck["Job_Full_Sts_Id"] = GetJobTempStatus(rj);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no matching job transaction row, SycnCheck returns
                                        // a row built from rj, its Job_Trans_Ref and the status
                                        // list. That row gets the same employee fields as in the
                                        // branch above.
                                        DataRow job_trans_check = jt_check.SycnCheck(jt_check, rj, rj["Job_Trans_Ref"].ToString(), GetJobTempStatus(rj), "", "");
                                        job_trans_check["Employee_Id"] = rj["Employee_Id"];
                                        if (rj["Cur_Employee_Id"].ToString() != string.Empty)
                                        {
                                            job_trans_check["Emp_Id_Next"] = rj["Cur_Employee_Id"];
                                        }
                                        else
                                        {
                                            job_trans_check["Emp_Id_Next"] = rj["Employee_Id"];
                                        }
                                        job_trans_check["Cur_Employee_Id"] = rj["Employee_Id"];
                                    }
                                }
                            }
                        }
                        #endregion
                        // Both tables are saved on the same transaction, so mapping rows and job
                        // transaction rows commit or roll back together. The reload runs only
                        // after the commit.
                        UpdateData(tran);
                        jt_check.UpdateData(tran);
                        if (tran != null)
                        {
                            tran.Commit();
                        }
                        LoadDataByStepPortal();
                    }
                }
                catch (GARRERIAException)
                {
                    if (tran != null) tran.Rollback();
                }
                catch (Exception)
                {
                    if (tran != null) tran.Rollback();
                }
            }
        }
        /// <summary>
        /// Builds a "','"-joined list from Cur_Employee_Id, Employee_Id, Employee_Tran_Id_Next and
        /// Job_Step_Sequence, dropping empty and repeated values. For example, A, A, empty and 2
        /// format to "A,A,,2", split into A, A, "" and 2, and return A','2. DBNull fields format as
        /// empty and are dropped, and a value that contains a comma is split into parts.
        /// </summary>
        private string GetJobTempStatus(DataRow rj)
        {
            string format = "{0},{1},{2},{3}";
            string lstemp = string.Format(format, rj["Cur_Employee_Id"], rj["Employee_Id"], rj["Employee_Tran_Id_Next"], rj["Job_Step_Sequence"]);
            string[] lstparts = lstemp.Split(new char[] { ',' });
            return string.Join("','", lstparts.Where(o => !string.IsNullOrEmpty(o)).Distinct());
        }

        /// <summary>
        /// Fills a new row's defaults: an empty Job_Full_Sts_Id, Editdate set to now, and
        /// CommitDate as text in ObjectSystem.DateFormatString. In register mode, Create_UID comes
        /// from cf34aef31258c3b10e9e37605c5ef9944 when that is set, and Employee_Id from
        /// employee_id_reg or else the current user. The status is DRAFT unless Job_Tran_Status_Id
        /// overrides it. Outside register mode only a blank Create_UID is filled with the current
        /// user.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            r["Job_Full_Sts_Id"] = string.Empty;
            r["Editdate"] = DateTime.Now;
            r["CommitDate"] = DateTime.Now.ToString(ObjectSystem.DateFormatString);
            #region thiết lập status
            if (is_Register)
            {
                if (!string.IsNullOrEmpty(cf34aef31258c3b10e9e37605c5ef9944))
                    r["Create_UID"] = cf34aef31258c3b10e9e37605c5ef9944;
                if (r.Table.Columns.Contains("Employee_Id"))
                {
                    if (!string.IsNullOrEmpty(employee_id_reg))
                        r["Employee_Id"] = employee_id_reg;
                    else
                        r["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
                }
                r["Job_Tran_Status_Id"] = Job_Tran_Status.DRAFT;
                if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                    r["Job_Tran_Status_Id"] = Job_Tran_Status_Id;
            }
            else if (r["Create_UID"] == null || r["Create_UID"] == DBNull.Value || string.IsNullOrEmpty(r["Create_UID"].ToString()))
            {
                r["Create_UID"] = GARRERIAMain.UserInfo.EmployeeId;
            }
            #endregion
            #region thiết lập manager id
            // With isDayOne set, the routing fields are filled at once through SetManager, using
            // the Create_UID set above.
            if (isDayOne)
                SetManager(r);
            #endregion
            // EndEdit commits the pending edits on the row before it is returned.
            r.EndEdit();
            return r;
        }
        /// <summary>
        /// With isnew, the transaction type is chosen from isOnline and written both to the
        /// Job_Tran_Id property and to the row. Otherwise the type is derived from the row's own
        /// IsManual value. In both cases, rows not yet APPROVED then get manager data from
        /// GetManager.
        /// </summary>
        public void SetManager(DataRow row, bool isnew = true)
        {

            Guid wtid = Guid.Empty;
            int p_week_start = 0;
            try
            {
                // Any failure to read or convert WEEK_START_HRM leaves p_week_start at 0.
                p_week_start = ObjectSystem.Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("WEEK_START_HRM"));
            }
            catch (Exception)
            {
            }
            #region Job_Tran_Id
            if (isnew)
            {
                TYPE_CHECK = string.IsNullOrEmpty(TYPE_CHECK) ? string.Empty : TYPE_CHECK;
                if (isOnline)
                {
                    Job_Tran_Id = JobTransaction.cf_update_tran_employee;
                }
                else
                {
                    // Offline rows use cf_update_tran_mon only when the week-start setting equals
                    // WeekTemp.cf_mon_based; online rows always use cf_update_tran_employee.
                    Job_Tran_Id = (p_week_start == WeekTemp.cf_mon_based ? JobTransaction.cf_update_tran_mon : JobTransaction.cf_update_tran_employee);
                }
                // IsManual stores isOnline, and the isnew false branch reads it back later to pick
                // the same type.
                row["IsManual"] = isOnline;
                row["Job_Tran_Id"] = Job_Tran_Id;
                row["Type_Check"] = TYPE_CHECK;

                if (row["Create_UID"] == null || row["Create_UID"] == DBNull.Value || string.IsNullOrEmpty(row["Create_UID"].ToString()))
                {
                    row["Create_UID"] = GARRERIAMain.UserInfo.EmployeeId;
                }
            }
            else
            {
                bool isManual = true;
                string Job_Type = string.Empty;
                try
                {
                    // A DBNull or unconvertible IsManual makes Convert.ToBoolean throw, so
                    // isManual stays true and the employee type is used.
                    isManual = System.Convert.ToBoolean(row["IsManual"]);
                }
                catch (Exception)
                {
                }
                if (isManual)
                {
                    Job_Type = JobTransaction.cf_update_tran_employee;
                }
                else
                {
                    Job_Type = (p_week_start == WeekTemp.cf_mon_based ? JobTransaction.cf_update_tran_mon : JobTransaction.cf_update_tran_employee);
                }
                if (Job_Type != row["Job_Tran_Id"].ToString())
                {
                    row["Job_Tran_Id"] = Job_Type;
                }
            }
            #endregion
            // APPROVED rows keep their routing and are not looked up again.
            if (row["Job_Tran_Status_Id"].ToString() != JobOfferManagement.Job_Tran_Status.APPROVED)
            {
                DataSet ds = new DataSet();
                // GetManager receives the row itself as well as its Job_Tran_Id and Create_UID;
                // only the first row of its col_name table is used.
                ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["Job_Tran_Id"].ToString(), row["Create_UID"].ToString(), "", null, row);
                if (ds.Tables[Job_Tran_Config_Employee_Step.col_name].Rows.Count > 0)
                {
                    DataRow rdic = ds.Tables[Job_Tran_Config_Employee_Step.col_name].Rows[0];
                    // wtid stays Guid.Empty, so manager data is copied when the returned
                    // Employee_ID matches the row's, ignoring case, or when the row's Employee_ID
                    // is the empty Guid.
                    if (row["Employee_ID"].ToString().ToUpper() == rdic["Employee_ID"].ToString().ToUpper() || row["Employee_ID"].ToString() == wtid.ToString())
                    {
                        #region xử lý nhâm trị admin
                        row["Create_UID"] = rdic["Create_UID"]; row["Emp_Gr_ID"] = rdic["Emp_Gr_ID"]; row["Pos_ID"] = rdic["Pos_ID"];
                        row["Pos_Gr_ID"] = rdic["Pos_Gr_ID"]; row["Manage_Pos_ID"] = rdic["Manage_Pos_ID"]; row["Manage_Gr_ID"] = rdic["Manage_Gr_ID"];
                        row["Cur_Employee_Id"] = rdic["Cur_Employee_Id"];
                        row["Manage_ID"] = rdic["Manage_ID"];
                        row["Manage_Pos_ID"] = rdic["Manage_Pos_ID"]; row["Manage_Gr_ID"] = rdic["Manage_Gr_ID"];
                        // Dept_ID_Leave takes Manage_Pos_ID first and Manage_Gr_ID otherwise. If
                        // both are empty, Dept_ID_Leave and Manage_Type keep their current values.
                        if (row.Table.Columns.Contains("Dept_ID_Leave"))
                        {
                            if (rdic["Manage_Pos_ID"] != DBNull.Value && !string.IsNullOrEmpty(rdic["Manage_Pos_ID"].ToString()))
                            {
                                row["Dept_ID_Leave"] = rdic["Manage_Pos_ID"];
                                if (row.Table.Columns.Contains("Manage_Type"))
                                {
                                    row["Manage_Type"] = rdic["Manage_Type"];
                                }
                            }
                            else if (rdic["Manage_Gr_ID"] != DBNull.Value && !string.IsNullOrEmpty(rdic["Manage_Gr_ID"].ToString()))
                            {
                                row["Dept_ID_Leave"] = rdic["Manage_Gr_ID"];
                                if (row.Table.Columns.Contains("Manage_Type"))
                                {
                                    row["Manage_Type"] = rdic["Manage_Type"];
                                }
                            }
                        }
                        row["Employee_ID"] = rdic["Employee_ID"];
                        // Employee_Status becomes 1, and the status becomes DRAFT in register mode
                        // or CHECK otherwise.
                        row["Employee_Status"] = 1;
                        if (is_Register)
                        {
                            row["Job_Tran_Status_Id"] = Job_Tran_Status.DRAFT;
                        }
                        else
                        {
                            //set to check
                            row["Job_Tran_Status_Id"] = Job_Tran_Status.CHECK;
                        }
                        #endregion
                    }
                }
            }
        }
        #endregion
    }
}
