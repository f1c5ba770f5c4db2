/*
 * Grades an employee's monthly results for one job and plan type. Result rows live in the main
 * database, one per employee per month. Each month is compared against planned and actual work
 * read from the second database, DBFTSERP. The constructors read two delivery settings first,
 * because LoadData ends in UpdateData, and its delivery branches test them. UpdateData then adds
 * any missing month rows and grades every row not flagged IsAuto through SetToStatus. Load_Plan
 * and Load_Act return plan and actual datasets for a date range. Both tag their rows with
 * transaction ids through LoadIdFromCodeFromERP. The public fields feed every query and are still
 * at their initial values when the constructor runs, so callers set them and then call LoadData
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TR;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Hr_Employee_Job_Result : ObjectBase
    {
        /// <summary>
        /// Key of the owning record. It filters the loaded result rows, is formatted into the
        /// working schedule query and is written into each new row.
        /// </summary>
        public string fr_key = string.Empty;
        /// <summary>
        /// Employee written into new rows. Together with the month bounds, it forms the filter that
        /// stops a second row being added for the same month.
        /// </summary>
        public string employee_id = string.Empty;
        /// <summary>
        /// Written into new rows. It narrows the DBFTSERP queries to this employee only while IsGS
        /// is true.
        /// </summary>
        public string employee_code = string.Empty;
        /// <summary>
        /// Decides which branch UpdateData and Load_Act take and which plan rows are queried.
        /// </summary>
        public string plan_type = string.Empty;

        public string job_id = string.Empty;
        public string job_id_reference = string.Empty;

        /// <summary>
        /// When true, every DBFTSERP plan and actual query gets an extra clause for employee_code.
        /// When false, that clause is an empty string.
        /// </summary>
        public bool IsGS = false;

        /// <summary>
        /// Result of a DBFTSERP scalar query, or null when the query gives nothing. While it is
        /// null, DELIVERY rows are not graded and Load_Act builds no delivery query.
        /// </summary>
        object so_delivery = null;
        object so_delivery_accessories = null;
        /// <summary>
        /// Set true by UpdateData when the first working schedule row has approved status. Nothing
        /// in this class sets it back to false.
        /// </summary>
        bool IsAutoApprove = false;

        /// <summary>
        /// Settings are read before LoadData, because LoadData runs UpdateData and its delivery
        /// branches test so_delivery and so_delivery_accessories.
        /// </summary>
        public Hr_Employee_Job_Result(GARRERIAMain ftsmain)
            : base(ftsmain, DEFINE.HR_EMPLOYEE_JOB_RESULT)
        {
            LoadSysDBFTSERP();
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, no rows are loaded and UpdateData never runs. The delivery settings
        /// and field list are still prepared.
        /// </summary>
        public Hr_Employee_Job_Result(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DEFINE.HR_EMPLOYEE_JOB_RESULT)
        {
            LoadSysDBFTSERP();

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call. A field's primary flag is true only
        /// when its DEFINE constant equals 1.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();

            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.DF_PR_KEY, DbType.String, DEFINE.DF_PR_KEY_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.DF_FR_KEY, DbType.String, DEFINE.DF_FR_KEY_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_ID, DbType.String, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_ID_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY, DbType.DateTime, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH, DbType.DateTime, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS, DbType.String, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE, DbType.String, DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.SO_PLAN_F_PLAN_TYPE, DbType.String, DEFINE.SO_PLAN_F_PLAN_TYPE_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.F_NOTES, DbType.String, DEFINE.F_NOTES_PRIMARY == 1));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DEFINE.DF_ISAUTO, DbType.Boolean, DEFINE.DF_ISAUTO_PRIMARY == 1));

            // Only the employee code column is named as excluded, even though UpdateData fills it
            // on new rows.
            this.ExcludedFieldList = DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE;
        }

        public override void LoadOtherDm()
        {
            // DataSet.Tables.Add throws on a repeated table name, so the status lookup table is
            // added only the first time.
            if (this.DataSet.Tables.IndexOf(DEFINE.DM_RESULT_STATUS) < 0)
                this.DataSet.Tables.Add(Job_Status.DM_RESULT_STATUS(this.GARRERIAMain));
        }

        /// <summary>
        /// Loads the stored result rows for fr_key, then always runs UpdateData, so every load also
        /// adds missing months and regrades the rows.
        /// </summary>
        public override void LoadData()
        {
            string cmdText = string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_LOAD_DATA_BY_COMPANY, this.fr_key, DEFINE.HR_EMPLOYEE_JOB_RESULT_FK_C_FR_KEY);
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // Clears the rows already in the table, so results from an earlier load do not sit
            // beside the newly filled ones.
            if (base.DataTable != null)
                base.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            // The table is read back from the DataSet by name, because LoadDataSet fills it there.
            base.DataTable = this.DataSet.Tables[this.TableName];

            UpdateData();
        }

        /// <summary>
        /// Unlike LoadData, this neither clears the table nor runs UpdateData. Its only extra step
        /// is adding the status lookup table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cmdText = string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_LOAD_DATA_BY_ID_FIELD, this.TableNameOrig, DEFINE.EMPTY_LOAD_BYFRKEY_ORDER);
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, this.TableName);
            base.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Loads rows matching one id, passed as a typed parameter rather than spliced into the
        /// text. No grading follows, unlike LoadData.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string cmdText = string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_LOAD_DATA_BY_ID, this.IdField, DEFINE.FCK_FR_KEY_ID, this.GARRERIAMain.BuildParameterName(this.IdField));
            if (base.DataTable != null)
                base.DataTable.Clear();

            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);

            base.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadSysDBFTSERP()
        {
            // ExecuteScalar gives the first column of the first row, or null when there are no
            // rows. That null is what the delivery branches test.
            so_delivery = this.GARRERIAMain.DBFTSERP.ExecuteScalar(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(DEFINE.HR_EMPLOYEE_JOB_RESULT_SP_SO_DELIVERY));
            so_delivery_accessories = this.GARRERIAMain.DBFTSERP.ExecuteScalar(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(DEFINE.HR_EMPLOYEE_JOB_RESULT_SP_SO_DELIVERY_ACCESSORIES));
        }

        /// <summary>
        /// Grades results in two passes. The first adds a row for each month that has planned work
        /// and no row yet. The second regrades every non-auto row against plan and actual data for
        /// that month.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // Reads the working schedule for fr_key. Only the status of its first row is
                // checked.
                string cmdText = string.Format(DEFINE.HR_WORKING_SCHEDULE_V_LOAD_DATA_BY_COMPANY, fr_key, DEFINE.BY_GET);

                DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), DEFINE.V_HR_WORKING_SCHEDULE);

                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][DEFINE.DF_STATUS].ToString().Equals(Status_TS.Approve))
                        IsAutoApprove = true;
                }

                // This employee clause is appended to every plan and actual query built below. It
                // stays empty unless IsGS is set.
                string cmd = (IsGS) ? string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_FK_C_EMPLOYEE_CODE, this.employee_code, DEFINE.BY_GET) : string.Empty;

                cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN + job_id + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_TYPE + plan_type + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_END;

                // Plan rows for job_id and plan_type, across all dates.
                DataTable dt1 = this.GARRERIAMain.DBFTSERP.LoadDataTable(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), DEFINE.SO_JOB_PLAN);
                foreach (DataRow dr in dt1.Rows)
                {
                    DateTime worksat = Convert.ToDateTime(dr[DEFINE.SO_JOB_PLAN_F_WORK_AT]);

                    // Collapses each work date to its month. In a 30-day month, a work date on the
                    // 17th gives newstart on day 1 and workingend on day 1 of the next month.
                    // Stepping back newstart.Day days then gives the 30th as newend.
                    DateTime newstart = new DateTime(worksat.Year, worksat.Month, DEFINE.NUMBER_ONE);
                    DateTime workingend = newstart.AddMonths(DEFINE.NUMBER_ONE);
                    DateTime newend = workingend.AddDays(-newstart.Day);

                    // Select also sees rows added earlier in this loop. So several plan rows in
                    // one month lead to just one result row.
                    string filter = DEFINE.HR_EMPLOYEE_JOB_RESULT_SELECT_EMPLOYEE_ID + this.employee_id
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_SELECT_WORKING_DAY + Functions.ParseDate(newstart)
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_SELECT_WORKING_DAY_OF_MONTH + Functions.ParseDate(newend)
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_SELECT_END;

                    if (this.DataTable.Select(filter).Length == 0)
                    {
                        DataRow drow = AddNew();

                        drow[DEFINE.DF_FR_KEY] = fr_key;
                        drow[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_ID] = employee_id;
                        drow[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY] = newstart;
                        drow[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH] = newend;
                        // An empty status marks the row as not yet graded. The second loop sets
                        // Pass or Fail.
                        drow[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS] = string.Empty;

                        drow[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE] = employee_code;
                        drow[DEFINE.SO_PLAN_F_PLAN_TYPE] = plan_type;
                        // IsAuto false makes the second loop grade this new row.
                        drow[DEFINE.DF_ISAUTO] = false;
                    }
                }

                // Goes over loaded and newly added rows alike. Rows with IsAuto true keep whatever
                // status they already hold.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (Convert.ToBoolean(row[DEFINE.DF_ISAUTO]))
                        continue;

                    // Plan rows for this row's month, from working day to working day of month,
                    // with the optional employee clause.
                    cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_BY_TYPE + plan_type
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_JOB_ID + job_id
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORK_BETWEEN + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY]))
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_DATE_AND + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH]))
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_DATE_END + cmd
                        + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_BY_TYPE_ORDER;

                    DataTable plan = base.GARRERIAMain.DBFTSERP.LoadDataTable(base.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), DEFINE.SP_PRODUCT_INVOICE);

                    #region == DEVLIVERY ==

                    // A delivery row whose setting is null falls through to the branches below,
                    // matches none of them, and keeps its current status.
                    if ((row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.DELIVERY) && so_delivery != null) ||
                        (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.DELIVERY_ACCESSORIES) && so_delivery_accessories != null))
                    {
                        string typess = string.Empty;

                        if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.DELIVERY))
                        {
                            // The setting text is passed through Functions.PopulateString before
                            // it goes into the query as the transaction types.
                            typess = Functions.PopulateString(so_delivery.ToString());
                        }
                        else if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.DELIVERY_ACCESSORIES))
                        {
                            typess = Functions.PopulateString(so_delivery_accessories.ToString());
                        }

                        // Actual delivery records for the job in this row's month. SetToStatus
                        // matches them to plan rows by plan id.
                        cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_DELIVERY_SP_SVC_INVOICE_W_SO + typess
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_DELIVERY_JOB_ID + job_id
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_DELIVERY_WORK_BETWEEN + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY]))
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_DATE_AND + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH]))
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_DATE_END + cmd
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_DELIVERY_ORDER;

                        DataTable dt3 = base.GARRERIAMain.DBFTSERP.LoadDataTable(base.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), DEFINE.SP_PRODUCT_INVOICE_SO);
                        SetToStatus(row, plan, dt3);
                    }

                    #endregion

                    #region == MATERIAL INSTALLATION TRANSFER ==

                    else if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.MATERIAL) ||
                        row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.INSTALLATION) ||
                        row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.TRANSFER))
                    {
                        // MATERIAL, INSTALLATION and TRANSFER rows are checked against actuals of
                        // the matching CONFIRM_ type.
                        string plantype_ = string.Empty;

                        if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.MATERIAL))
                        {
                            plantype_ = Job_Plan_Type.CONFIRM_MATERIAL;
                        }
                        else if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.INSTALLATION))
                        {
                            plantype_ = Job_Plan_Type.CONFIRM_INSTALLATION;
                        }
                        else if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.TRANSFER))
                        {
                            plantype_ = Job_Plan_Type.CONFIRM_TRANSFER;
                        }

                        cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_MATERIAL_SP_SVC_INVOICE_W_JOB_PLAN + plantype_
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_JOB_ID + job_id
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_MATERIAL_WORK_BETWEEN + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY]))
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_DATE_AND + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH]))
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_DATE_END + cmd
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_ORDER;

                        DataTable dt3 = base.GARRERIAMain.DBFTSERP.LoadDataTable(base.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), DEFINE.SP_PRODUCT_INVOICE_ACT);
                        SetToStatus(row, plan, dt3);
                    }

                    #endregion

                    #region == INSTALLATION ONSITE ==

                    else if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.INSTALLATION_ONSITE))
                    {
                        // Onsite installation rows are checked against actuals of type
                        // ACTUAL_INSTALLATION_ONSITE.
                        cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACTUAL_INSTALLATION_ONSITE + Job_Plan_Type.ACTUAL_INSTALLATION_ONSITE
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_JOB_ID + job_id
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ONSITE_WORK_BETWEEN + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY]))
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_DATE_AND + Functions.ParseDate(Convert.ToDateTime(row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH]))
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_DATE_END + cmd
                            + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_ORDER;

                        DataTable dt3 = base.GARRERIAMain.DBFTSERP.LoadDataTable(base.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), DEFINE.SP_PRODUCT_INVOICE_ACT);
                        SetToStatus(row, plan, dt3);
                    }

                    #endregion
                }
            }
            catch (GARRERIAException fex)
            {
                throw fex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Runs only after grading finishes without an exception, since any exception above is
            // rethrown before this point.
            base.UpdateData();
        }

        /// <summary>
        /// Starts at Pass and checks the plan rows in order. Each plan row needs an actual row with
        /// the same work date and the same quantity. The first plan row that fails sets Fail and
        /// stops the checks. A month with no plan rows stays Pass.
        /// </summary>
        private void SetToStatus(DataRow row, DataTable plan, DataTable dt3)
        {
            row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS] = Job_Status.Pass;

            foreach (DataRow dr in plan.Rows)
            {
                DataRow[] rows = new DataRow[0];
                if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.DELIVERY) || row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.DELIVERY_ACCESSORIES))
                {
                    // For delivery types, an actual row matches a plan row on the plan id alone.
                    rows = dt3.Select(string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_SELECT_DT3, dr[DEFINE.SO_PLAN_F_ID]));
                }
                else if (row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.MATERIAL) || row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.INSTALLATION)
                    || row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.TRANSFER) || row[DEFINE.SO_PLAN_F_PLAN_TYPE].ToString().Equals(Job_Plan_Type.INSTALLATION_ONSITE))
                {
                    // For the other types, the match uses id, code, delivery code, delivered date,
                    // job status, plan type, work from and to, and the working-has-end flag.
                    rows = dt3.Select(string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_SELECT_DT, dr[DEFINE.SO_PLAN_F_ID], dr[DEFINE.SO_PLAN_F_CODE],
                        dr[DEFINE.SO_PLAN_F_MY_DELIVERY_CODE],
                        dr[DEFINE.SO_PLAN_F_DELIVERED_AT],
                        dr[DEFINE.SO_PLAN_F_JOB_STATUS],
                        dr[DEFINE.SO_PLAN_F_JOB_PLAN_TYPE],
                        dr[DEFINE.SO_PLAN_F_WORK_AT],
                        dr[DEFINE.SO_PLAN_F_WORK_TO],
                        dr[DEFINE.SO_PLAN_F_WORKING_HAS_END])
                        );
                }

                // If empty
                if (rows.Length == 0)
                {
                    // Any plan row without an actual counterpart fails the whole month.
                    row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS] = Job_Status.Fail;
                    return;
                }
                else
                {
                    // Only the first matching actual row is compared. The DateTime check is exact,
                    // so a time-of-day difference alone is enough to fail.
                    DateTime planstatus = Convert.ToDateTime(dr[DEFINE.SO_JOB_PLAN_F_WORK_AT]);
                    DateTime jobstatus = Convert.ToDateTime(rows[0][DEFINE.SP_PRODUCT_INVOICE_F_DATE]);

                    if (planstatus != jobstatus)
                    {
                        row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS] = Job_Status.Fail;
                        return;
                    }

                    // QUANTITY COMPARE
                    decimal qty_plan = Convert.ToDecimal(dr[DEFINE.SO_PLAN_F_QUANTITY]);
                    decimal qty_job = Convert.ToDecimal(rows[0][DEFINE.SO_PLAN_F_QUANTITY]);

                    // Plan quantity 5 against actual 5 moves on to the next plan row. Against 4,
                    // the month is marked Fail.
                    if (qty_plan != qty_job)
                    {
                        row[DEFINE.HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS] = Job_Status.Fail;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a fresh DataSet with the plan rows for this job and plan type. Its single table
        /// gets a transaction id column.
        /// </summary>
        public DataSet Load_Plan(string Start, string End)
        {
            DataSet Param = new DataSet();

            string cmd = (IsGS) ? string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_FK_C_EMPLOYEE_CODE, this.employee_code, DEFINE.BY_GET) : string.Empty;
            // The date range clause is added only when both Start and End are non-empty.
            // Otherwise, plan rows of all dates are returned.
            string so = string.IsNullOrEmpty(Start) || string.IsNullOrEmpty(End) ? "" : DEFINE.HR_EMPLOYEE_JOB_RESULT_SO_WORK_BETWEEN + Start + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_AND + End + DEFINE.ENDED;

            string cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_ALL_PLANTYPES + plan_type
                + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_JOB_ID + job_id
                + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_ALL_PLANTYPES_WHERE + so
                + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_DATE_END + cmd
                + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_PLAN_ALL_PLANTYPES_ORDER;

            this.GARRERIAMain.DBFTSERP.LoadDataSet(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), Param, DEFINE.SP_PRODUCT_INVOICE);

            // Tags the rows using the table name as the transaction id.
            LoadIdFromCodeFromERP(Param.Tables[DEFINE.SP_PRODUCT_INVOICE], DEFINE.SP_PRODUCT_INVOICE);

            return Param;
        }

        /// <summary>
        /// Returns actual records for plan_type. The query and the transaction id used for tagging
        /// depend on the branch.
        /// </summary>
        public DataSet Load_Act(string Start, string End)
        {
            string cmdText = string.Empty;

            DataSet Param = new DataSet();

            string cmd = (IsGS) ? string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_FK_C_EMPLOYEE_CODE, this.employee_code, DEFINE.BY_GET) : string.Empty;

            string tran_id = string.Empty;

            // If plan_type matches no branch, or is a delivery type whose setting is null, both
            // cmdText and tran_id are still empty at the load call.
            if ((plan_type.Equals(Job_Plan_Type.DELIVERY) && so_delivery != null) ||
                (plan_type.Equals(Job_Plan_Type.DELIVERY_ACCESSORIES) && so_delivery_accessories != null))
            {
                tran_id = DEFINE.HR_EMPLOYEE_JOB_RESULT_TRAN_SO;

                string typess = string.Empty;

                if (plan_type.Equals(Job_Plan_Type.DELIVERY))
                {
                    typess = Functions.PopulateString(so_delivery.ToString());
                }
                else if (plan_type.Equals(Job_Plan_Type.DELIVERY_ACCESSORIES))
                {
                    typess = Functions.PopulateString(so_delivery_accessories.ToString());
                }

                // Each branch uses its own column clause for the date range. The range is skipped
                // unless both Start and End are given.
                string so = string.IsNullOrEmpty(Start) || string.IsNullOrEmpty(End) ? "" : DEFINE.HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY + Start + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_AND + End + DEFINE.ENDED;
                cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_FOR_ALLPLANTYPES_SP_SVC_INVOICE + tran_id
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_FOR_ALLPLANTYPES_TRAN_TYPE + typess
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_FOR_ALLPLANTYPES_JOB_ID + job_id
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_FOR_ALLPLANTYPES_WHERE + so
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_FOR_ALLPLANTYPES_EMPLOYEE + cmd
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_FOR_ALLPLANTYPES_ORDER;
            }
            else if (plan_type.Equals(Job_Plan_Type.MATERIAL) ||
                plan_type.Equals(Job_Plan_Type.INSTALLATION) ||
                plan_type.Equals(Job_Plan_Type.TRANSFER))
            {
                tran_id = DEFINE.SP_PRODUCT_INVOICE;

                string plantype_ = string.Empty;

                if (plan_type.Equals(Job_Plan_Type.MATERIAL))
                {
                    plantype_ = Job_Plan_Type.CONFIRM_MATERIAL;
                }
                else if (plan_type.Equals(Job_Plan_Type.INSTALLATION))
                {
                    plantype_ = Job_Plan_Type.CONFIRM_INSTALLATION;
                }
                else if (plan_type.Equals(Job_Plan_Type.TRANSFER))
                {
                    plantype_ = Job_Plan_Type.CONFIRM_TRANSFER;
                }
                string so = string.IsNullOrEmpty(Start) || string.IsNullOrEmpty(End) ? "" : DEFINE.HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY_ACT + Start + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_AND + End + DEFINE.ENDED;
                cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT + tran_id
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_PLAN_TYPE + plantype_
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_JOB_ID + job_id
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_WHERE + so
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_DATE_END + cmd
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_END;
            }
            else if (plan_type.Equals(Job_Plan_Type.INSTALLATION_ONSITE))
            {
                tran_id = DEFINE.SP_PRODUCT_INVOICE;

                string so = string.IsNullOrEmpty(Start) || string.IsNullOrEmpty(End) ? "" : DEFINE.HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY_ONSITE + Start + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_AND + End + DEFINE.ENDED;

                cmdText = DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_ONSITE + tran_id
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_ONSITE_PLAN_TYPE + Job_Plan_Type.ACTUAL_INSTALLATION_ONSITE
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_JOB_ID + job_id
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_ONSITE_WHERE + so
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_F_ACT_DATE_END + cmd
                    + DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_ACT_ONSITE_END;
            }

            // Every branch loads into the same table name, so callers read the result the same way
            // whatever the plan type.
            this.GARRERIAMain.DBFTSERP.LoadDataSet(this.GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), Param, DEFINE.SP_PRODUCT_INVOICE_SN);

            LoadIdFromCodeFromERP(Param.Tables[DEFINE.SP_PRODUCT_INVOICE_SN], tran_id);

            return Param;
        }

        /// <summary>
        /// Adds an integer transaction id column when missing. It collects the distinct PRIMARY_ID
        /// values and looks them all up in one DBFTSERP query filtered by tran_id. The ids found
        /// are copied back, and unmatched rows keep a null id.
        /// </summary>
        void LoadIdFromCodeFromERP(DataTable dt, string tran_id = "SO_PLAN")
        {
            if (!dt.Columns.Contains(DEFINE.SO_PLAN_F_TRANS_ID))
            {
                DataColumn drc = dt.Columns.Add(DEFINE.SO_PLAN_F_TRANS_ID, typeof(int));
            }

            // Field<Guid> casts each PRIMARY_ID value, so that column must hold non-null Guids.
            string[] so_code = dt.AsEnumerable().Select(r => r.Field<Guid>(DEFINE.PRIMARY_ID).ToString()).Where(c => !string.IsNullOrEmpty(c)).Distinct().ToArray();

            string so_codes = string.Join(DEFINE.STATUS_TEXT, so_code);

            // With no ids there is no query, and the new column stays null in every row.
            if (so_code.Length != 0)
            {
                string cmdText = string.Format(DEFINE.HR_EMPLOYEE_JOB_RESULT_Q_LOAD_ID_BY_IN_CODE, Functions.PopulateString(so_codes), DEFINE.HR_EMPLOYEE_JOB_RESULT_F_FR_KEY_DESC);
                DbCommand dbc = GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText);
                GARRERIAMain.DBFTSERP.AddInParameter(dbc, DEFINE.DF_TRAN_ID, DbType.String, tran_id);

                // Maps returned fr_key to transaction id. ToDictionary throws if the query returns
                // the same fr_key twice.
                Dictionary<string, int> dict_so_plan = GARRERIAMain.DBFTSERP.LoadDataTable(dbc, DEFINE.PRIMARY_TABLE).AsEnumerable().ToDictionary(key => key[DEFINE.DF_FR_KEY].ToString(), val => Convert.ToInt32(val[DEFINE.SO_PLAN_F_TRANS_ID]));

                foreach (DataRow dr in dt.Rows)
                {
                    string id = dr[DEFINE.PRIMARY_ID].ToString();
                    if (dict_so_plan.ContainsKey(id))
                    {
                        dr[DEFINE.SO_PLAN_F_TRANS_ID] = dict_so_plan[id];
                    }
                }
            }
        }

        /// <summary>
        /// Reads the configuration rows as a key to transaction id map. It picks four role values,
        /// each with its DEFINE default when its key is absent, and builds the approval query from
        /// them. fr_key and tran_id go in as parameters. The fr_key argument hides the field of the
        /// same name.
        /// </summary>
        public DataTable LoadTransApprove(string fr_key, string tran_id = "SO_PLAN")
        {
            string cmdText = DEFINE.Q_LOAD_ALL_TS;
            // ToDictionary throws if two configuration rows share the same key.
            var dictd = GARRERIAMain.DBFTSERP.LoadDataTable(GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText), DEFINE.TS_M).AsEnumerable().ToDictionary(key => key[DEFINE.F_FR_KEY].ToString(), val => val[DEFINE.F_TRAN_ID].ToString());
            string demogrp_ = dictd.ContainsKey(DEFINE.DP_MGR) ? dictd[DEFINE.DP_MGR] : DEFINE.DP_MGR_DEFAULT;
            string deputydemogrp_ = dictd.ContainsKey(DEFINE.DPT_MGR) ? dictd[DEFINE.DPT_MGR] : DEFINE.DPT_MGR_DEFAULT;
            string ch_div_ = dictd.ContainsKey(DEFINE.CH_DIV) ? dictd[DEFINE.CH_DIV] : DEFINE.CH_DIV_DEFAULT;
            string ch_psn_ = dictd.ContainsKey(DEFINE.CH_PSN) ? dictd[DEFINE.CH_PSN] : DEFINE.CH_PSN_DEFAULT;
            cmdText = DEFINE.Q_LOAD_DATA_BY_FR_KEY + demogrp_
                + DEFINE.TS_M_F_DEMOGRP + deputydemogrp_
                + DEFINE.TS_M_F_DEPUTYDEMOGRP + ch_div_
                + DEFINE.TS_M_F_CHAIRMAN_DIVISION + ch_psn_
                + DEFINE.TS_M_F_CHAIRMAN_PERSON;

            DbCommand dbc = GARRERIAMain.DBFTSERP.GetSqlStringCommand(cmdText);
            GARRERIAMain.DBFTSERP.AddInParameter(dbc, DEFINE.DF_FR_KEY, DbType.String, fr_key);
            GARRERIAMain.DBFTSERP.AddInParameter(dbc, DEFINE.DF_TRAN_ID, DbType.String, tran_id);

            return GARRERIAMain.DBFTSERP.LoadDataTable(dbc, DEFINE.SYSTRANS_APPROVE_W_TRANID);
        }
    }
}
