/*
 * Loads, edits, validates and saves employee salary/attendance rows of the PR_EMPLOYEE_SALARY
 * table for one period and one TypeData. Day_Start, Day_End, TypeData and Employee_Id are shared
 * state that LoadData, both AddNew overloads and CopyDataMonthOld read, so callers set them before
 * those calls. LoadData builds a filtered query, refills DataTable, then reloads the salary-reason
 * lookup and any missing lookup tables into the same DataSet. CopyDataMonthOld pulls rows from
 * another period into the loaded table, and its Rows.Find check depends on the five-column primary
 * key that LoadEmptyData sets. Nothing reaches the database until UpdateData, which stamps audit
 * columns on added rows first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Employee_Salary_Base_NS : ObjectBase
    {
        #region Construction and Destruction
        /// <summary>
        /// Period bounds used as the inclusive day_start window in LoadData and stamped on every
        /// new row; both start as today, so an unconfigured object loads and creates rows for today
        /// only.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        /// <summary>
        /// An empty string means "all employees": LoadData adds the employee_id filter and AddNew
        /// stamps the id only when this differs from string.Empty.
        /// </summary>
        private string _employee_id = string.Empty;
        private string _typedata = string.Empty;
        /// <summary>
        /// Computed once in each constructor, before any loading, because LoadOtherDm decides which
        /// group and organization queries to run by whether this is empty; RefreshDm does not read
        /// it and calls GetOrganizationFilter again.
        /// </summary>
        public string mOrganizationFilter = string.Empty;
        /// <summary>
        /// When isempty is true the row query is skipped, but LoadFields still runs so the field
        /// list is available either way.
        /// </summary>
        public Pr_Employee_Salary_Base_NS(GARRERIAMain garreriaMain, bool isempty)
            : base(garreriaMain, HRMConstant.PR_EMPLOYEE_SALARY)
        {
            mOrganizationFilter = GetOrganizationFilter();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the constructor above, with the extra flag handed to the base; LoadOtherDm and
        /// RefreshDm skip every lookup load when NoDanhmuc is true.
        /// </summary>
        public Pr_Employee_Salary_Base_NS(GARRERIAMain garreriaMain, bool isempty, bool NoDanhMuc)
            : base(garreriaMain, HRMConstant.PR_EMPLOYEE_SALARY, NoDanhMuc)
        {
            mOrganizationFilter = GetOrganizationFilter();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Pr_Employee_Salary_Base_NS(GARRERIAMain garreriaMain)
            : base(garreriaMain, HRMConstant.PR_EMPLOYEE_SALARY)
        {
            mOrganizationFilter = GetOrganizationFilter();
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Employee_Id is assigned before LoadData so the first load is already restricted to that
        /// employee.
        /// </summary>
        public Pr_Employee_Salary_Base_NS(GARRERIAMain garreriaMain, string employee_id)
            : base(garreriaMain, HRMConstant.PR_EMPLOYEE_SALARY)
        {
            mOrganizationFilter = GetOrganizationFilter();
            Employee_Id = employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet supplied by the caller; here LoadFields runs before LoadData, the
        /// reverse of the other loading constructors.
        /// </summary>
        public Pr_Employee_Salary_Base_NS(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, HRMConstant.PR_EMPLOYEE_SALARY)
        {
            mOrganizationFilter = GetOrganizationFilter();
            Employee_Id = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Attaches to the caller's DataSet without querying rows, so the caller owns whatever
        /// tables that DataSet already holds.
        /// </summary>
        public Pr_Employee_Salary_Base_NS(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, HRMConstant.PR_EMPLOYEE_SALARY, true)
        {
            mOrganizationFilter = GetOrganizationFilter();
            LoadFields();
        }
        #endregion Construction and Destruction
        #region Properties
        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }
        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        public string Employee_Id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        public string TypeData
        {
            get { return _typedata; }
            set { _typedata = value; }
        }
        #endregion Properties

        #region Public methods
        /// <summary>
        /// Copies rows whose day_start falls in [date_start, date_end] with typedata = type_salary
        /// into the current period. Each source row is checked against the loaded table by key
        /// (employee, current Day_Start, detail, shift, current TypeData); only missing keys
        /// produce a new row, so running it twice adds nothing the second time. New rows stay in
        /// DataTable until UpdateData saves them. Example: source rows of January copied while
        /// Day_Start is 1 February become rows dated 1 February with the current Day_End and
        /// TypeData.
        /// </summary>
        public void CopyDataMonthOld(DateTime date_start, DateTime date_end, string type_salary, bool copy_all)
        {
            try
            {
                // Only day_start is compared, and both ends are inclusive; day_end of the source
                // rows plays no part in selection.
                var ListStr = new string[] { "Select ", TableName, ".* From ", TableName, " Where (", TableName, ".day_start >= ", GARRERIAMain.BuildParameterName(HRMConstant.DAY_START), " )  And (", TableName, ".day_start <= ", GARRERIAMain.BuildParameterName(HRMConstant.DAY_END), " ) and (", TableName, ".typedata = ", GARRERIAMain.BuildParameterName(HRMConstant.TYPE_DATA), " )" };
                string query = string.Join("", ListStr);
                // The organization clause comes from GetOrganizationFilter when
                // IsOrganizationFilter is set, otherwise from IdManager for the original table
                // name and the user's organization; it is always appended with " and ".
                if (IsOrganizationFilter)
                {
                    var ListStr2 = new string[] { query, " and ", this.GetOrganizationFilter() };
                    query = string.Join("", ListStr2);
                }
                else
                {
                    var ListStr2 = new string[] { query, " and ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) };
                    query = string.Join("", ListStr2);
                }
                // Unless copy_all is true the active-employee condition is appended; no " and " is
                // inserted here, so the constant's own text is joined to the query as is.
                if (!copy_all)
                {
                    query = $"{query}{PRConstant.ActiveEmployeeCondition}";
                }

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.DAY_START, DbType.DateTime, date_start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.DAY_END, DbType.DateTime, date_end);
                // A null type_salary is sent as an empty string, which matches only rows whose
                // typedata is empty.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.TYPE_DATA, DbType.String, type_salary ?? string.Empty);
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Pr_Employee_Salary");

                DataRow newRow = null;
                foreach (DataRow row in dt.Rows)
                {
                    // The key values must follow the order of the primary key set in LoadEmptyData
                    // (employee, day_start, detail, shift, typedata). Day_Start and TypeData come
                    // from this object, not the source row, so the lookup asks whether the row
                    // already exists in the target period.
                    DataRow found = DataTable.Rows.Find(new object[] { row[HRMConstant.EMPLOYEE_ID], Day_Start, row[HRMConstant.DETAIL_ID], row[HRMConstant.SHIFT_ID], TypeData });
                    if (found == null)
                    {
                        // base.AddNew is called, not this class's override, so Employee_Id is not
                        // stamped; the employee comes from the copied columns.
                        newRow = base.AddNew();
                        foreach (DataColumn column in DataTable.Columns)
                        {
                            // Only columns present in both tables are copied; columns in one table
                            // only keep the values base.AddNew gave them.
                            if (row.Table.Columns.IndexOf(column.ColumnName) >= 0)
                            {
                                // StartsWith skips any column whose name begins with these
                                // constants, so the new row keeps its own row id and leaves the
                                // audit columns for UpdateData to fill.
                                if ((!column.ColumnName.StartsWith(HRMConstant.ROWGUID)) && (!column.ColumnName.StartsWith(HRMConstant.DATETIMEEND))
                                && (!column.ColumnName.StartsWith(HRMConstant.CLIENTNEEDWRITE)))
                                    newRow[column.ColumnName] = row[column.ColumnName];
                            }
                        }
                        // Set after the column copy so they overwrite the source period and type
                        // that were just copied.
                        newRow[HRMConstant.TYPE_DATA] = TypeData;
                        newRow[HRMConstant.DAY_START] = Day_Start;
                        newRow[HRMConstant.DAY_END] = Day_End;
                        newRow.EndEdit();
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion Public methods


        /// <summary>
        /// Returns true when any row of the original table has this employee, organization and
        /// shift, with no date or type condition, so a match in any period counts. A row whose ord
        /// is NULL still counts, because ExecuteScalar then returns DBNull.Value rather than null.
        /// If the query throws, the error is logged and false is returned.
        /// </summary>
        public bool CheckDuplicationShiftOrg(string employee_id, string org_id, string shift_id)
        {
            try
            {
                var ListStr = new string[] { "Select " + TableNameOrig + ".ord From " + TableNameOrig + " Where " + TableNameOrig + ".employee_id = ", GARRERIAMain.BuildParameterName(HRMConstant.EMPLOYEE_ID), " and " + TableNameOrig + ".org_id = ", GARRERIAMain.BuildParameterName(HRMConstant.ORG_ID), " and " + TableNameOrig + ".shift_id = ", GARRERIAMain.BuildParameterName(HRMConstant.SHIFT_ID) };
            
                var query = string.Join("", ListStr);
               
                DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
               
                GARRERIAMain.DbMain.AddInParameter(dbcommand, HRMConstant.EMPLOYEE_ID, DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(dbcommand, HRMConstant.ORG_ID, DbType.String, org_id);
                GARRERIAMain.DbMain.AddInParameter(dbcommand, HRMConstant.SHIFT_ID, DbType.String, shift_id);
                object ret = GARRERIAMain.DbMain.ExecuteScalar(dbcommand);
                if(ret != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch(Exception ex)
            {
                ExceptionManager.SaveLogError("CheckDuplicationShiftOrg (Pr_Employee_Salary_Base_NS)", ex);
                return false;
            }
        }

        #region Override methods
        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call; each entry is a FieldManager
        /// description of one column of TableName with its DbType, all passed with the flag true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.ROWGUID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.WHOUPDATE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.DAY_START, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SHIFT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.DETAIL_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.WHENUPDATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.DAY_END, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.DATETIMEEND, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.DAU_KY_VANG, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.MOI_KY_VANG, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.MOI_KY_DU, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.MOI_KY_DU_THAN_NHAN, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.NL_TANG_THEM_KHAC, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.DAU_KY_PHEP, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_YC_DI_LAM, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_DI_VIEC, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_NGAY_DA_HOC, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_PHUT_CHAY_TRE, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_PHUT_VE_SOM, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_NGHI_DEM, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_AJD, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ25, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ28, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ3, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ33, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ35, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.ADDRESS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ36, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ38, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ4, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ55, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ60, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ16, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ22, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_ADJ24, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_OT_NGAY_THUONG, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_TANG_CA_NGAY_THUONG_125, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.CO_DOI_TUONG, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_THU7, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_NGAY_TOI_THU7, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.SO_GIO_DEM_TOI, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_DEM_THU7, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_DEM_NGAY_TOI_THU7, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_TANG, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.TYPE_DATA, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.CLIENTNEEDWRITE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_LE, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.CLIENTNAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.GIO_NGAY_TOI_LE, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.ORG_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMConstant.ORG_NAME, DbType.String, true));
            // One comma-separated string of column names, not a list.
            ExcludedFieldList = "nl_tang_them_khac,dau_ky_phep,Duocnghiphep,gioSThu7,giotoiThu7,mucbhthatnghiep,muchuongBHTN,muchuongtngaythuong";
        }

        /// <summary>
        /// Builds the row query, replaces the contents of DataTable with the result, then refreshes
        /// the lookups. The WHERE clause is: day_start within [Day_Start, Day_End], typedata =
        /// TypeData, then Condittion if non-empty, then the organization clause, then employee_id
        /// when Employee_Id is set; rows are ordered by employee_id. Errors are logged and
        /// rethrown.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                var ListStr = new string[] { "Select ", TableName, ".* From ", TableName, " Where (", TableName, ".day_start >= ", GARRERIAMain.BuildParameterName(HRMConstant.DAY_START), " )  And (", TableName, ".day_start <= ", GARRERIAMain.BuildParameterName(HRMConstant.DAY_END), " ) and (", TableName, ".typedata = ", GARRERIAMain.BuildParameterName(HRMConstant.TYPE_DATA), " )" };
                var query = string.Join("", ListStr);

                // With an empty Condittion only the organization clause is added; otherwise
                // Condittion goes in first, so both must be valid SQL fragments joined with " and
                // ".
                if (Condittion.Length == 0)
                {
                    if (IsOrganizationFilter)
                    {
                        var ListStr2 = new string[] { query, " and ", this.GetOrganizationFilter() };
                        query = string.Join("", ListStr2);
                    }
                    else
                    {
                        var ListStr2 = new string[] { query, " and ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) };
                        query = string.Join("", ListStr2);
                    }
                }
                else
                {
                    if(IsOrganizationFilter)
                    {
                        var ListStr2 = new string[] { query, " and ", Condittion, " and ", this.GetOrganizationFilter() };
                        query = string.Join("", ListStr2);
                    }
                    else
                    {
                        var ListStr2 = new string[] { query, " and ", Condittion, " and ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) };
                        query = string.Join("", ListStr2);
                    }
                 
                }

                // A null Employee_Id also counts as a filter here, because null differs from
                // string.Empty; the parameter is then sent as an empty string and matches only
                // rows with an empty employee_id.
                bool filterEmployee = Employee_Id != string.Empty;
                if (filterEmployee)
                {
                    var ListStr2 = new string[] { query, " and ", TableName, ".employee_id = ", GARRERIAMain.BuildParameterName(HRMConstant.EMPLOYEE_ID) };
                    query = string.Join("", ListStr2);
                }

                var ListStr3 = new string[] { query, " Order By ", TableName, ".employee_id" };
                query = string.Join("", ListStr3);

                // Clearing first means rows from an earlier load are not kept beside the new
                // result; on the first load DataTable may still be null, hence the check.
                if(DataTable != null)
                {
                    this.DataTable.Clear();
                }
            
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.DAY_START, DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.DAY_END, DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.TYPE_DATA, DbType.String, TypeData ?? string.Empty);
                if (filterEmployee)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, HRMConstant.EMPLOYEE_ID, DbType.String, Employee_Id ?? string.Empty);
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // DataTable is re-pointed at the DataSet table after loading, so later code always
                // works on the table LoadDataSet filled.
                DataTable = DataSet.Tables[TableName];
                // The salary-reason lookup depends on TypeData, so it is rebuilt on every load;
                // because the table then exists, the LoadOtherDm call below does not rebuild it
                // again.
                FillOtherDmInEmptyKey();
                LoadOtherDm();
            }
            catch(Exception ex)
            {
                ExceptionManager.SaveLogError("LoadData (Pr_Employee_Salary_Base_NS)", ex);
                throw ex;
            }
        }
        /// <summary>
        /// "1=2" returns the column layout with no rows. The five-column primary key set here is
        /// what DataTable.Rows.Find in CopyDataMonthOld searches, and adding a second row with the
        /// same five values raises a constraint error.
        /// </summary>
        public override void LoadEmptyData()
        {
            var ListStr = new string[] { "Select ", TableName, ".* From ", TableName, " Where 1=2" };
            string query = string.Join("", ListStr);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[HRMConstant.EMPLOYEE_ID], DataTable.Columns[HRMConstant.DAY_START], DataTable.Columns[HRMConstant.DETAIL_ID], DataTable.Columns[HRMConstant.SHIFT_ID], DataTable.Columns[HRMConstant.TYPE_DATA] };
            LoadOtherDm();
        }

        /// <summary>
        /// Loads each lookup table only if the DataSet does not hold it yet, so repeated calls cost
        /// nothing once all exist. Nothing is loaded when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if ((!NoDanhmuc))
            {
                if ((DataSet.Tables.IndexOf(PRConstant.PrSalaryReason) < 0))
                {
                    FillOtherDmInEmptyKey();
                }

                if ((DataSet.Tables.IndexOf(DMConstant.GroupId) < 0))
                {
                    // With an organization filter the group table is loaded through the prepared
                    // employee-name query plus the filter and language key; otherwise through a
                    // plain select.
                    if (mOrganizationFilter != string.Empty)
                    {
                        string query = $"{PRConstant.LoadEmployeeName}{mOrganizationFilter}{SystemConstant.Langkey}";
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, DMConstant.GroupId, DMConstant.ColID, mOrganizationFilter, query);
                    }            
                    else
                    {
                        // With GroupId written as G, the text is "Select G.G,G.G_name From G".
                        var ListStr = new string[] { "Select ", DMConstant.GroupId, ".", DMConstant.GroupId, ",", DMConstant.GroupId, ".", DMConstant.GroupId, "_name From ", DMConstant.GroupId, "" };
                        string query = string.Join("", ListStr);
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, DMConstant.GroupId, DMConstant.ColID, HRMConstant.GROUP_ID, query);
                    }
                }

                if ((DataSet.Tables.IndexOf(DMConstant.Organization) < 0))
                {
                    // The organization table is loaded only when an organization filter exists;
                    // its filter is the employee filter with the EMPLOYEE constant replaced by the
                    // ORGANIZATION constant, plus a fixed suffix.
                    if (mOrganizationFilter != string.Empty)
                    {
                        string query = PRConstant.LoadOrganization;
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, DMConstant.Organization, DMConstant.ColID, mOrganizationFilter.Replace(HRMConstant.EMPLOYEE, HRMConstant.ORGANIZATION) + PRConstant.OrganizationFilterSuffix, query);
                    }
                }

                if ((DataSet.Tables.IndexOf(DMConstant.Tels_type) < 0))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.Tels_type, DMConstant.ColID, HRMConstant.GROUP_ID);
                }

                if ((DataSet.Tables.IndexOf(HRMConstant.PR_SALARY_REASON) < 0))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HRMConstant.PR_SALARY_REASON, DMConstant.ColID, HRMConstant.GROUP_ID);
                }

                if ((DataSet.Tables.IndexOf(DMConstant.ColWorkDetail) < 0))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.ColWorkDetail, DMConstant.ColWorkName, HRMConstant.ACTIVE);
                }
                if ((DataSet.Tables.IndexOf(DMConstant.ColWork) < 0))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.ColWork, DMConstant.ColID, HRMConstant.GROUP_ID);
                }
                if ((DataSet.Tables.IndexOf(DMConstant.WorkCalendar) < 0))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.WorkCalendar, DMConstant.WorkCalendarName, DMConstant.WorkCalendarFilter);
                }
            }
        }

        /// <summary>
        /// Reloads one named lookup without checking whether it exists. The salary-reason name is
        /// rebuilt for the current TypeData, the ColWork name is reloaded as localized, and any
        /// other name returns with nothing loaded.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename != PRConstant.PrSalaryReason)
            {
                if (tablename != DMConstant.ColWork)
                {
                    return;
                }
            }
            else
            {
                FillOtherDmInEmptyKey();
                return;
            }
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.ColWork, DMConstant.ColID, HRMConstant.GROUP_ID);
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Reloads the lookups unconditionally, unlike LoadOtherDm. The group query is chosen by
        /// GARRERIAMain.IsMultiOrganization rather than by mOrganizationFilter. The organization
        /// table and the salary-reason rows built by FillOtherDmInEmptyKey are left as they are.
        /// </summary>
        public override void RefreshDm()
        {
            if ((!NoDanhmuc))
            {
                if ((GARRERIAMain.IsMultiOrganization))
                {
                    string temp = $"{PRConstant.LoadEmployeeName}{this.GetOrganizationFilter()}{SystemConstant.Langkey}";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, DMConstant.GroupId, DMConstant.ColID, this.GetOrganizationFilter(), temp);
                }
                else
                {
                    string query = HRMConstant.LoadEmployee;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, DMConstant.GroupId, DMConstant.ColID, HRMConstant.GROUP_ID, query);
                }
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.Tels_type, DMConstant.ColID, HRMConstant.GROUP_ID);
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HRMConstant.PR_SALARY_REASON, DMConstant.ColID, HRMConstant.GROUP_ID);
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.ColWorkDetail, DMConstant.ColWorkName, HRMConstant.ACTIVE);
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.ColWork, DMConstant.ColID, HRMConstant.GROUP_ID);
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMConstant.WorkCalendar, DMConstant.ColID, DMConstant.WorkCalendarFilter);
            }
        }

        /// <summary>
        /// Gets a row from the base and stamps the current period and type; the employee is set
        /// only when Employee_Id is non-empty, otherwise the row keeps what the base gave it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            if (Employee_Id != string.Empty)
            {
                newRow[HRMConstant.EMPLOYEE_ID] = Employee_Id;
            }
            newRow[HRMConstant.TYPE_DATA] = TypeData;
            newRow[HRMConstant.DAY_START] = Day_Start;
            newRow[HRMConstant.DAY_END] = Day_End;
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Creates a blank row through base.AddNew and stamps only the current type and period; the
        /// passed row is not read.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newRow = base.AddNew();
            newRow[HRMConstant.TYPE_DATA] = TypeData;
            newRow[HRMConstant.DAY_START] = Day_Start;
            newRow[HRMConstant.DAY_END] = Day_End;
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Adds a copy of row to DataTable and returns it, or returns null when row is null. The
        /// copy gets a new row id, a reset id field, the next ord value, today's day_start and a
        /// fresh client stamp. Because the copy keeps employee, detail, shift and typedata, adding
        /// it fails on the primary key if a row with those values already exists for today.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            if ((row != null))
            {
                DataRow newrow = DataTable.NewRow();
                bool iscustompk = false;
                newrow.ItemArray = ((object[])(row.ItemArray.Clone()));
                // When a row-id column exists it gets a new Guid if its type is the GUID type,
                // otherwise a generated id; either way iscustompk stops the Guid id-field branch
                // below from running.
                if ((DataTable.Columns.IndexOf(HRMConstant.ROWGUID) >= 0))
                {
                    if ((DataTable.Columns[HRMConstant.ROWGUID].DataType == Type.GetType(SystemConstant.GUID)))
                    {
                        newrow[HRMConstant.ROWGUID] = System.Guid.NewGuid();
                    }
                    else
                    {
                        newrow[HRMConstant.ROWGUID] = GARRERIAMain.TableManager.GenerateNewId(TableName);
                    }
                    iscustompk = true;
                }
                // Numeric id fields are reset to 0 and string id fields to empty, so the copy does
                // not reuse the source row's id.
                if (((IdFieldType == DbType.Int16) || ((IdFieldType == DbType.Int32) || (IdFieldType == DbType.Int64))))
                {
                    newrow[IdField] = 0;
                }
                else if ((IdFieldType == DbType.String))
                {
                    newrow[IdField] = string.Empty;
                }
                if ((DataTable.Columns.IndexOf(HRMConstant.ORD) >= 0))
                {
                    // Places the copy after the current last row; with a last order of 10 and a
                    // step of S the copy gets 10 + S.
                    newrow[HRMConstant.ORD] = (GetLastOrder() + SystemConstant.OrderStep);
                }
                if ((!iscustompk))
                {
                    if ((IdFieldType == DbType.Guid))
                    {
                        string nextid = GARRERIAMain.TableManager.GenerateNewId(TableName);
                        if (nextid != string.Empty)
                        {
                            newrow[IdField] = nextid;
                        }
                    }
                }
                // The copy is dated today, not Day_Start, so it can fall outside the period
                // LoadData filtered on.
                newrow[HRMConstant.DAY_START] = DateTime.Today;
                // Stamp format is "user;ip;machine", cut to its first 255 characters; a
                // 300-character stamp keeps characters 0 to 254.
                var ClientNeedWrite = new string[] { GARRERIAMain.UserInfo.UserID, ";", GARRERIAMain.UserInfo.ClientIP, ";", GARRERIAMain.UserInfo.ClientMachineName };
                string clientneedwrite = string.Join("", ClientNeedWrite);
                newrow[HRMConstant.CLIENTNEEDWRITE] = (((clientneedwrite.Length > 255) ? clientneedwrite.Substring(0, 255) : clientneedwrite));
                DataTable.Rows.Add(newrow);
                return newrow;
            }
            return null;
        }
        /// <summary>
        /// Runs the base checks first, then requires non-blank employee, detail, shift and
        /// day_start on every row that is not deleted. DBNull turns into an empty string, so null
        /// values fail too. The first failing row throws with index n, which counts deleted rows as
        /// well and so matches the row's position in DataTable.Rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int n = 0;
            foreach(DataRow row in DataTable.Rows)
            {
                if(row.RowState != DataRowState.Deleted)
                {
                    if((row[HRMConstant.EMPLOYEE_ID].ToString().Trim().Equals(string.Empty)))
                    {
                        throw new GARRERIAException(null, HRMConstant.Employee_Id, TableName, HRMConstant.EMPLOYEE_ID, n);
                    }
                    if((row[HRMConstant.DETAIL_ID].ToString().Trim().Equals(string.Empty)))
                    {
                        throw new GARRERIAException(null, HRMConstant.Detail_Id, TableName, HRMConstant.DETAIL_ID, n);
                    }
                    if((row[HRMConstant.SHIFT_ID].ToString().Trim().Equals(string.Empty)))
                    {
                        throw new GARRERIAException(null, HRMConstant.Shift_Id, TableName, HRMConstant.SHIFT_ID, n);
                    }
                    if((row[HRMConstant.DAY_START].ToString().Trim().Equals(string.Empty)))
                    {
                        throw new GARRERIAException(null, HRMConstant.Ngay, TableName, HRMConstant.DAY_START, n);
                    }
                }
                n += 1;
            }
        }

        /// <summary>
        /// Reads the server time once, so every added row in this save gets the same DATETIMEEND.
        /// Only added rows are stamped; modified rows keep their stored stamps. The base save runs
        /// after stamping, so the stamps are written with the rows.
        /// </summary>
        public override void UpdateData()
        {
            DateTime dtn = Functions.GetDateTimeServer(GARRERIAMain);
            foreach(DataRow row in DataTable.Rows)
            {
                if((row.RowState == DataRowState.Added))
                {
                    row[HRMConstant.DATETIMEEND] = dtn;
                    // Same "user;ip;machine" stamp and 255-character cut as CopyRecord; rows made
                    // by CopyDataMonthOld skip this column during copying and receive it here.
                    var ClientNeedWrite = new string[] { GARRERIAMain.UserInfo.UserID, ";", GARRERIAMain.UserInfo.ClientIP, ";", GARRERIAMain.UserInfo.ClientMachineName };
                    string strClientNeedWrite = string.Join("", ClientNeedWrite);
                    row[HRMConstant.CLIENTNEEDWRITE] = (((strClientNeedWrite.Length > 255) ? strClientNeedWrite.Substring(0, 255) : strClientNeedWrite));
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            base.ImportData(excelData, dm_template_detail);
        }
        #endregion

        /// <summary>
        /// Rebuilds the salary-reason lookup for the current TypeData and language. Existing rows
        /// are cleared first so reasons of a previous type do not remain.
        /// </summary>
        private void FillOtherDmInEmptyKey()
        {
            string dmQuery = PRConstant.LoadSalaryReason;
            // The English query replaces the default one only when the language is Language.EN;
            // every other language uses the default.
            if(GARRERIAMain.Language.Equals(Language.EN))
            {
                dmQuery = PRConstant.LoadSalaryReasonEn;
            }

            if(DataSet.Tables[PRConstant.PrSalaryReason] != null)
            {
                DataSet.Tables[PRConstant.PrSalaryReason].Clear();
            }

            // TypeData is joined into the SQL text three times, so single quotes are doubled
            // first: O'B becomes O''B, and a null TypeData becomes an empty string.
            string typeData = (TypeData ?? string.Empty).Replace("'", "''");
            var ListStr = new string[] { PRConstant.SalaryReasonHead, dmQuery, PRConstant.SalaryReasonTypeFilter, typeData, PRConstant.SalaryReasonEmptyRow, typeData, PRConstant.SalaryReasonDetailRow, typeData, SystemConstant.Langkey };
            string query = string.Join("", ListStr);

            var dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, PRConstant.PrSalaryReason, DMConstant.ColID, HRMConstant.ACTIVE, query);
            DataTable dm = DataSet.Tables[PRConstant.PrSalaryReason];
            // Keying the lookup on the reason id lets callers use Rows.Find by reason id, and it
            // requires each reason id to appear only once in the result.
            dm.PrimaryKey = new DataColumn[] { DataSet.Tables[PRConstant.PrSalaryReason].Columns[HRMConstant.REASON_ID] };
        }
    }
}
