/*
 * Prepares and fills in new overtime-plan rows for this business object. LoadOtherDm adds any
 * missing lookup tables to the object's DataSet, and RefreshDm reloads lookup tables. AddNew
 * builds a row from base.AddNew, stamps ids, the time, the employee, the source and the dates, and
 * when isAddNewTran is set hands the row to SetManager. SetManager picks the row's job-tran value,
 * applies any caller overrides, then copies the first approval step returned by
 * Job_Tran_Config_Employee_Step.GetManager into the row. SetRole chooses the permission function
 * according to GARRERIAMain.IsCheckSecurityNew.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping {
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using System;
    using System.Data;

    public partial class Hr_Plan_OverTime_New : ObjectBase {

        /// <summary>
        /// Each table is loaded only when IndexOf returns a negative value, meaning no table of
        /// that name is in DataSet yet, so repeated calls add nothing twice; when NoDanhmuc is true
        /// nothing is loaded at all.
        /// </summary>
        public override void LoadOtherDm() {
            if (!NoDanhmuc) {
                if (DataSet.Tables.IndexOf(TablePr_Employee.INFO) < 0) {
                    DataTable mTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePr_Employee.INFO, TablePr_Employee.ID,
                                                 TablePr_Employee.NAME_COL);
                }
                if (DataSet.Tables.IndexOf(TablePr_Job_Tran.INFO) < 0) {
                    DataTable mTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePr_Job_Tran.INFO, TablePr_Job_Tran.ID,
                                                 TablePr_Job_Tran.NAME_COL + Job_Tran_Group.OVERTIME + TablePr_Job_Tran.ALTERNATE_NAME_COL);
                }
                if (DataSet.Tables.IndexOf(TableHrPayOvertime.INFO) < 0) {
                    DataTable mTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableHrPayOvertime.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL,
                                                 TablePr_Employee_Type.NAME_COL);
                }
                if (DataSet.Tables.IndexOf(Hr_Plan_OverTime.INFO) < 0) {
                    DataTable mTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Plan_OverTime.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL,
                                                 TablePr_Employee_Type.NAME_COL);
                }
                if (DataSet.Tables.IndexOf(TableHrOrganization.INFO) < 0) {
                    // The organization table is added as a copy, so edits here stay out of the
                    // shared table on GARRERIAMain.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf(TablePr_Organization.INFO) < 0) {
                    DataTable mTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePr_Organization.INFO, TablePr_Organization.ORG_NAME_COL,
                                                 GetOrganizationFilter() + TablePr_Organization.ORG_TYPE
                                                 + GetPrOrganizationFilter().Replace(TablePr_Organization.ORGANIZATION_ID_COL, TablePr_Organization.PARENT_CODE_COL)
                                                 + TablePr_Organization.FILTER_SUFFIX);
                }
                // The presence check uses the TablePr_Job_Tran_Config_Workday.INFO name, and a
                // copy is added because a DataTable that already belongs to another DataSet cannot
                // be added to this one without an exception.
                if (DataSet.Tables.IndexOf(TablePr_Job_Tran_Config_Workday.INFO) < 0) {
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy());
                }
                if (DataSet.Tables.IndexOf(TablePr_Employee_Type.INFO) < 0) {
                    DataTable mTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePr_Employee_Type.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL,
                                                 TablePr_Employee_Type.NAME_COL);
                    // The ID column becomes the primary key so rows can be found by key; setting
                    // the key throws if the loaded table holds duplicate or null IDs in that
                    // column.
                    DataTable tbl = DataSet.Tables[TablePr_Employee_Type.INFO];
                    DataColumn[] cols = new DataColumn[1];
                    cols[0] = DataSet.Tables[TablePr_Employee_Type.INFO].Columns[TablePr_Employee_Type.ID];
                    tbl.PrimaryKey = cols;
                }
            }
        }

        public override void SetRole() {
            if (GARRERIAMain.IsCheckSecurityNew) {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_NEW;
            } else {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW;
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, these calls run whether or not the tables are already in DataSet.
        /// </summary>
        public override void RefreshDm() {
            DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePr_Job_Tran.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL, TableHrPayOvertime.NAME_COL);
            DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableHrPayOvertime.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL, TableHrPayOvertime.NAME_COL);
            DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Plan_OverTime.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL, TableHrPayOvertime.NAME_COL);
            DataTable dt4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableHrOrganization.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL, TableHrPayOvertime.NAME_COL);
            DataTable dt5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableHrPayOvertime.INFO, TableHrPayOvertime.EMPLOYEE_ID_COL, TableHrPayOvertime.NAME_COL);
        }

        public override DataRow AddNew() {
            DataRow mRow = base.AddNew();
            mRow[TablePr_OrtherDecision.UPDATE_TIME_COL] = DateTime.Now;

            // This Guid can later be replaced by SetManager with the decision id of the first
            // approval step, so it holds only when no step is found or SetManager is not called.
            mRow[TablePr_OrtherDecision.ORTHER_DECISION_ID_COL] = Guid.NewGuid();
            // Optional columns are checked with Contains because writing to a column the table
            // lacks throws ArgumentException.
            if (mRow.Table.Columns.Contains(TablePr_Portal_Employee_Attach.PORTAL_EMPLOYEE_ATTACH_ID_COL)) {
                mRow[TablePr_Portal_Employee_Attach.PORTAL_EMPLOYEE_ATTACH_ID_COL] = Guid.NewGuid();
            }
            // In the register case the employee comes from c17bf8dceebb46002f8bc93ad70dc5fb0. The
            // REG and HR employee columns take employee_id_reg when it is non-empty, and otherwise
            // the signed-in user's EmployeeId.
            if (is_Register) {
                mRow[TablePr_OrtherDecision.EMPLOYEE_ID_COL] = c17bf8dceebb46002f8bc93ad70dc5fb0;
                if (mRow.Table.Columns.Contains(TableHrPayOvertime.EMPLOYEE_ID_REG_COL)) {
                    if (!string.IsNullOrEmpty(employee_id_reg)) {
                        mRow[TableHrPayOvertime.EMPLOYEE_ID_REG_COL] = employee_id_reg;
                    } else {
                        mRow[TableHrPayOvertime.EMPLOYEE_ID_REG_COL] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                }
                if (mRow.Table.Columns.Contains(TableHrPayOvertime.EMPLOYEE_ID_HR_COL)) {
                    if (!string.IsNullOrEmpty(employee_id_reg)) {
                        mRow[TableHrPayOvertime.EMPLOYEE_ID_HR_COL] = employee_id_reg;
                    } else {
                        mRow[TableHrPayOvertime.EMPLOYEE_ID_HR_COL] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                }

                // RECORD_SOURCE is written only on the web; elsewhere it keeps whatever
                // base.AddNew put there.
                if (mRow.Table.Columns.Contains(TableHrPayOvertime.RECORD_SOURCE)) {
                    if (GARRERIAMain.IsWeb) {
                        mRow[TableHrPayOvertime.RECORD_SOURCE] = TableHrPayOvertime.RECORD_SOURCE_PORTAL;
                    }
                }
                if (mRow.Table.Columns.Contains(TableHrPayOvertime.IS_INCURRED_COL)) {
                    mRow[TableHrPayOvertime.IS_INCURRED_COL] = Is_Incurred;
                }
            } else {
                // Outside the register case the row belongs to the signed-in user, and a web entry
                // is marked with the HR source instead of the portal source.
                mRow[TablePr_OrtherDecision.EMPLOYEE_ID_COL] = GARRERIAMain.UserInfo.EmployeeId;
                if (mRow.Table.Columns.Contains(TableHrPayOvertime.RECORD_SOURCE)) {
                    if (GARRERIAMain.IsWeb) {
                        mRow[TableHrPayOvertime.RECORD_SOURCE] = TableHrPayOvertime.RECORD_SOURCE_HR;
                    }                
                }
            }

            mRow[TablePr_OrtherDecision.USER_ID_COL] = GARRERIAMain.UserInfo.UserID;
            mRow[TablePr_OrtherDecision.EMPLOYEE_TYPE_ID_COL] = TablePr_Employee_Type.NORMAL_ID;
            // The decision date, start, workday and end are all set to mDay_Start, so a new row
            // spans a single day until it is edited.
            mRow[TablePr_Job_Tran.DATE_DECISION_COL] = mDay_Start;
            mRow[TablePr_OrtherDecision.DAY_START_COL] = mDay_Start;
            mRow[TablePr_OrtherDecision.WORKDAY_COL] = mDay_Start;
            mRow[TablePr_OrtherDecision.DAY_END_COL] = mDay_Start;
            mRow[TablePr_OrtherDecision.IS_BRANCH_COL] = TablePr_OrtherDecision.BRANCH_WORK;
            // Job_Tran_Id written here can be overwritten by SetManager, which always replaces
            // JOB_TRAN_ID_COL for a non-normal type and, for the normal type, does so whenever the
            // IS_INCURRED column exists. The empty arguments leave those computed values in place.
            if (isAddNewTran) {
                mRow[TablePr_Job_Tran.GROUP_CAREER_COL] = Job_Tran_Group.OVERTIME_ID;
                mRow[TablePr_Job_Tran.JOB_TRAN_ID_COL] = Job_Tran_Id;
                mRow[TablePr_Job_Tran.IS_STATUS_COL] = Job_Tran_Status.CHECK;
                SetManager(mRow, "", "", "");
            }
            // EndEdit commits the pending edit on the row before it is returned.
            mRow.EndEdit();
            return mRow;
        }

        /// <summary>
        /// Load manager and set status record
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string Pr_Org_Contly = "") {
            // Example for the normal type when the IS_INCURRED column exists: incurred true gives
            // REPORTED, false on a day off or holiday gives NO_EDIT, and otherwise
            // GetJobTranWorkday decides. If the column is missing, the row's value is left
            // unchanged. Any other type skips the incurred check.
            if (cf425a2031c122630c88132e60defffca == TablePr_Employee_Type.NORMAL_ID) {
                if (row.Table.Columns.Contains(TableHrPayOvertime.IS_INCURRED_COL)) {
                    bool temp_Is_Incurred = false;
                    // DBNull or text that is not a boolean makes Convert.ToBoolean throw; the
                    // empty catch then leaves the flag false.
                    try {
                        temp_Is_Incurred = Convert.ToBoolean(row[TableHrPayOvertime.IS_INCURRED_COL]);
                    }
                    catch (Exception) {
                    }

                    if (temp_Is_Incurred) {
                        row[TablePr_Job_Tran.JOB_TRAN_ID_COL] = Job_Tran_Status.REPORTED;
                    } else if (IsDayOff_Holiday(row)) {
                        row[TablePr_Job_Tran.JOB_TRAN_ID_COL] = Job_Tran_Status.NO_EDIT;
                    } else {
                        row[TablePr_Job_Tran.JOB_TRAN_ID_COL] = GetJobTranWorkday(row);
                    }
                }
            }else {
                if(IsDayOff_Holiday(row)) {
                    row[TablePr_Job_Tran.JOB_TRAN_ID_COL] = Job_Tran_Status.NO_EDIT;
                }
                else{
                    row[TablePr_Job_Tran.JOB_TRAN_ID_COL] = GetJobTranWorkday(row);
                }
            }
            // Non-empty arguments replace the computed job-tran and employee values before the
            // manager lookup, so GetManager is keyed on them.
            if (!string.IsNullOrEmpty(job_tran_id)) {
                row[TablePr_Job_Tran.JOB_TRAN_ID_COL] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id)) {
                row[TablePr_OrtherDecision.EMPLOYEE_ID_COL] = employee_id;
            }

            DataSet ds = new DataSet();
            // The lookup is keyed on the row's current job-tran id and employee id, and it also
            // receives the row itself.
            ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[TablePr_Job_Tran.JOB_TRAN_ID_COL].ToString(), row[TablePr_OrtherDecision.EMPLOYEE_ID_COL].ToString(), "", null, row);
            // When no step comes back, the row keeps its computed values and none of the manager,
            // mail, WhatsApp or organization fields are written.
            if (ds.Tables[TablePr_Job_Tran_Config_Employee_Step.INFO].Rows.Count > 0) {
                DataRow r = ds.Tables[TablePr_Job_Tran_Config_Employee_Step.INFO].Rows[0];// chọn bước đầu tiên
                // Only the first step is used, and the row's employee id is replaced by that
                // step's employee id.
                row[TablePr_OrtherDecision.EMPLOYEE_ID_COL] = r[TablePr_OrtherDecision.EMPLOYEE_ID_COL];
                row[TablePr_Send_Mail.ACCOUNT_COL] = r[TablePr_Send_Mail.ACCOUNT_COL];
                row[TablePr_Whats_App.WHATSAPP_APPLICATION_ID_COL] = r[TablePr_Whats_App.WHATSAPP_APPLICATION_ID_COL];
                row[TablePr_Send_Mail.SEND_MAIL_ID_COL] = r[TablePr_Send_Mail.SEND_MAIL_ID_COL];
                row[TablePr_Organization.ORGANIZATION_ID_COL] = r[TablePr_Organization.ORGANIZATION_ID_COL];
                row[TablePr_Whats_App.WHATSAPP_APP_ACCOUNT_ID_COL] = r[TablePr_Whats_App.WHATSAPP_APP_ACCOUNT_ID_COL];
                row[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CONTLY_ID_COL] = r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CONTLY_ID_COL];
                row[TablePr_OrtherDecision.ORG_NAME_CONTLY_COL] = r[TablePr_Job_Tran_Config_Employee_Step.ORG_NAME_CONTLY_COL];
                row[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CON_ID_COL] = r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CON_ID_COL];
                row[TablePr_OrtherDecision.ORG_NAME_CON_COL] = r[TablePr_Job_Tran_Config_Employee_Step.ORG_NAME_CON_COL];
                // ORG_CONTLY_COL takes the step's CONTLY organization id when it is non-null and
                // non-empty, and otherwise the CON id when that is non-empty, with the matching
                // name copied alongside. If both are empty the column is left untouched.
                if (row.Table.Columns.Contains(TablePr_OrtherDecision.ORG_CONTLY_COL)) {
                    if (r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CONTLY_ID_COL] != DBNull.Value
                        && !string.IsNullOrEmpty(r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CONTLY_ID_COL].ToString())) {
                        row[TablePr_OrtherDecision.ORG_CONTLY_COL] = r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CONTLY_ID_COL];
                        if (row.Table.Columns.Contains(TableHrOrganization.ORG_NAME_CONTLY_COL)) {
                            row[TableHrOrganization.ORG_NAME_CONTLY_COL] = r[TablePr_Job_Tran_Config_Employee_Step.ORG_NAME_CONTLY_COL];
                        }
                    } else if (r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CON_ID_COL] != DBNull.Value) {
                        if (!string.IsNullOrEmpty(r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CON_ID_COL].ToString())) {
                            row[TablePr_OrtherDecision.ORG_CONTLY_COL] = r[TablePr_Job_Tran_Config_Employee_Step.PR_ORGANIZATION_CON_ID_COL];

                            if (row.Table.Columns.Contains(TableHrOrganization.ORG_NAME_CONTLY_COL)) {
                                row[TableHrOrganization.ORG_NAME_CONTLY_COL] = r[TablePr_Job_Tran_Config_Employee_Step.ORG_NAME_CON_COL];
                            }
                        }
                    }
                }

                // This replaces the Guid that AddNew generated with the step's decision id.
                row[TablePr_OrtherDecision.ORTHER_DECISION_ID_COL] = r[TablePr_OrtherDecision.ORTHER_DECISION_ID_COL];
                row[TablePr_Job_Tran.GROUP_CAREER_COL] = Job_Tran_Group.OVERTIME_ID;
            }
        }

        /// <summary>
        /// When Num_Hours_Workday_A is zero the result is always WORKING_DAY. Otherwise, with
        /// Num_Hours_Workday_A = 8, a NUM_HOUR of 9.5 returns CHECK_OVERTIME, and 8 returns
        /// WORKING_DAY because the comparison is strictly greater. A null or unparsable value
        /// counts as 0 and also gives WORKING_DAY.
        /// </summary>
        public string GetJobTranWorkday(DataRow row) {
            decimal num_hours = 0;
            if(Num_Hours_Workday_A != 0) {
                if (row[TableHrPayOvertime.NUM_HOUR_COL] != DBNull.Value) {
                    bool _t = decimal.TryParse(row[TableHrPayOvertime.NUM_HOUR_COL].ToString(), out num_hours);
                }
                if (num_hours > Num_Hours_Workday_A) {
                    return Job_Tran_Status.CHECK_OVERTIME;
                }
            }
            return Job_Tran_Status.WORKING_DAY;
        }
    }
}
