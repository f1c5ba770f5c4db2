/*
 * Keeps a per-day table of working-day types, where each row sets the type either for a whole
 * organization (EMPLOYEE_ID empty) or for one employee on DATE_WORK. LoadData fills it by
 * organization, employee or date range alone, and CheckBusinessRules checks it before saving.
 * UpdateData saves it and pushes each changed type into Hr_Time_Work_Edit timekeeping rows for the
 * same day. Organization rows are pushed first and employee rows after, so an employee's type is
 * written last. CA_LVL2_NAME_VN stores the type the timekeeping rows had before, so deleting a row
 * can put it back. Three static GetWorkDay_Type overloads resolve a type by walking a list of
 * parent organizations.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Edit_Working_Days : ObjectBase
    {
        #region Private Members
        /// <summary>
        /// Both bounds default to today's date at midnight, so a constructor that does not set them
        /// loads a one-day range.
        /// </summary>
        private DateTime _start_day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        private DateTime _end_day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        public string view_organization_id = string.Empty;
        private string _org_id = string.Empty;
        private string _employee_id = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Dates are set before LoadData because LoadData reads them into its query parameters;
        /// with isempty true no query runs and only the field list is built.
        /// </summary>
        public Hr_Edit_Working_Days(GARRERIAMain ftsmain, Boolean isempty,DateTime day_start, DateTime day_end) : base(ftsmain, "Hr_Edit_Working_Days") 
		{
            Start_day = day_start;
            End_day = day_end;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The date range keeps its default of today, so this loads the rows for one organization
        /// or one employee on the current day; organization wins if both ids are non-empty.
        /// </summary>
        public Hr_Edit_Working_Days(GARRERIAMain ftsmain, string org_id, string employee_id) : base(ftsmain, "Hr_Edit_Working_Days")
        {
            _org_id = org_id;
            _employee_id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Takes an existing DataSet and builds the field list before loading, the opposite order
        /// to the other two constructors.
        /// </summary>
        public Hr_Edit_Working_Days(GARRERIAMain ftsmain, DataSet ds, string org_id) : base(ftsmain, ds, "Hr_Edit_Working_Days")
        {
            _org_id = org_id;
            LoadFields();
            LoadData();
        }

        #endregion

        #region Properties
        public DateTime Start_day
        {
            get
            {
                return _start_day;
            }
            set
            {
                _start_day = value;
            }
        }
        public DateTime End_day
        {
            get
            {
                return _end_day;
            }
            set
            {
                _end_day = value;
            }
        }
        
        public string Org_Id
        {
            get
            {
                return _org_id;
            }
            set
            {
                _org_id = value;
            }
        }
        public string Employee_id
        {
            get
            {
                return _employee_id;
            }
            set
            {
                _employee_id = value;
            }
        }
        #endregion

        #region Methods

        #region Base For Default methods
        /// <summary>
        /// Registers the ten columns the base class works with; the last argument, "1" != "0",
        /// always evaluates to true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, "1"!="0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EMPLOYEE_ID",DbType.String,"1"!="0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_ORGANIZATION_ID",DbType.String,"1"!="0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, "1" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME_VN", DbType.String, "1" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_WORK", DbType.DateTime, "1" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_DAY_TYPE_ID", DbType.String, "1" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA_LVL2_NAME_VN", DbType.String, "1" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_KEEPING_ID", DbType.String, "1" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA_LVL2_ID", DbType.String, "1" != "0"));

            ExcludedFieldList = "";
        }
        #endregion

        #region Base For Default methods
        /// <summary>
        /// The newer security check takes precedence and returns early, so only one of the two
        /// function codes is ever assigned.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EDIT_WORKING_DAYS;
                return;
            }
            GARRERIAFunction = GARRERIAFunctionCollection.HR_EDIT_WORKING_DAYS;
        }

        /// <summary>
        /// Runs the base checks first, then rejects duplicate keys, then checks each row that is
        /// not deleted.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Assigning a primary key throws when existing rows hold duplicate values in those
            // columns. For example, two rows for the same date, employee and organization make the
            // assignment throw, the key is cleared and a duplicate-input error is raised. When the
            // key is accepted it is cleared again so later edits are not blocked by it.
            if (DataTable.Rows.Count > 0)
            {
                try
                {
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["DATE_WORK"], DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["ORGANIZATION_ID"] };
                }
                catch
                {
                    DataTable.PrimaryKey = new DataColumn[] { };
                    throw new GARRERIAException(null, "HRMConstants.DUPLICATE_INPUT", TableName, "EMPLOYEE_ID", 0);
                }
                DataTable.PrimaryKey = new DataColumn[] { };
            }

            // Deleted rows do not advance row_index, so the index in an error counts only rows
            // that are not deleted.
            int row_index = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    // Every row needs a work-day type; rows with only whitespace in that column
                    // count as empty.
                    if (dr["WORK_DAY_TYPE_ID"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "LE_PR_ORGANIZATION_ID", TableName, "WORK_DAY_TYPE_ID", row_index);
                    }
                    
                    // A row must name an organization or an employee; an error is raised only when
                    // both are empty.
                    if (dr["ORGANIZATION_ID"].ToString().Trim() == "")
                    {
                        if (dr["EMPLOYEE_ID"].ToString().Trim() == "")
                        {
                            throw new GARRERIAException(null, "LE_EMPLOYEE_ID", TableName, "EMPLOYEE_ID", row_index);
                        }
                    }

                    row_index = row_index + 1;
                }
            }
        }

        /// <summary>
        /// Builds a filter text whose parameters depend on which id is set: organization first,
        /// else employee, else only the two dates. The organization filter from
        /// GetPrOrganizationFilter is always added, with its column name changed to
        /// epct.organization_id to match the query's alias.
        /// </summary>
        public override void LoadData()
        {
            string strProc = string.Empty;
            DbCommand cmd = null;

            if (_org_id.Length > 0)
            {
                var lstWhere = new string[6];
                lstWhere[0] = " and 1=1 ";
                lstWhere[1] = GARRERIAMain.BuildParameterName("ORGANIZATION_ID");
                lstWhere[2] = "between (epct.start_date and isnull(epct.end_date,GETDATE())";
                lstWhere[3] = GARRERIAMain.BuildParameterName("@DATE_WORK");
                lstWhere[4] = " and ";
                lstWhere[5] = GARRERIAMain.BuildParameterName("@DATE_WORK_4");
                strProc = string.Concat(lstWhere);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strProc);
                // Start and end dates come from the Start_day and End_day properties, so callers
                // must set them before calling LoadData.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_WORK", DbType.DateTime, _start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_WORK_4", DbType.DateTime, _end_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, _org_id);
            }
            else if (_employee_id.Length > 0)
            {
                var strings = new string[6];
                strings[0] = " and 1=1 ";
                strings[1] = GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
                strings[2] = "between (epct.start_date and isnull(epct.end_date,GETDATE())";
                strings[3] = GARRERIAMain.BuildParameterName("@DATE_WORK");
                strings[4] = " and ";
                strings[5] = GARRERIAMain.BuildParameterName("@DATE_WORK_4");
                strProc = string.Concat(strings);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strProc);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_WORK", DbType.DateTime, _start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_WORK_4", DbType.DateTime, _end_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, _employee_id);
            }

            else
            {
                strProc = string.Concat(" and 1=1 ", GARRERIAMain.BuildParameterName("@DATE_WORK"), " and ", GARRERIAMain.BuildParameterName("@DATE_WORK_4"));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strProc);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_WORK", DbType.DateTime, _start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_WORK_4", DbType.DateTime, _end_day);
            }

            // The final CommandText is replaced with the text including the organization filter;
            // the parameters added above stay on the command.
            strProc = strProc + " and " + GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "epct.organization_id");
            cmd.CommandText = strProc;

            // Existing rows are cleared first so reloading into the same DataSet replaces the rows
            // instead of merging them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The key is kept after loading, so a later row with the same date, organization and
            // employee is rejected by the DataTable itself.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["DATE_WORK"], DataTable.Columns["ORGANIZATION_ID"], DataTable.Columns["EMPLOYEE_ID"] }; 
        }

        /// <summary>
        /// The top(0) query yields columns but no rows, giving an empty table with a schema; the
        /// key and lookup tables are then set up as in a normal load.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strProc = "Select top(0) * from A_DUMMY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strProc);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["DATE_WORK"], DataTable.Columns["ORGANIZATION_ID"], DataTable.Columns["EMPLOYEE_ID"] };
            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already hold it, so repeated
        /// calls do not load a table twice. HR_Organization is added as a copy of a table kept on
        /// GARRERIAMain.
        /// </summary>
        public override void LoadOtherDm()
        {
            string orgFilter = string.Empty;
            if (this.DataSet.Tables.IndexOf("DEF_ORG2") < 0)
            {
                orgFilter = this.GetOrganizationFilter();
                // DEF_ORG2 is filtered by the user's organization filter and by the pr
                // organization filter, with the column renamed to id.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DEF_ORG2", "DEF_ORG2", orgFilter + " and " + this.GetPrOrganizationFilter().Replace("ORGANIZATION_ID","id") + "id__int asc");
            }
            if (this.DataSet.Tables.IndexOf("HR_Organization") < 0)
            {
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("HAM_Head_Count") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "HAM_Head_Count", "HAM_Head_Count", "", "");
            }
        }

        public override void RefreshDm()
        {
            string orgFilter = string.Empty;
            string strFilter = string.Empty;
            orgFilter = this.GetOrganizationFilter();
        }
        #endregion


        public override DataRow AddNew()
        {
            DataRow drParent = base.AddNew();
            return drParent;
        }

        /// <summary>
        /// Writes the audit log, saves, then pushes work-day types into timekeeping and saves
        /// again. WriteLog runs first because it reads the pending row states and the Original
        /// values of deleted rows.
        /// </summary>
        public override void UpdateData()
        {
            WriteLog();

            #region Update Time_Keeping

            DateTime _DateWork = DateTime.Today;
            string _strEmplId = string.Empty;
            string _strOrgId = string.Empty;
            string _strWorkDayType = string.Empty;

            // The copy keeps every row's pending state and original values as they were before
            // saving; all later loops read states from dt, not from the live table.
            DataTable dt = DataTable.Copy();
            
            base.UpdateData();

            // First pass handles organization-level rows only (employee empty, organization set),
            // so that the second pass can write employee rows over them.
            foreach (DataRow dr in dt.Rows)
            {
                // For a deleted row the timekeeping rows of that organization and day get back the
                // type saved in CA_LVL2_NAME_VN. No restore happens when that saved value is
                // empty.
                if (dr.RowState == DataRowState.Deleted)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK", DataRowVersion.Original]);
                    _strEmplId = dr["EMPLOYEE_ID", DataRowVersion.Original].ToString();
                    _strOrgId = dr["ORGANIZATION_ID", DataRowVersion.Original].ToString();
                    _strWorkDayType = dr["CA_LVL2_NAME_VN", DataRowVersion.Original].ToString();
                    if (_strEmplId == string.Empty && _strOrgId != string.Empty && _strWorkDayType != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, string.Empty, _strOrgId);
                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
                else if (dr.RowState == DataRowState.Added)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK"]);
                    _strEmplId = dr["EMPLOYEE_ID"].ToString();
                    _strOrgId = dr["ORGANIZATION_ID"].ToString();
                    _strWorkDayType = dr["WORK_DAY_TYPE_ID"].ToString();
                    if (_strEmplId == string.Empty && _strOrgId != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, string.Empty, _strOrgId);
                        if (dtTimeKeeping != null)
                        {
                            if (dtTimeKeeping.DataTable.Rows.Count > 0)
                            {
                                dr["CA_LVL2_NAME_VN"] = dtTimeKeeping.DataTable.Rows[0]["WORK_DAY_TYPE_ID"];
                                dr.EndEdit();
                            }
                        }

                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
                else if (dr.RowState == DataRowState.Modified)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK"]);
                    _strEmplId = dr["EMPLOYEE_ID"].ToString();
                    _strOrgId = dr["ORGANIZATION_ID"].ToString();
                    _strWorkDayType = dr["WORK_DAY_TYPE_ID"].ToString();
                    if (_strEmplId == string.Empty && _strOrgId != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, string.Empty, _strOrgId);
                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
            }

            // Second pass repeats the same three cases for employee-level rows, looking
            // timekeeping up by employee instead of by organization. Because it runs after the
            // first pass, an employee's own type overrides the organization's type for that day.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK", DataRowVersion.Original]);
                    _strEmplId = dr["EMPLOYEE_ID", DataRowVersion.Original].ToString();
                    _strOrgId = dr["ORGANIZATION_ID", DataRowVersion.Original].ToString();
                    _strWorkDayType = dr["CA_LVL2_NAME_VN", DataRowVersion.Original].ToString();
                    // A deleted employee row is restored only when a previous type was saved; the
                    // organization id is not checked here.
                    if (_strEmplId != string.Empty && _strWorkDayType != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, _strEmplId, string.Empty);
                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
                else if (dr.RowState == DataRowState.Added)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK"]);
                    _strEmplId = dr["EMPLOYEE_ID"].ToString();
                    _strOrgId = dr["ORGANIZATION_ID"].ToString();
                    _strWorkDayType = dr["WORK_DAY_TYPE_ID"].ToString();
                    if (_strEmplId != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, _strEmplId, string.Empty);
                        if (dtTimeKeeping != null)
                        {
                            if (dtTimeKeeping.DataTable.Rows.Count > 0)
                            {
                                dr["CA_LVL2_NAME_VN"] = dtTimeKeeping.DataTable.Rows[0]["WORK_DAY_TYPE_ID"];
                                dr.EndEdit();
                            }
                        }

                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
                else if (dr.RowState == DataRowState.Modified)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK"]);
                    _strEmplId = dr["EMPLOYEE_ID"].ToString();
                    _strOrgId = dr["ORGANIZATION_ID"].ToString();
                    _strWorkDayType = dr["WORK_DAY_TYPE_ID"].ToString();
                    if (_strEmplId != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, _strEmplId, string.Empty);
                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
            }
            #endregion

            #region Update saved work day type

            // Values saved into CA_LVL2_NAME_VN above live only in the copy, so they are copied
            // back to the live table by matching CODE. Only added rows are matched and the first
            // live row with the same CODE receives the value; the second save then stores it.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    foreach (DataRow drff in DataTable.Rows)
                    {
                        if (drff.RowState != DataRowState.Deleted)
                        {
                            if (drff["CODE"].ToString() == dr["CODE"].ToString())
                            {
                                drff["CA_LVL2_NAME_VN"] = dr["CA_LVL2_NAME_VN"];
                                drff.EndEdit();
                                break;
                            }
                        }
                    }
                }
            }
            base.UpdateData();
            #endregion
        }

        /// <summary>
        /// Re-applies every row's type to timekeeping, organization rows first and employee rows
        /// second, like UpdateData but without saving this table and without filling
        /// CA_LVL2_NAME_VN. Rows are taken whatever their state. It returns true when all updates
        /// finish; any exception is rethrown.
        /// </summary>
        public bool ReCalc()
        {
            DateTime _DateWork = DateTime.Today;
            string _strEmplId = string.Empty;
            string _strOrgId = string.Empty;
            string _strWorkDayType = string.Empty;

            try
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK"]);
                    _strEmplId = dr["EMPLOYEE_ID"].ToString();
                    _strOrgId = dr["ORGANIZATION_ID"].ToString();
                    _strWorkDayType = dr["WORK_DAY_TYPE_ID"].ToString();
                    if (_strEmplId == string.Empty && _strOrgId != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, string.Empty, _strOrgId);
                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }

                foreach (DataRow dr in this.DataTable.Rows)
                {
                    _DateWork = Convert.ToDateTime(dr["DATE_WORK"]);
                    _strEmplId = dr["EMPLOYEE_ID"].ToString();
                    _strOrgId = dr["ORGANIZATION_ID"].ToString();
                    _strWorkDayType = dr["WORK_DAY_TYPE_ID"].ToString();
                    if (_strEmplId != string.Empty)
                    {
                        Hr_Time_Work_Edit dtTimeKeeping = new Hr_Time_Work_Edit(GARRERIAMain, _DateWork, _DateWork, _strEmplId, string.Empty);
                        foreach (DataRow drUp in dtTimeKeeping.DataTable.Rows)
                        {
                            drUp["WORK_DAY_TYPE_ID"] = _strWorkDayType;
                            drUp.EndEdit();
                        }
                        dtTimeKeeping.UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }
        #endregion

        #region StaticMethod
        /// <summary>
        /// Writes one log entry per added or modified row and, for rows that IsValidRow rejects, a
        /// delete entry built from the Original values. Dates are formatted dd/MM/yyyy and each
        /// entry ends with the user id and client machine name; unchanged valid rows produce no
        /// entry.
        /// </summary>
        private void WriteLog()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, string.Concat(new string[] { TableName, "Date_work == ", Convert.ToDateTime(row["DATE_WORK"]).ToString("dd/MM/yyyy"), "Code == ", row["ORGANIZATION_ID"].ToString(), "Id == ", row["EMPLOYEE_ID"].ToString(), " Added by ", GARRERIAMain.UserInfo.UserID, ", ", GARRERIAMain.UserInfo.ClientMachineName }), false);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, string.Concat(new string[] { TableName, "Date_work == ", Convert.ToDateTime(row["DATE_WORK"]).ToString("dd/MM/yyyy"), "Code == ", row["ORGANIZATION_ID"].ToString(), "Id == ", row["EMPLOYEE_ID"].ToString(), " Edited by ", GARRERIAMain.UserInfo.UserID, ", ", GARRERIAMain.UserInfo.ClientMachineName }), false);
                        }
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.DELETE, string.Concat(new string[] { TableName, "Date_work == ", Convert.ToDateTime(row["DATE_WORK", DataRowVersion.Original]).ToString("dd/MM/yyyy"), "Code == ", row["ORGANIZATION_ID", DataRowVersion.Original].ToString(), "Id == ", row["EMPLOYEE_ID", DataRowVersion.Original].ToString(), " Deleted by ", GARRERIAMain.UserInfo.UserID, ", ", GARRERIAMain.UserInfo.ClientMachineName }), false);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the type for an organization and date by checking its parent chain.
        /// GET_WORK_DAY_TYPE_ID returns, in the first row's ORGANIZATION_ID column, a
        /// comma-separated list of organization ids; GET_WORK_DAY_TYPE_ID_2 is then asked for each
        /// id in list order and the first non-null, non-DBNull result is returned. Empty string
        /// means no result or no list.
        /// </summary>
        public static string GetWorkDay_Type(GARRERIAMain ftsmain, string pr_organization_id, DateTime date_work)
        {
            try
            {
                string strProc = string.Empty;
                // dt_result is always null at this point, so the Clear call below does not run
                // here.
                DataTable dt_result = null;

                strProc = string.Concat("EXEC GET_WORK_DAY_TYPE_ID ", ftsmain.BuildParameterName("ORGANIZATION_ID"));
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strProc);
                ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, pr_organization_id);
                if (dt_result != null)
                    dt_result.Clear();
                dt_result = ftsmain.DbMain.LoadDataTable(cmd, "A_DUMMY");
                if (dt_result != null)
                {
                    if (dt_result.Rows.Count > 0)
                    {
                        string strParentOrgs = dt_result.Rows[0]["ORGANIZATION_ID"].ToString();
                        string[] lstParentOrgPrID = strParentOrgs.Split(',');
                        // The loop stops one short of the end, so the last piece after splitting
                        // is never queried. For example, "A,B," splits into "A", "B" and an empty
                        // piece, and only A and B are checked, in that order.
                        for (int i = 0; i < lstParentOrgPrID.Length - 1; i++)
                        {
                            strProc = string.Concat(new string[] { "EXEC GET_WORK_DAY_TYPE_ID_2 ", ftsmain.BuildParameterName("ORGANIZATION_ID"), ", ", ftsmain.BuildParameterName("DATE_WORK"), "" });
                            cmd = ftsmain.DbMain.GetSqlStringCommand(strProc);
                            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, lstParentOrgPrID[i]);
                            ftsmain.DbMain.AddInParameter(cmd, "DATE_WORK", DbType.DateTime, date_work);
                            object workDayTypeId = ftsmain.DbMain.ExecuteScalar(cmd);
                            if (workDayTypeId != null && workDayTypeId != DBNull.Value)
                            {
                                return workDayTypeId.ToString();
                            }
                        }

                        return string.Empty;
                    }
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resolves a type for one employee first and falls back to the organization chain.
        /// GET_WORK_DAY_TYPE_ID_3 is tried for the employee and date, and any non-DBNull value is
        /// returned at once.
        /// </summary>
        public static string GetWorkDay_Type(GARRERIAMain ftsmain,string employee_id, string pr_organization_id, DateTime date_work)
        {
            try
            {
                string strProc = string.Empty;
                object workDayTypeId = null;

                strProc = string.Concat("EXEC GET_WORK_DAY_TYPE_ID_3 ", ftsmain.BuildParameterName("EMPLOYEE_ID"), ", ", ftsmain.BuildParameterName("@DATE_WORK"));
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strProc);
                ftsmain.DbMain.AddInParameter(cmd, "@DATE_WORK", DbType.DateTime, date_work);
                ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
                workDayTypeId = ftsmain.DbMain.ExecuteScalar(cmd);
                if (workDayTypeId != null)
                {
                    if (workDayTypeId != DBNull.Value)
                        return workDayTypeId.ToString();
                }

                // Next GET_WORK_DAY_TYPE_ID_2 is called with an empty organization id and the
                // date; the parent chain is searched only when this returns a value, otherwise the
                // result is empty.
                strProc = string.Empty;
                strProc = string.Concat(new string[] { "EXEC GET_WORK_DAY_TYPE_ID_2 ", ftsmain.BuildParameterName("ORGANIZATION_ID"), ", ", ftsmain.BuildParameterName("DATE_WORK"), "" });
                cmd = ftsmain.DbMain.GetSqlStringCommand(strProc);
                ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, string.Empty);
                ftsmain.DbMain.AddInParameter(cmd, "DATE_WORK", DbType.DateTime, date_work);
                workDayTypeId = ftsmain.DbMain.ExecuteScalar(cmd);
                if (workDayTypeId != null)
                {
                    if (workDayTypeId != DBNull.Value)
                    {
                        DataTable dt_result = null;

                        // The parent-chain search matches the two-argument overload: the list from
                        // GET_WORK_DAY_TYPE_ID is walked in order, skipping its last piece, and
                        // the first value found wins.
                        strProc = string.Concat("EXEC GET_WORK_DAY_TYPE_ID ", ftsmain.BuildParameterName("ORGANIZATION_ID"));
                        cmd = ftsmain.DbMain.GetSqlStringCommand(strProc);
                        ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, pr_organization_id);
                        if (dt_result != null)
                            dt_result.Clear();
                        dt_result = ftsmain.DbMain.LoadDataTable(cmd, "A_DUMMY");
                        if (dt_result != null)
                        {
                            if (dt_result.Rows.Count > 0)
                            {
                                string strParentOrgs = dt_result.Rows[0]["ORGANIZATION_ID"].ToString();
                                string[] lstParentOrgPrID = strParentOrgs.Split(',');
                                for (int i = 0; i < lstParentOrgPrID.Length - 1; i++)
                                {
                                    strProc = string.Concat(new string[] { "EXEC GET_WORK_DAY_TYPE_ID_2 ", ftsmain.BuildParameterName("ORGANIZATION_ID"), ", ", ftsmain.BuildParameterName("DATE_WORK"), "" });
                                    cmd = ftsmain.DbMain.GetSqlStringCommand(strProc);
                                    ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, lstParentOrgPrID[i]);
                                    ftsmain.DbMain.AddInParameter(cmd, "DATE_WORK", DbType.DateTime, date_work);
                                    workDayTypeId = null;
                                    workDayTypeId = ftsmain.DbMain.ExecuteScalar(cmd);
                                    if (workDayTypeId != null && workDayTypeId != DBNull.Value)
                                    {
                                        return workDayTypeId.ToString();
                                    }
                                }

                                return string.Empty;
                            }
                        }

                        return string.Empty;
                    }
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Resolves a type from rows already loaded instead of from the database. An employee's own
        /// row wins as soon as it is found; otherwise organization rows are searched in the order
        /// of list_parent_pr_org_id. Empty string is returned for an empty table, no organization
        /// rows, an empty list or no match.
        /// </summary>
        public static string GetWorkDay_Type(DataTable dt_edit_working_days, string list_parent_pr_org_id, string employee_id)
        {
            try
            {
                if (dt_edit_working_days.Rows.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    // nCount counts organization-level rows (empty EMPLOYEE_ID, not trimmed here);
                    // the parent search runs only when at least one exists.
                    int nCount = 0;
                    foreach (DataRow dr in dt_edit_working_days.Rows)
                    {
                        if (dr["EMPLOYEE_ID"].ToString().Length == 0)
                        {
                            nCount = nCount + 1;
                        }
                        else if (dr["EMPLOYEE_ID"].ToString() == employee_id)
                        {
                            return dr["WORK_DAY_TYPE_ID"].ToString();
                        }
                    }

                    if (nCount > 0 && list_parent_pr_org_id.Length > 0)
                    {
                        string[] lstParentOrgPrID = list_parent_pr_org_id.Split(',');
                        // Parents are taken in list order, and for each one all rows are scanned,
                        // so the first id in the list has priority over row order. For example,
                        // with list "P1,P2," and rows for P2 then P1, P1's type is returned; the
                        // empty piece after the last comma is skipped by the Length - 1 bound.
                        for (int i = 0; i < lstParentOrgPrID.Length - 1; i++)
                        {
                            foreach (DataRow dr in dt_edit_working_days.Rows)
                            {
                                // Here EMPLOYEE_ID is trimmed, so a row whose employee id is only
                                // spaces can match an organization here even though the first pass
                                // did not count it.
                                if (dr["EMPLOYEE_ID"].ToString().Trim().Length == 0)
                                {
                                    if (dr["ORGANIZATION_ID"].ToString() == lstParentOrgPrID[i])
                                    {
                                        return dr["WORK_DAY_TYPE_ID"].ToString();
                                    }
                                }
                            }
                        }

                        return string.Empty;
                    }
                    else 
                    {
                        return string.Empty; 
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
