/*
 * Loads job-transaction delegation rows for a date window and, on save, mirrors each added,
 * modified or deleted delegation into the step-assignment rows held by a
 * Job_Tran_Config_Employee_Step object. UpdateData first calls UpdateEmployeeStep, which reads two
 * helper tables from the database: the stored rows of the modified delegations and the step rows
 * matching each changed delegation's employee, candidate and times. It then loads the step object
 * by form key and candidate, and sends each delegation row to AddEmployeeStep, UpdateEmployeeStep
 * or DeleteEmployeeStep according to its RowState. It saves the step object, in the caller's
 * transaction when one is given, and only then lets the base class save the delegation rows. All
 * queries and DataTable filters are built by joining Constants fragments with row values.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Job_Tran_Delegation : ObjectBase
    {
        #region [Variable Declarations]
        /// <summary>
        /// Step object rebuilt on every UpdateEmployeeStep call; after a save it still holds the
        /// step rows loaded and changed for that save.
        /// </summary>
        public Job_Tran_Config_Employee_Step tran_emp_step;
        /// <summary>
        /// Start of the window used by LoadData; defaults to today, so a plain constructor call
        /// loads only today's window.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        /// <summary>
        /// End of the LoadData window; together with Start_Date it is written into the query twice,
        /// once on each side of SQL_JOB_DELEGATION_END_RANGE.
        /// </summary>
        public DateTime End_Date = DateTime.Today;
        /// <summary>
        /// Optional LoadData filter; empty means no employee filter is added.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Optional LoadData filter on the job transaction; empty means no such filter is added.
        /// </summary>
        public string job_tran_id = string.Empty;
        #endregion

        #region [Constructors]


        /// <summary>
        /// Loads with the default today window before the caller can set any filter field, so to
        /// use other dates or filters set the fields and call LoadData again.
        /// </summary>
        public Job_Tran_Delegation(GARRERIAMain ftsmain)
            : base(ftsmain, Constants.SPTABLE_PREFIX + "job_tran_delegation")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are loaded, only the field list; nodanhmuc is passed on to the
        /// base constructor.
        /// </summary>
        public Job_Tran_Delegation(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Constants.SPTABLE_PREFIX + "job_tran_delegation", nodanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        #endregion

        #region [ Public Overriden Collection Handling]
        /// <summary>
        /// Registers the eleven columns of the table with their database types, in the order
        /// listed, for the base class to use.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the fields
            // rather than adding duplicates.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_ID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_EMPLOYEEID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_DELEGATE_EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_STARTTIME, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_ENDTIME, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_DESCRIPTION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_ACTIONDATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_CANDIDATEID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.FIELD_IS_ACTIVE, DbType.Boolean, true));
        }

        public override void LoadData()
        {
            // The query is built as one string: the date window is inserted before and after
            // SQL_JOB_DELEGATION_END_RANGE and the group is closed with STR_CLOSE_BRACKET, so
            // optional filters added below follow that closed group.
            var spname = Constants.SPNAME_HRM_GET_JOB_DELEGATION + Functions.ParseDate(Start_Date)
                        + Constants.STR_SQL_AND + Functions.ParseDate(End_Date)
                        + Constants.SQL_JOB_DELEGATION_END_RANGE + Functions.ParseDate(Start_Date)
                        + Constants.STR_SQL_AND + Functions.ParseDate(End_Date)
                        + Constants.STR_CLOSE_BRACKET;
            // Single quotes are doubled so the value stays inside the SQL literal, e.g. ab'c
            // becomes ab''c before STR_ENDQUALIFIER closes it.
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                spname += Constants.SQL_JOB_DELEGATION_EMPLOYEE_FILTER +
                          Employee_Id.Replace("'", "''") + Constants.STR_ENDQUALIFIER;
            }
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                spname += Constants.SQL_JOB_DELEGATION_JOB_TRAN_FILTER +
                          job_tran_id.Replace("'", "''") + Constants.STR_ENDQUALIFIER;
            }
            // Condittion is appended after AND exactly as given, so it must already be a valid SQL
            // fragment with any quotes escaped.
            if (!string.IsNullOrEmpty(Condittion))
            {
                spname += Constants.STR_SQL_AND + Condittion;
            }
            // The ordering clause goes last so it follows every filter added above.
            spname += Constants.SQL_JOB_DELEGATION_ORDER_BY;
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);

            // Existing rows are cleared so a reload replaces the table contents instead of merging
            // new rows into the old ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            // DataTable is pointed at the reloaded table so later code works on the fresh rows.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads only the table structure (STR_LOAD_STRUCTURE formatted with the table name) and
        /// then the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            var spname = string.Format(Constants.STR_LOAD_STRUCTURE, TableName);
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Adds lookup tables to the DataSet unless NoDanhmuc is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only when the DataSet does not already hold it, so
                // repeated calls do not reload it.
                if (DataSet.Tables.IndexOf("job_frm_configured_step") < 0)
                {
                    // Loads the configured-step lookup table, keyed by frm_key.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "job_frm_configured_step", "job_frm_configured.frm_key =",
                      "frm_key");
                }
                if (DataSet.Tables.IndexOf("employee") < 0)
                {
                    // Loads the employee lookup table, keyed by employee_id.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "employee", "employee_id ;;",
                       "employee_id");
                }

            }
        }


        /// <summary>
        /// Step rows are updated first because UpdateEmployeeStep reads each delegation row's
        /// RowState; the step object is saved without a transaction here.
        /// </summary>
        public override void UpdateData()
        {
            UpdateEmployeeStep(null);
            base.UpdateData();
        }

        /// <summary>
        /// The same transaction goes to the step save and the delegation save, so both run inside
        /// it.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            UpdateEmployeeStep(tran);
            base.UpdateData(tran);
        }

        /// <summary>
        /// Applies the pending delegation changes to the step rows; if the loaded step table is
        /// empty nothing is applied and the step object is not saved, while the caller still saves
        /// the delegation rows.
        /// </summary>
        public void UpdateEmployeeStep(DbTransaction tran = null)
        {
            var mainTable = GetEmployeeMainTable();
            var subTable = GetEmployeeSubTable();
            // Distinct form-configured-step keys from the matching step rows, joined with
            // ARRAY_SEPERATOR into one string for LoadDataByFrKeyStep.
            var frmKeys =
                  string.Join(Constants.ARRAY_SEPERATOR, subTable.AsEnumerable()
                                        .Select(row => row.Field<Guid>(Constants.FIELD_FRMCONFIGSTEPKEY).ToString()).Distinct()
                                        .ToArray());
            // Distinct candidate ids from the same rows, joined the same way, so the step load is
            // limited to these form keys and candidates.
            var candidateIds = string.Join(Constants.ARRAY_SEPERATOR, subTable.AsEnumerable()
                              .Select(row => row.Field<string>(Constants.FIELD_CANDIDATEID).ToString()).Distinct().ToArray());

            // A fresh step object is created each call, so step rows from an earlier save are not
            // carried over.
            tran_emp_step = new Job_Tran_Config_Employee_Step(GARRERIAMain, true, true);
            tran_emp_step.LoadDataByFrKeyStep(frmKeys, candidateIds);
            // Without loaded step rows there is nothing to copy, reassign or restore.
            if(tran_emp_step.DataTable.Rows.Count > 0)
            {
                // Unchanged rows fall through the switch with no case, so only added, modified and
                // deleted delegations touch the step rows.
                foreach (DataRow row in DataTable.Rows)
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            // Any exception for one row, such as a start or end time that cannot
                            // be converted, is swallowed here, so that row's step changes are
                            // skipped and the remaining rows are still processed.
                            try
                            {
                                AddEmployeeStep(tran_emp_step, row);
                            }
                            catch (Exception ex)
                            {

                            }
                            break;
                        case DataRowState.Modified:
                            try
                            {
                                // Rows.Find works because GetEmployeeMainTable sets FIELD_ID as
                                // the primary key; it returns null when no stored row has this id.
                                var rowAgree = mainTable.Rows.Find(row[Constants.FIELD_ID]);
                                UpdateEmployeeStep(tran_emp_step, row, rowAgree);
                            }
                            catch (Exception ex)
                            {

                            }
                            break;
                        case DataRowState.Deleted:
                            try
                            {
                                // Deleted rows are handled from their Original values inside
                                // DeleteEmployeeStep.
                                DeleteEmployeeStep(tran_emp_step, row);
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                    }
                }
                // Saves the step rows changed above, inside the caller's transaction when one was
                // passed.
                if (tran == null)
                {
                    tran_emp_step.UpdateData();
                }
                else
                {
                    tran_emp_step.UpdateData(tran);
                }
                
            }
        }

        /// <summary>
        /// Fetches the stored delegation rows for every modified row, so the delegate saved in the
        /// database can be compared with the one now in the row.
        /// </summary>
        private DataTable GetEmployeeMainTable()
        {
            // Ids of modified rows only, read from their current values; added and deleted rows
            // are not looked up here.
            var listStepEmp = DataTable.AsEnumerable().Where(r => r.RowState == DataRowState.Modified).Select(row => row.Field<Guid>(Constants.FIELD_ID).ToString()).ToArray();
            

            // With no modified rows the joined string is empty and is still passed as the
            // parameter.
            var word = string.Join(Constants.ARRAY_SEPERATOR, listStepEmp);


            var sql = Constants.SP_SELECT_JOB_TRAN_DELEGATE_MAIN;

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All ids go in one string parameter instead of being pasted into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(command, Constants.ARG_DELEGATION_IDS, DbType.String, word);
            var tbl = GARRERIAMain.DbMain.LoadDataTable(command, Constants.STR_BLANK_STRING);

            // The primary key is needed for the Rows.Find lookup in UpdateEmployeeStep.
            tbl.PrimaryKey = new[] { tbl.Columns[Constants.FIELD_ID] };
            return tbl;
        }

        /// <summary>
        /// Builds one OR-joined query that returns the step rows for every changed delegation,
        /// matched on employee, candidate, start time and end time.
        /// </summary>
        private DataTable GetEmployeeSubTable()
        {
            var sql = string.Empty;
            var condition = string.Empty;
            foreach (DataRow row in DataTable.Rows)
            {
                // Rows that are not added, modified or deleted add no condition.
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified &&
                    row.RowState != DataRowState.Deleted)
                    continue;

                var startTime = string.Empty;
                var endTime = string.Empty;
                string employeeId;
                string candidateId;
                // A deleted row's current values cannot be read, so its Original version gives the
                // key values it had before deletion.
                if (row.RowState == DataRowState.Deleted)
                {
                    employeeId = row[Constants.FIELD_EMPLOYEEID, DataRowVersion.Original].ToString();
                    candidateId = row[Constants.FIELD_CANDIDATEID, DataRowVersion.Original].ToString();
                    try
                    {
                        // A time that is DBNull or cannot be converted raises an exception here,
                        // and the continue below drops the row from the query.
                        var date = Convert.ToDateTime(row[Constants.FIELD_STARTTIME, DataRowVersion.Original]);
                        startTime = date.ToString(Constants.STR_DATE_FORMAT);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                    try
                    {
                        var date = Convert.ToDateTime(row[Constants.FIELD_ENDTIME, DataRowVersion.Original]);
                        endTime = date.ToString(Constants.STR_DATE_FORMAT);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }
                else
                {
                    // Added and modified rows use their current values, so a modified row is
                    // matched on its new employee, candidate and times.
                    employeeId = row[Constants.FIELD_EMPLOYEEID].ToString();
                    candidateId = row[Constants.FIELD_CANDIDATEID].ToString();
                    try
                    {
                        var date = Convert.ToDateTime(row[Constants.FIELD_STARTTIME]);
                        startTime = date.ToString(Constants.STR_DATE_FORMAT);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                    try
                    {
                        var date = Convert.ToDateTime(row[Constants.FIELD_ENDTIME]);
                        endTime = date.ToString(Constants.STR_DATE_FORMAT);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }

                // The OR separator goes only before the second and later groups, e.g. two changed
                // rows give group1 + STR_SQL_OR + group2.
                var separator = string.Empty;
                if (!string.IsNullOrEmpty(condition))
                {
                    separator = Constants.STR_SQL_OR;
                }
                // Employee and candidate ids have quotes doubled; the times are written in
                // STR_DATE_FORMAT, the same format the step filters below use.
                condition = condition + separator
                            + Constants.SQL_DELEGATE_STEP_EMPLOYEE + employeeId.Replace("'", "''")
                            + Constants.FILTER_AND_CANDIDATE_ID + candidateId.Replace("'", "''")
                            + Constants.FILTER_AND_START_TIME + startTime
                            + Constants.FILTER_AND_END_TIME + endTime
                            + Constants.STR_CLOSE_GROUP;
            }
            // With no usable rows SQL_FALSE_CONDITION is used, so the WHERE clause is never empty.
            if (string.IsNullOrEmpty(condition))
            {
                condition = Constants.SQL_FALSE_CONDITION;
            }
            sql = Constants.SP_SELECT_JOB_TRAN_DELEGATE_STEP + condition + Constants.STR_SQL_END;
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The result is loaded under the TABLE_JOB_TRAN_DELEGATE_STEP table name.
            return GARRERIAMain.DbMain.LoadDataTable(command, Constants.TABLE_JOB_TRAN_DELEGATE_STEP);
        }

        /// <summary>
        /// Decides whether an owner step row may take back a status; SYS_ASSESSOR_JOB_TRANS
        /// switches the rule, and a missing or unconvertible value counts as false.
        /// </summary>
        private bool CanEditAction(string status_key)
        {
            var isAssess = false;
            try
            {
                isAssess = Convert.ToBoolean(GARRERIAMain.SystemVars[Constants.SYS_ASSESSOR_JOB_TRANS]);
            }
            catch (Exception ex)
            { }

            if (isAssess)
            {
                // In assessor mode only VIEW counts.
                if (status_key == Job_Tran_Status.VIEW)
                    return true;
            }
            else
            {

                // Without assessor mode MSG, DRAFT and CHECK count; every other status returns
                // false.
                if (status_key == Job_Tran_Status.MSG || status_key == Job_Tran_Status.DRAFT ||
                        status_key == Job_Tran_Status.CHECK)
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Reads the same system flag as CanEditAction, again treating a missing or unconvertible
        /// value as false; it is read anew on each call inside the copy loops.
        /// </summary>
        private bool IsAssessor()
        {
            var isAssess = false;

            try
            {
                isAssess = Convert.ToBoolean(GARRERIAMain.SystemVars[Constants.SYS_ASSESSOR_JOB_TRANS]);

            }
            catch (Exception ex)
            { }

            return isAssess;
        }

        /// <summary>
        /// For an added delegation, copies each pending step of the delegating employee to the
        /// delegate. Pending means not deleted, owned by the delegating employee and not in VIEW,
        /// MSG, DRAFT or CHECK status.
        /// </summary>
        private void AddEmployeeStep(Job_Tran_Config_Employee_Step step_tran, DataRow row)
        {
            if (row.RowState == DataRowState.Added)
            {
                // Current values are safe to read here because the row is Added.
                var employee_id = row[Constants.FIELD_EMPLOYEEID].ToString();
                var delegate_id = row[Constants.FIELD_DELEGATE_EMPLOYEE_ID].ToString();
                var candi_id = row[Constants.FIELD_CANDIDATEID].ToString();
                var startTime = string.Empty;
                try
                {
                    var date = Convert.ToDateTime(row[Constants.FIELD_STARTTIME]);
                    startTime = date.ToString(Constants.STR_DATE_FORMAT);
                }
                catch(Exception ex)
                {
                    // A conversion failure leaves this method; the caller swallows it, so no steps
                    // are copied for this delegation.
                    throw ex;
                }
                var endTime = string.Empty;
                try
                {
                    var date = Convert.ToDateTime(row[Constants.FIELD_ENDTIME]);
                    endTime = date.ToString(Constants.STR_DATE_FORMAT);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                var status = string.Empty;
                try
                {
                    // An empty status is used when the system variable is missing; it is written
                    // into FIELD_DELEGATEID of each copy.
                    status = GARRERIAMain.SystemVars[Constants.SYS_JOB_TRAN_STATUS].ToString();
                }
                catch(Exception ex)
                {

                }

                // Form keys of the step rows matching this delegation's candidate, employee and
                // exact start and end times, in the same STR_DATE_FORMAT form used to fetch them.
                var frmKeys = step_tran.DataTable.Select(Constants.FILTER_CANDIDATE_ID + candi_id
                                                         + Constants.FILTER_AND_EMPLOYEE_ID + employee_id
                                                         + Constants.FILTER_AND_START_TIME + startTime
                                                         + Constants.FILTER_AND_END_TIME + endTime
                                                         + Constants.STR_QUOTE_END)
                    .Select(r => r.Field<Guid>(Constants.FIELD_FRMCONFIGSTEPKEY).ToString()).ToArray();

                foreach (var frmKey in frmKeys)
                {
                    // All step rows of one form key for this candidate, whoever owns them, so the
                    // STEP_STATE reset below covers the whole form.
                    var stepRows = step_tran.DataTable.Select(Constants.FILTER_FRM_KEY + frmKey
                                                              + Constants.FILTER_AND_CANDIDATE_ID + candi_id
                                                              + Constants.STR_QUOTE_END);
                    var pendingRows = stepRows.Where(r => r.RowState != DataRowState.Deleted
                                                          && r.Field<string>(Constants.FIELD_STEP_EMPLOYEE_ID) == employee_id
                                                          && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.VIEW
                                                          && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.MSG
                                                          && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.DRAFT
                                                          && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.CHECK).ToArray();

                    // Add new delegation
                    foreach (var step_row in pendingRows)
                    {
                        // The copy keeps the source row's form key, candidate, job transaction,
                        // shop, step number, status and references but assigns the step to the
                        // delegate and marks it as a delegation, which DeleteEmployeeStep and
                        // UpdateEmployeeStep later look for.
                        var new_step_emp = step_tran.AddNew();
                        new_step_emp[Constants.FIELD_FRMCONFIGSTEPKEY] = step_row[Constants.FIELD_FRMCONFIGSTEPKEY];
                        new_step_emp[Constants.FIELD_EMPLOYEEID] = step_row[Constants.FIELD_EMPLOYEEID];
                        new_step_emp[Constants.FIELD_CANDIDATEID] = step_row[Constants.FIELD_CANDIDATEID];
                        new_step_emp[Constants.FIELD_JOB_TRAN_ID] = step_row[Constants.FIELD_JOB_TRAN_ID];
                        new_step_emp[Constants.FIELD_SHOPID] = step_row[Constants.FIELD_SHOPID];
                        new_step_emp[Constants.FIELD_STEP_NO] = step_row[Constants.FIELD_STEP_NO];
                        new_step_emp[Constants.FIELD_STATUSKEY] = step_row[Constants.FIELD_STATUSKEY];
                        new_step_emp[Constants.FIELD_STEP_EMPLOYEE_ID] = delegate_id;
                        new_step_emp[Constants.FIELD_CHECKCANDIDATEID] = step_row[Constants.FIELD_CHECKCANDIDATEID];
                        new_step_emp[Constants.FIELD_REFID] = step_row[Constants.FIELD_REFID];
                        new_step_emp[Constants.FIELD_REFTABLE] = step_row[Constants.FIELD_REFTABLE];
                        new_step_emp[Constants.FIELD_CONFIGSTEPEMPID] = step_row[Constants.FIELD_CONFIGSTEPEMPID];
                        new_step_emp[Constants.FIELD_ISDELEGATE] = true;
                        new_step_emp[Constants.FIELD_DELEGATEID] = status;
                        new_step_emp[Constants.FIELD_STEP_STATE] = 0;
                        // In assessor mode the owner's step moves to VIEW, which also takes it out
                        // of the pending set on any later pass.
                        if (IsAssessor())
                        {
                            step_row[Constants.FIELD_STATUSKEY] = Job_Tran_Status.VIEW;
                        }
                    }

                    // STEP_STATE is set to 0 on every live row of the form only when at least one
                    // copy was added.
                    if (stepRows.Length != 0 && pendingRows.Length != 0)
                    {
                        foreach (DataRow r in stepRows)
                        {
                            if (r.RowState != DataRowState.Deleted)
                            {
                                r[Constants.FIELD_STEP_STATE] = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a modified delegation, compares the stored delegate (main_row) with the current one.
        /// If delegated rows for the stored delegate exist they are reassigned to the new delegate;
        /// otherwise pending steps are copied to the delegate as in AddEmployeeStep.
        /// </summary>
        private void UpdateEmployeeStep(Job_Tran_Config_Employee_Step step_tran, DataRow row, DataRow main_row)
        {
            if (row.RowState == DataRowState.Modified)
            {
                // Employee, candidate and times come from the current values, so the step match
                // uses the edited delegation.
                var employee_id = row[Constants.FIELD_EMPLOYEEID].ToString();
                var delegate_id = row[Constants.FIELD_DELEGATE_EMPLOYEE_ID].ToString();
                var candi_id = row[Constants.FIELD_CANDIDATEID].ToString();
                var start = string.Empty;
                try
                {
                    var date = Convert.ToDateTime(row[Constants.FIELD_STARTTIME]);
                    start = date.ToString(Constants.STR_DATE_FORMAT);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                var end = string.Empty;
                try
                {
                    var date = Convert.ToDateTime(row[Constants.FIELD_ENDTIME]);
                    end = date.ToString(Constants.STR_DATE_FORMAT);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // Same status lookup as in AddEmployeeStep, empty when missing.
                var status = string.Empty;
                try
                {
                    status = GARRERIAMain.SystemVars[Constants.SYS_JOB_TRAN_STATUS].ToString();
                }
                catch (Exception ex)
                {

                }

                // Form keys are found the same way as in AddEmployeeStep, using the edited times.
                var frmKeys = step_tran.DataTable.Select(Constants.FILTER_CANDIDATE_ID + candi_id
                                                         + Constants.FILTER_AND_EMPLOYEE_ID + employee_id
                                                         + Constants.FILTER_AND_START_TIME + start
                                                         + Constants.FILTER_AND_END_TIME + end
                                                         + Constants.STR_QUOTE_END)
                    .Select(r => r.Field<Guid>(Constants.FIELD_FRMCONFIGSTEPKEY).ToString()).ToArray();

                foreach (var frmKey in frmKeys)
                {
                    var stepRows = step_tran.DataTable.Select(Constants.FILTER_FRM_KEY + frmKey
                                                              + Constants.FILTER_AND_CANDIDATE_ID + candi_id
                                                              + Constants.STR_QUOTE_END);
                    // Delegated rows still assigned to the stored delegate, e.g. stored delegate B
                    // with ISDELEGATE true.
                    var delegatedRows = stepRows.Where(r => r.Field<string>(Constants.FIELD_STEP_EMPLOYEE_ID) == main_row[Constants.FIELD_DELEGATE_EMPLOYEE_ID].ToString()
                                                            && r.Field<bool>(Constants.FIELD_ISDELEGATE)).ToArray();
                    if (delegatedRows.Length != 0)
                    {
                        var changed = false;
                        foreach (DataRow r in delegatedRows)
                        {
                            if (r.RowState != DataRowState.Deleted)
                            {
                                // Rows are reassigned only when the delegate really changed; for
                                // stored B and current C each such live row becomes C, and if B is
                                // unchanged nothing is written.
                                if (delegate_id != main_row[Constants.FIELD_DELEGATE_EMPLOYEE_ID].ToString())
                                {
                                    r[Constants.FIELD_STEP_EMPLOYEE_ID] = delegate_id;
                                    changed = true;
                                }
                            }
                        }
                        // STEP_STATE is set to 0 on the whole form only when a reassignment
                        // happened.
                        if (stepRows.Length > 0 && changed)
                        {
                            foreach (DataRow r in stepRows)
                            {
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    r[Constants.FIELD_STEP_STATE] = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No delegated rows exist for the stored delegate, so this edit is treated
                        // as a new delegation with the same pending-status filter.
                        var pendingRows = stepRows.Where(r => r.RowState != DataRowState.Deleted
                                                              && r.Field<string>(Constants.FIELD_STEP_EMPLOYEE_ID) == employee_id
                                                              && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.VIEW
                                                              && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.MSG
                                                              && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.DRAFT
                                                              && r.Field<string>(Constants.FIELD_STATUSKEY) != Job_Tran_Status.CHECK).ToArray();
                        foreach (var step_row in pendingRows)
                        {
                            // Each copy is built exactly as in AddEmployeeStep.
                            var new_step_emp = step_tran.AddNew();
                            new_step_emp[Constants.FIELD_FRMCONFIGSTEPKEY] = step_row[Constants.FIELD_FRMCONFIGSTEPKEY];
                            new_step_emp[Constants.FIELD_EMPLOYEEID] = step_row[Constants.FIELD_EMPLOYEEID];
                            new_step_emp[Constants.FIELD_CANDIDATEID] = step_row[Constants.FIELD_CANDIDATEID];
                            new_step_emp[Constants.FIELD_JOB_TRAN_ID] = step_row[Constants.FIELD_JOB_TRAN_ID];
                            new_step_emp[Constants.FIELD_SHOPID] = step_row[Constants.FIELD_SHOPID];
                            new_step_emp[Constants.FIELD_STEP_NO] = step_row[Constants.FIELD_STEP_NO];
                            new_step_emp[Constants.FIELD_STATUSKEY] = step_row[Constants.FIELD_STATUSKEY];
                            new_step_emp[Constants.FIELD_STEP_EMPLOYEE_ID] = delegate_id;
                            new_step_emp[Constants.FIELD_CHECKCANDIDATEID] = step_row[Constants.FIELD_CHECKCANDIDATEID];
                            new_step_emp[Constants.FIELD_REFID] = step_row[Constants.FIELD_REFID];
                            new_step_emp[Constants.FIELD_REFTABLE] = step_row[Constants.FIELD_REFTABLE];
                            new_step_emp[Constants.FIELD_CONFIGSTEPEMPID] = step_row[Constants.FIELD_CONFIGSTEPEMPID];
                            new_step_emp[Constants.FIELD_ISDELEGATE] = true;
                            new_step_emp[Constants.FIELD_DELEGATEID] = status;
                            new_step_emp[Constants.FIELD_STEP_STATE] = 0;
                            // Same assessor rule as in AddEmployeeStep: the owner's step moves to
                            // VIEW.
                            if (IsAssessor())
                            {
                                step_row[Constants.FIELD_STATUSKEY] = Job_Tran_Status.VIEW;
                            }
                        }
                        // The form's STEP_STATE is set to 0 only when copies were added.
                        if (stepRows.Length != 0 && pendingRows.Length != 0)
                        {
                            foreach (DataRow r in stepRows)
                            {
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    r[Constants.FIELD_STEP_STATE] = 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a deleted delegation, hands each delegated step back to the delegating employee: the
        /// delegate's copy is removed and its status moves to the owner's matching step.
        /// </summary>
        private void DeleteEmployeeStep(Job_Tran_Config_Employee_Step step_tran, DataRow row)
        {
            if (row.RowState == DataRowState.Deleted)
            {
                // Original values are the only ones a deleted row allows to be read.
                var employee_id = row[Constants.FIELD_EMPLOYEEID, DataRowVersion.Original].ToString();
                var delegate_id = row[Constants.FIELD_DELEGATE_EMPLOYEE_ID, DataRowVersion.Original].ToString();
                var candi_id = row[Constants.FIELD_CANDIDATEID, DataRowVersion.Original].ToString();
                var start = string.Empty;
                try
                {
                    var date = Convert.ToDateTime(row[Constants.FIELD_STARTTIME, DataRowVersion.Original]);
                    start = date.ToString(Constants.STR_DATE_FORMAT);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                var end = string.Empty;
                try
                {
                    var date = Convert.ToDateTime(row[Constants.FIELD_ENDTIME, DataRowVersion.Original]);
                    end = date.ToString(Constants.STR_DATE_FORMAT);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Form keys are matched on the times the delegation had before it was deleted.
                var frmKeys = step_tran.DataTable.Select(Constants.FILTER_CANDIDATE_ID + candi_id
                                                         + Constants.FILTER_AND_EMPLOYEE_ID + employee_id
                                                         + Constants.FILTER_AND_START_TIME + start
                                                         + Constants.FILTER_AND_END_TIME + end
                                                         + Constants.STR_QUOTE_END)
                    .Select(r => r.Field<Guid>(Constants.FIELD_FRMCONFIGSTEPKEY).ToString()).ToArray();

                foreach (var frmKey in frmKeys)
                {
                    var stepRows = step_tran.DataTable.Select(Constants.FILTER_FRM_KEY + frmKey
                                                              + Constants.FILTER_AND_CANDIDATE_ID + candi_id
                                                              + Constants.STR_QUOTE_END);
                    var restored = false;
                    // Rows assigned to the removed delegate and marked as delegations.
                    var delegatedRows = stepRows.Where(r => r.Field<string>(Constants.FIELD_STEP_EMPLOYEE_ID) == delegate_id
                                                            && r.Field<bool>(Constants.FIELD_ISDELEGATE)).ToArray();
                    foreach (var delegated_row in delegatedRows)
                    {
                        // The owner row must be live, belong to the delegating employee, have a
                        // status that CanEditAction accepts and share the delegated row's STEP_NO;
                        // FirstOrDefault takes the first match.
                        var owner_row = stepRows.FirstOrDefault(r => r.RowState != DataRowState.Deleted
                                                                     && r.Field<string>(Constants.FIELD_STEP_EMPLOYEE_ID) == employee_id
                                                                     && CanEditAction(r.Field<string>(Constants.FIELD_STATUSKEY))
                                                                     && r.Field<int>(Constants.FIELD_STEP_NO) == Convert.ToInt32(delegated_row[Constants.FIELD_STEP_NO]));
                        // With no matching owner row the delegated row stays in place.
                        if (owner_row != null)
                        {
                            // The owner takes over the status the delegate reached, so the
                            // delegate's progress is kept.
                            owner_row[Constants.FIELD_STATUSKEY] = delegated_row[Constants.FIELD_STATUSKEY];
                            // Delete removes a copy added in this same session at once and marks a
                            // stored copy Deleted, to be removed when the step object is saved.
                            delegated_row.Delete();
                            restored = true;
                        }
                    }

                    // STEP_STATE is set to 0 on the form only when at least one step was handed
                    // back.
                    if (stepRows.Length > 0 && restored)
                    {
                        foreach (DataRow r in stepRows)
                        {
                            if (r.RowState != DataRowState.Deleted)
                            {
                                r[Constants.FIELD_STEP_STATE] = 0;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
