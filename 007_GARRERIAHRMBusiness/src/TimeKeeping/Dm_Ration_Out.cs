/*
 * Loads, describes and validates records from the DM_RATION_OUT table. LoadData reads rows from
 * the VW_HR_HZ_RATION_OUT view between Start_day and End_day, filtered by the user's organization
 * or by location names. LoadOtherDm fills the lookup tables (working days, employees, the user's
 * locations and teams) in the shared DataSet. The _customeremployeeid location list links the two:
 * LoadOtherDm builds it and LoadData reads it, so the order of these calls matters.
 * CheckBusinessRules rejects the first incomplete row before a save.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// The constructors pass "DM_RATION_OUT" to ObjectBase and then call the overridden hooks
    /// below. Which hooks run depends on the overload.
    /// </summary>
    public class Dm_Ration_Out : ObjectBase
    {
        /// <summary>
        /// Comma-joined location names for the current user's employee, e.g. rows "A" and "B" give
        /// "A,B". It stays empty until LoadOtherDm runs while VW_GEN_LOCATION is absent from the
        /// DataSet.
        /// </summary>
        private string _customeremployeeid = string.Empty;
        /// <summary>
        /// LoadData runs before LoadOtherDm here, so the location list is still empty during this
        /// first load. Rows are therefore filtered by organization id, never by location names,
        /// until LoadData is called again.
        /// </summary>
        public Dm_Ration_Out(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_RATION_OUT")
        {
            LoadData();
            LoadFields();
            LoadOtherDm();
        }

        /// <summary>
        /// Passing true skips the record query. Field metadata and lookup tables are still loaded.
        /// </summary>
        public Dm_Ration_Out(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_RATION_OUT")
        {
            if (!isempty)
                LoadData();
            LoadFields();
            LoadOtherDm();
        }

        /// <summary>
        /// Works on a DataSet the caller supplies, so no records are queried. Fields and lookups
        /// are still set up on that DataSet.
        /// </summary>
        public Dm_Ration_Out(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_RATION_OUT")
        {
            LoadFields();
            LoadOtherDm();
        }

        /// <summary>
        /// Builds only the field list against the given table name. LoadOtherDm is not called, so
        /// no lookup tables are added.
        /// </summary>
        public Dm_Ration_Out(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_RATION_OUT")
        {
            LoadFields();
        }
        /// <summary>
        /// Lower bound for LoadData, compared with &gt;=. Both bounds default to DateTime.Today, so
        /// the constructor's first load uses today as both bounds.
        /// </summary>
        private DateTime _start_day = DateTime.Today;
        public DateTime Start_day
        {
            get { return _start_day; }
            set { _start_day = value; }
        }
        /// <summary>
        /// Upper bound for LoadData, compared with &lt;=.
        /// </summary>
        private DateTime _end_day = DateTime.Today;
        public DateTime End_day
        {
            get { return _end_day; }
            set { _end_day = value; }
        }
        /// <summary>
        /// Replaces any earlier field list on each call. NOTE is the only declared field missing
        /// from ExcludedFieldList, which names the other nine columns in one comma-separated
        /// string.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKING_EMPLOYEE_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PRIVATE", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_NUMBER", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNTING_MEAL", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_ID", DbType.Int64, true));
            ExcludedFieldList = "ID,IN_DATE,IS_PRIVATE,OUT_DATE,WORKING_EMPLOYEE_ID,SHIFT_NUMBER,DELETED,COUNTING_MEAL,LOCATION_ID";
        }

        /// <summary>
        /// Overrides the base hook with an immediate return.
        /// </summary>
        public override void SetRole()
        {
            return;
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so a second call reloads
        /// nothing that is already there.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_WORKING_DAY") < 0)
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_WORKING_DAY");

            if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
            {
                // The condition keeps employees whose status differs from the default value and
                // whose approval field equals Approved, sorted by name. Both values are bound as
                // parameters.
                string strselect = "SELECT * FROM DM_EMPLOYEE WHERE EMPLOYEE_STATUS <> " + GARRERIAMain.BuildParameterName(Constant.Fields.Employee.EmployeeStatus)
                    + " AND " + Constant.Fields.Employee.AccceptApprovedStatus + " = " + GARRERIAMain.BuildParameterName(Constant.Fields.Employee.AccceptApprovedStatus);
                strselect += " ORDER BY NAME";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strselect);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.Fields.Employee.AccceptApprovedStatus,
                    DbType.String, Hr_Employee_Accept_Status.Approved);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.Fields.Employee.EmployeeStatus, DbType.Int64,
                    Hr_Default_Values.EMPLOYEE_STATUS);
                DataTable tmpEmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_EMPLOYEE", "LIST_EMPLOYEE");
            }

            if (DataSet.Tables.IndexOf("VW_GEN_LOCATION") < 0)
            {
                // The current user's employee id is bound as a string parameter, not concatenated
                // into the SQL.
                var strSelect = "SELECT * FROM VW_GEN_LOCATION WHERE EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(Constant.Fields.RationOut.EmployeeId);
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.AddInParameter(cmd, Constant.Fields.RationOut.EmployeeId,
                    DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                if (DataSet.Tables["VW_GEN_LOCATION"] != null)
                    DataSet.Tables["VW_GEN_LOCATION"].Clear();

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "VW_GEN_LOCATION");
                if (DataSet.Tables["VW_GEN_LOCATION"].Rows.Count > 0)
                {
                    // Blank location names are skipped and the rest are appended to the list with
                    // commas. Because the list only grows, it is filled only on the run that first
                    // loads VW_GEN_LOCATION.
                    foreach (DataRow drLoca in DataSet.Tables["VW_GEN_LOCATION"].Rows)
                    {
                        if (drLoca["LOCATION_NAME"].ToString().Length > 0)
                        {
                            if (_customeremployeeid == string.Empty)
                                _customeremployeeid = drLoca["LOCATION_NAME"].ToString();
                            else
                                _customeremployeeid += "," + drLoca["LOCATION_NAME"].ToString();
                        }
                    }
                }
            }

            // Teams come from one of three sources: the location list (multi-organization with
            // locations), an organization-id filter (multi-organization without locations), or an
            // unfiltered load.
            if (DataSet.Tables.IndexOf("VW_HR_TEAM") < 0)
            {
                if (GARRERIAMain.IsMultiOrganization == true)
                {
                    if (_customeremployeeid != string.Empty)
                    {
                        // Commas are added on both sides so only whole names match. For example,
                        // the list "A,B" becomes ",A,B," and location "A" is searched as ",A,", so
                        // a location "AB" does not match. Single quotes are doubled because the
                        // list is embedded as a SQL literal.
                        var organizationFilter = "CHARINDEX(',' + a.location_name + ',', '," + _customeremployeeid.Replace("'", "''") + ",') > 0";
                        var strsql = "SELECT a.* FROM list_load_team a WHERE (" + organizationFilter + ")";
                        var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                        if (DataSet.Tables["VW_HR_TEAM"] != null)
                            DataSet.Tables["VW_HR_TEAM"].Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "VW_HR_TEAM");
                        // Returns so that the organization-based team load below is not run as
                        // well.
                        return;
                    }
                    var sqlCondition = " AND ORGANIZATION_ID IN (" + GetOrganizationFilter() + ")";
                    var tmpTeamTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "VW_HR_TEAM", "LIST_HR_TEAM",
                      GetOrganizationFilter(), sqlCondition);
                }
                else
                {
                    // In single-organization mode, empty strings are passed as both the filter and
                    // the condition.
                    const string strOrganizationId = "";
                    var tmpTeamTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "VW_HR_TEAM", "LIST_HR_TEAM",
                         strOrganizationId, strOrganizationId);
                }
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads teams and working days whether or not they are already
        /// present. It ignores the location list.
        /// </summary>
        public override void RefreshDm()
        {
            if (GARRERIAMain.IsMultiOrganization == true)
            {
                var sqlCondition = "SELECT a.* FROM list_load_team a WHERE (" + GetOrganizationFilter() + ")";
                var tmpTeamTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "VW_HR_TEAM", "LIST_HR_TEAM",
                    GetOrganizationFilter(), sqlCondition);
            }
            else
            {
                const string strOrganizationId = "";
                var tmpTeamTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "VW_HR_TEAM", "LIST_HR_TEAM",
                     strOrganizationId, strOrganizationId);
            }
            var tmpEmployeeTable = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_WORKING_DAY");
        }
        /// <summary>
        /// EndEdit takes the new row out of edit mode before it is handed back.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow drNew = base.AddNew();
            drNew.EndEdit();
            return drNew;
        }
        /// <summary>
        /// Clears the current rows, then builds the query in order: base select, date &gt;=
        /// Start_day, date &lt;= End_day, an optional organization or location condition, and ORDER
        /// BY date. The result is loaded under TableName.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                string strSelect = SqlBuilder.BuildSelectCommand("VW_HR_HZ_RATION_OUT", DbType.Int64);
                strSelect = SqlBuilder.BuildConditionSql(Constant.GenericFields.Date, DbType.DateTime,
                    Start_day, Constant.Operator.GreaterThanOrEqual, strSelect);
                strSelect = SqlBuilder.BuildConditionSql(Constant.GenericFields.Date, DbType.DateTime,
                    End_day, Constant.Operator.LessThanOrEqual, strSelect);

                // Users whose organization id is the all-organizations value get no extra
                // condition. Other users are filtered by organization id while the location list
                // is empty, and by LOCATION_NAME against that list otherwise.
                if (GARRERIAMain.UserInfo.OrganizationID != Constant.DefaultValues.AllOrganizationId)
                {
                    if (_customeremployeeid == string.Empty)
                    {
                        strSelect = SqlBuilder.BuildConditionSql(Constant.GenericFields.OrganizationId,
                            DbType.Int64, GARRERIAMain.UserInfo.OrganizationID, Constant.Operator.Equal, strSelect);
                    }
                    else
                    {
                        strSelect = SqlBuilder.BuildConditionLocationId(Constant.GenericFields.LocationId, "LOCATION_NAME",
                            DbType.String, _customeremployeeid, Constant.Operator.Equal, strSelect);
                    }
                }
                strSelect = SqlBuilder.BuildOrderByCommand(strSelect, Constant.GenericFields.Date);
                
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                // Parameters are added in condition order, Start_day first and then End_day, both
                // under the same date name.
                GARRERIAMain.DbMain.AddInParameter(dbCommand,Constant.GenericFields.Date,DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.GenericFields.Date, DbType.DateTime, End_day); 
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // DataTable is pointed again at the table LoadDataSet filled, so later calls work
                // on the new rows.
                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads from Constant.Table.RationOut ordered by ID, with no date or organization
        /// condition added, then loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string strSelect = SqlBuilder.BuildSelectCommand(Constant.Table.RationOut, DbType.Int64);
            strSelect = SqlBuilder.BuildOrderByCommand(strSelect, Constant.GenericFields.ID);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void UpdateData()
        {
            base.UpdateData();
        }
        /// <summary>
        /// Base rules run first. Rows are then checked in table order, skipping deleted ones, and
        /// the first failure throws with that row's index.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex rises only after a row passes every check, so it counts non-deleted rows
            // from FirstRowInTable.
            int rowIndex = Constant.DefaultValues.FirstRowInTable;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // A blank employee id is allowed only when IsPrivate is true. A null IsPrivate
                // makes Convert.ToBoolean throw instead of raising the business error.
                if (dr[Constant.Fields.RationOut.EmployeeId].ToString().Trim() == "")
                {
                    if (!Convert.ToBoolean(dr[Constant.Fields.RationOut.IsPrivate]))
                    {
                        throw new GARRERIAException(null, Constant.ErrorMessage.EmployeeFieldIsEmptyWhenIsPrivateIsFalse, TableName, Constant.Fields.RationOut.EmployeeId,rowIndex);
                    }
                }

                // The working employee is required for every row, private or not.
                if (dr[Constant.Fields.RationOut.WorkingEmployeeId].ToString().Trim() == "")
                {
                    throw new GARRERIAException(null, Constant.ErrorMessage.EmployeeWorkingFieldIsEmpty, TableName, Constant.Fields.RationOut.WorkingEmployeeId, rowIndex);
                }

                if (dr[Constant.Fields.RationOut.InDate].ToString().Trim() == "")
                {
                    throw new GARRERIAException(null, Constant.ErrorMessage.InDateFieldIsEmpty, TableName, Constant.Fields.RationOut.InDate, rowIndex);
                }

                // Convert.ToInt32 rounds the decimal to the nearest integer, with ties to even. So
                // 0.4 and 0.5 both become 0 and are rejected, while 1.5 becomes 2 and passes. A
                // null value throws a cast error instead.
                if (Convert.ToInt32(dr[Constant.Fields.RationOut.ShiftNumber]) <= Constant.DefaultValues.ZeroValue)
                {
                    throw new GARRERIAException(null, Constant.ErrorMessage.ShiftNumberFieldMustBeMoreThanZero, TableName, Constant.Fields.RationOut.ShiftNumber, rowIndex);
                }
                rowIndex = rowIndex + Constant.DefaultValues.OneValue;
            }
        }
    }
}
