/*
 * Stages a grid of work-time values for import, one row per employee, date and import column, held
 * in DataTable under that three-part primary key. The constructors set the date window and load
 * existing rows. LoadOtherDm caches two lookup tables once per DataSet: organizations with their
 * child-organization lists, and the import column dictionary. Load_List_Employee_Import adds blank
 * rows for the selected employees. Check_Value_Import validates incoming values and Import_Excel
 * copies them onto matching rows. Count_Shift tallies shift codes per day column. The lookup
 * helpers call Rows.Find, so LoadOtherDm must have run first to create the tables and set their
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Đăng ký thông tin giờ làm việc
    /// </summary>
    public class Hr_Time_Work_Import : ObjectBase
    {
        #region thuoc tinh

        private bool _is_Lock = false;
        private int _Pr_Agreement_ID;
        private Int16 _calculate_proportional_tax;
        private decimal _Total_Tax;
        /// <summary>
        /// Both ends default to today, so unless a constructor or the setters change them, LoadData
        /// sees equal dates and runs no query.
        /// </summary>
        private DateTime _Day_Start = DateTime.Today, _Day_End = DateTime.Today;
        private string _Category_ID = string.Empty;
        private string _PR_ORGANIZATION_ID = string.Empty;
        private string _PR_ORGANIZATION_NAME = string.Empty;
        private DateTime _Effective_Date = DateTime.Today;
        private string _status_name = string.Empty;
        /// <summary>
        /// Localized row-status texts, filled only by the constructor taking just the two dates;
        /// the other constructors leave them empty.
        /// </summary>
        private string _status_insert = string.Empty, _status_nochange = string.Empty, _status_notfound = string.Empty, _status_modifii = string.Empty;
        private DateTime _day_imp = DateTime.Today;
        #endregion
        #region Khi add moi 
        public Hr_Time_Work_Import(GARRERIAMain ftsmain, DateTime day_start,DateTime day_end)
            : base(ftsmain, PackageInfo.Hr_Time_Work_Import)
        {
            // The status texts are resolved before LoadData runs, so they are ready for anything
            // the load triggers.
            _status_insert = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.ADD_NEW, "Thêm mới");
            _status_nochange = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.NO_CHANGE, "Không thay đổi");
            _status_notfound = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.NOT_FOUND, "Nhân sự không tồn tại hoặc không thuộc đơn vị");
            _status_modifii = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.MODIFI, "Hiệu chỉnh");
            _Day_Start = day_start;
            _Day_End = day_end;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Đăng ký thông tin giờ làm việc
        /// </summary>
        public Hr_Time_Work_Import(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string shiftid)
            : base(ftsmain, PackageInfo.Hr_Time_Work_Import)
        {
            // Sets the same window as the two-date constructor but leaves the four status texts
            // empty.
            _Day_Start = day_start;
            _Day_End = day_end;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Đăng ký thông tin giờ làm việc
        /// </summary>
        public Hr_Time_Work_Import(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, PackageInfo.Hr_Time_Work_Import)
        {

            // With isempty true no rows are loaded and the window stays at today, so only the
            // field metadata is prepared.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }
        public Hr_Time_Work_Import(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, PackageInfo.Hr_Time_Work_Import)
        {
            
            // Prepares only the field metadata; no rows are loaded here.
            LoadFields();

        }
        #endregion

        #region Cac khai bao thuoc tinh

        /// <summary>
        /// Ngày bắt đầu
        /// </summary>
        public DateTime Day_Start
        {
            // No check keeps Day_Start on or before Day_End; LoadData and Count_Shift read both as
            // given.
            set { _Day_Start = value; }
            get { return _Day_Start; }
        }
        public DateTime Day_End
        {
            set { _Day_End = value; }
            get { return _Day_End; }
        }

        public string PR_ORGANIZATION_ID
        {
            set { _PR_ORGANIZATION_ID = value; }
            get { return _PR_ORGANIZATION_ID; }
        }

        public string PR_ORGANIZATION_NAME
        {
            set { _PR_ORGANIZATION_NAME = value; }
            get { return _PR_ORGANIZATION_NAME; }
        }

        /// <summary>
        /// Khóa đăng ký thông tin giờ làm
        /// </summary>
        public bool Is_lock
        {
            set
            {
                _is_Lock = value;
            }
            get
            {
                return _is_Lock;
            }
        }
        #endregion
        #region Cac thu tuc chung cua doi tuong
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column of TableName with its DbType; the final flag is true for
            // every field except DAY_COLUMN_NAME.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.PR_EMPLOYEE_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.PR_ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALEVFULNAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.PR_ORGANIZATION_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.PR_POSITION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.PR_POSITION_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALMPLCODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALTIMEDATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALMON, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALTUE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALWED, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALTHU, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALFRI, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALSAT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ALSUN, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.STATUS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.ERROR, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TableNames.DAY_COLUMN_NAME, DbType.String, false));
            // A comma-joined list of column names kept out of the field handling.
            ExcludedFieldList = TableColumns.FIRST_COLUMN + "," + TableColumns.LAST_COLUMN + "," + TableNames.INCOME_TYPE_ID;
        }

        #endregion
        /// <summary>
        /// Thiết lập các phân quyền đối tượng
        /// </summary>
        public override void SetRole()
        {


        }

        public override void LoadOtherDm()
        {
            //cho nay chi load 1 lan
            if (DataSet.Tables.IndexOf(DataTables.HR_SETUP_PRORG_MANAGER) < 0)
            {
                // Keeps only rows whose is_delete is null or any value other than 1.
                string sql = "select *  from HR_SETUP_PRORG_MANAGER  where (is_delete is null or is_delete <>1) ";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, DataTables.HR_SETUP_PRORG_MANAGER);
                // Keyed on PR_ORGANIZATION_ID so GetListChildOrg can Find an organization
                // directly; a duplicate id in the result would make this assignment throw.
                DataSet.Tables[DataTables.HR_SETUP_PRORG_MANAGER].PrimaryKey = new DataColumn[] { DataSet.Tables[DataTables.HR_SETUP_PRORG_MANAGER].Columns[TableNames.PR_ORGANIZATION_ID] };
            }
            if (DataSet.Tables.IndexOf(DataTables.HR_DIC_COLUMN_IMPORT) < 0)
            {
                string sql = "select * from  HR_DIC_COLUMN_IMPORT";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, DataTables.HR_DIC_COLUMN_IMPORT);
                // Keyed on COLUMN_NAME so GetName_Column, GetType_Column and Check_Value_Import
                // can Find a column entry.
                DataSet.Tables[DataTables.HR_DIC_COLUMN_IMPORT].PrimaryKey = new DataColumn[] { DataSet.Tables[DataTables.HR_DIC_COLUMN_IMPORT].Columns[TableNames.COLUMN_NAME] };
            }
        }
        public override void LoadEmptyData()
        {
            string sql = SQLGetData.SelectCommand;
            // The select command and the condition EMPTY = EMPTY are passed through
            // Utility.ReplaceTilde before the query runs.
            sql = Utility.ReplaceTilde(sql, "EMPTY = EMPTY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            DataTable = this.DataSet.Tables[this.TableName];
            // This employee, date and column-name key is the one that Load_List_Employee_Import
            // and Import_Excel pass to Rows.Find, in that order.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[TableNames.PR_EMPLOYEE_ID], DataTable.Columns[TableNames.ALTIMEDATE], DataTable.Columns[TableNames.COLUMN_NAME] };
            LoadOtherDm();
        }

        public override void LoadData()
        {
            try
            {


                // The range query runs only when the two dates differ. When they are equal,
                // AcceptChanges below acts on whatever table DataTable already refers to.
                if (_Day_Start.CompareTo(_Day_End) != 0)
                {
                    string sql = SQLGetData.SelectByDateCommand;
                    // Appends an inclusive ALTIMEDATE range, so SelectByDateCommand must end where
                    // " AND ..." can follow, that is, with a condition already open.
                    sql = sql + " AND " + TableNames.ALTIMEDATE + " >= " + GARRERIAMain.BuildParameterName(TableNames.FROM_DATE)
                        + " AND " + TableNames.ALTIMEDATE + " <= " + GARRERIAMain.BuildParameterName(TableNames.TO_DATE);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, TableNames.FROM_DATE, DbType.Date, _Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, TableNames.TO_DATE, DbType.Date, _Day_End);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                    this.DataTable = DataSet.Tables[this.TableName];
                }

                // Marks every loaded row Unchanged, so later row states reflect only edits made
                // after loading.
                this.DataTable.AcceptChanges();
                this.DataSet.AcceptChanges();
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        public void Load_List_Employee_Import(string pr_org, string column)
        {
            
            try
            {
                string sql = string.Empty;
                string sqlErr = string.Empty;
                // The cached child list is inserted verbatim into the IN(...) clauses below. It
                // must therefore already be comma-separated SQL literals, and an organization not
                // in the cache yields an empty list.
                string childOrg = GetListChildOrg(pr_org);
                // Entries are trimmed before use and empty ones are skipped, so "d1, d2," yields
                // the columns d1 and d2.
                string[] colums = column.Split(',');

                // The first query ends with Day_Start as the lower bound on ALTIMEDATE. The second
                // query uses Day_End as that lower bound. UNION joins the two and drops identical
                // rows.
                sql = SQLGetData.GetDataAdd + GARRERIAMain.BuildParameterName(TableNames.TO_DATE_SEGMENT)
                    + " AND " + TableNames.ALTIMEDATE + " >= " + GARRERIAMain.BuildParameterName(TableNames.FROM_DATE_SEGMENT)
                    + " AND " + TableNames.EMPLOYEE_STATUS + " = " + GARRERIAMain.BuildParameterName(TableNames.EMPLOYEE_STATUS)
                    + " AND " + TableNames.PR_ORGANIZATION_ID + " IN(" + childOrg + ")";

                sqlErr = SQLGetData.GetDataAddExists + GARRERIAMain.BuildParameterName(TableNames.TO_DATE_SEGMENT)
                    + " AND " + TableNames.ALTIMEDATE + " >= " + GARRERIAMain.BuildParameterName(TableNames.DAY_END_SEGMENT)
                    + " AND " + TableNames.EMPLOYEE_STATUS + " = " + GARRERIAMain.BuildParameterName(TableNames.EMPLOYEE_STATUS)
                    + " AND " + TableNames.PR_ORGANIZATION_ID + " IN(" + childOrg + ")";

                sql = sql + " UNION " + sqlErr;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableNames.EMPLOYEE_STATUS, DbType.String, HR.Hr_Default_Values.EMPLOYEE_STATUS);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableNames.TO_DATE_SEGMENT, DbType.DateTime, _Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableNames.FROM_DATE_SEGMENT, DbType.DateTime, _Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableNames.DAY_END_SEGMENT, DbType.DateTime, _Day_End);
                DataTable employeeData = GARRERIAMain.DbMain.LoadDataTable(cmd, DataTables.EMPLOYEE_SEGMENT);
                // Each employee id must appear only once in the union result, or setting this key
                // throws.
                employeeData.PrimaryKey = new DataColumn[] { employeeData.Columns[TableNames.PR_EMPLOYEE_ID] };
                int index_colum = 0;

                // Duyệt lần lượt từng nhân viên và gán giá trị mặc định
                foreach (DataRow dr in employeeData.Rows)
                {
                    for (index_colum = 0; index_colum < colums.Length; index_colum++)
                    {
                        if (colums[index_colum].Length > 0)
                        {
                            // Find runs before AddNew so that calling this again adds no second
                            // row for an employee and column. Every new row is dated _Day_End, not
                            // each day of the window.
                            if (this.DataTable.Rows.Find(new object[] { dr[TableNames.PR_EMPLOYEE_ID], _Day_End, colums[index_colum].Trim() }) == null)
                            {
                                DataRow dr_New = this.AddNew();
                                dr_New[TableNames.PR_EMPLOYEE_ID] = dr[TableNames.PR_EMPLOYEE_ID];
                                dr_New[TableNames.ALTIMEDATE] = _Day_End;
                                dr_New[TableNames.COLUMN_NAME] = colums[index_colum].Trim();
                                // The label and type code come from HR_DIC_COLUMN_IMPORT and are
                                // empty strings when the column is not listed there.
                                dr_New[TableNames.DAY_COLUMN_NAME] = GetName_Column(colums[index_colum].Trim());
                                dr_New[TableNames.TYPE_COLUMN] = GetType_Column(colums[index_colum].Trim());
                                dr_New[TableNames.ALEVFULNAME] = dr[TableNames.ALEVFULNAME];
                                dr_New[TableNames.PR_POSITION_NAME] = dr[TableNames.PR_POSITION_NAME];
                                dr_New[TableNames.PR_ORGANIZATION_ID] = dr[TableNames.PR_ORGANIZATION_ID];
                                dr_New[TableNames.PR_ORGANIZATION_NAME] = dr[TableNames.PR_ORGANIZATION_NAME];
                                dr_New.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
                throw;
            }
        }

        public string GetListChildOrg(string Pr_org_id)
        {

            DataRow dr = DataSet.Tables[DataTables.HR_SETUP_PRORG_MANAGER].Rows.Find(Pr_org_id);
            if (dr != null)
            {
                // Returns the stored LIST_CHILD_ORG text as is; an organization not in the cache
                // yields an empty string.
                return dr["LIST_CHILD_ORG"].ToString();
            }
            return string.Empty;
        }

        public string GetName_Column(string column_name)
        {
            string name = string.Empty;
            DataRow dr = DataSet.Tables[DataTables.HR_DIC_COLUMN_IMPORT].Rows.Find(column_name);
            if (dr != null)
            {
                // The label is COLUMN_COMMENT, or an empty string when the column is not listed.
                name = dr[TableNames.COLUMN_COMMENT].ToString();
            }
            return name;
        }
        public string GetType_Column(string column_name)
        {
            string type = string.Empty;
            DataRow dr = DataSet.Tables[DataTables.HR_DIC_COLUMN_IMPORT].Rows.Find(column_name);
            if (dr != null)
            {
                // Maps the dictionary's DATA_TYPE to a short code: VARCHAR2 gives V_C, NUMBER
                // gives NUM, DATE gives DATE, and any other type gives CHECK_S. An unlisted column
                // returns an empty string, which Check_Value_Import rejects at its final return
                // false.
                type = dr[TableNames.DATA_TYPE].ToString();
                if(type.Trim().Equals("VARCHAR2"))
                {
                    type = "V_C";
                }
                else if (type.Trim().Equals("NUMBER"))
                {
                    type = "NUM";
                }
                else if (type.Trim().Equals("DATE"))
                {
                    type = "DATE";
                }
                else
                {
                    type = "CHECK_S";
                }
            }
            return type;
        }
        public bool Check_Value_Import(string column_name,string type, object value)
        {
            int temp ;
            try
            {
                // A column not listed in HR_DIC_COLUMN_IMPORT always fails, whatever its type. A
                // null value throws on ToString, because only GARRERIAException is caught and
                // rethrown.
                if (DataSet.Tables[DataTables.HR_DIC_COLUMN_IMPORT].Rows.Find(column_name) == null)
                {
                    return false;
                }
                // The type codes are compared case-sensitively against the codes GetType_Column
                // produces, and the caller passes the type in separately from the column name.
                if (type.Equals("NUM"))
                {
                    decimal a = 0;
                    // Parsing uses the current culture, so which decimal separator is accepted
                    // depends on the machine's settings.
                    if (!Decimal.TryParse(value.ToString(), out a))
                        return false;
                    else
                        return true;
                }
                if (type.Equals("DATE"))
                {
                    int a = 0;
                    // A DATE value passes only as whole-number text, so "15" passes and "15/01"
                    // fails.
                    if (!Int32.TryParse(value.ToString(), out a))
                        return false;
                    else
                        return true;
                }
                if (type.Equals("V_C"))
                {
                    // Any text passes for V_C once the column is listed in the dictionary.
                    return true;
                }
                if (type.Equals("CHECK_S"))
                {

                    string[] s = value.ToString().Split(',');
                    // A CHECK_S value needs exactly two comma-separated integers, each from 1 to
                    // 24. "8,17" and "8, 17" pass, since Int32.TryParse ignores surrounding
                    // spaces. "0,17", "8" and "8,17,20" all fail.
                    if (s.Length != 2 || !Int32.TryParse(s[0], out temp) || 1 > temp || temp > 24 || !Int32.TryParse(s[1], out temp) || 1 > temp || temp > 24)
                        return false;
                    else
                        return true;
                }
                // An empty or unknown type code fails here.
                return false;
            }
            catch (GARRERIAException)
            {
                throw;
            }
        }

        public string GetPrOrg_Name(string Pr_org_id)
        {
            // A linear scan with string equality; the first matching organization's name is
            // returned, or an empty string if none matches.
            foreach (DataRow dr in DataSet.Tables[DataTables.HR_SETUP_PRORG_MANAGER].Rows)
            {
                if (dr[TableNames.PR_ORGANIZATION_ID].ToString().Equals(Pr_org_id))
                {
                    return dr[TableNames.PR_ORGANIZATION_NAME].ToString();
                }
            }
            return string.Empty;
        }

        public bool Import_Excel(DataTable tbl_sou,string column_not_import,string column_err)
        {
            try
            {
                foreach (DataRow drImport in tbl_sou.Rows)
                {
                    // Only Added or Modified source rows are imported; Unchanged rows are skipped.
                    if (drImport.RowState != DataRowState.Unchanged)
                    {
                        if (drImport != null)
                        {
                            // Matches on the same three-part key as the staging rows, always using
                            // _Day_End as the date, so source rows for other dates find nothing
                            // and are skipped.
                            DataRow dr = this.DataTable.Rows.Find(new object[] { drImport[TableNames.PR_EMPLOYEE_ID].ToString(), _Day_End, drImport[TableNames.COLUMN_NAME].ToString() });
                            if (dr!=null)
                            {

                                foreach (DataColumn dc in tbl_sou.Columns)
                                {

                                    // A column is copied only when InList finds it in neither
                                    // column_err nor column_not_import.
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, column_err))
                                    {
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, column_not_import))
                                        {
                                            // Values are copied as strings. A source column the
                                            // staging table lacks makes this indexer throw, which
                                            // ends the loop.
                                            dr[dc.ColumnName] = drImport[dc.ColumnName].ToString();
                                        }
                                    }
                                }
                                
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception returns false, and rows already copied keep their edits, so a
                // failed import can leave partial changes.
                return false;
                
            }
            return true;
        }

        public bool Count_Shift()
        {
            try
            {
                // Requires PR_ORGANIZATION_ID to be set through its property, and requires a
                // WORKSHIFT table keyed on shift id to be in the DataSet already.
                string org_List = GetListChildOrg(_PR_ORGANIZATION_ID);
                if (!org_List.Equals(string.Empty))
                {
                    // Only rows of the organization's child units are counted. An organization
                    // with no child list leaves the table untouched and still returns true.
                    DataRow[] arDr = this.DataTable.Select(Utility.GetInInCondition(TableNames.PR_ORGANIZATION_ID, org_List));
                    foreach (DataRow dr0 in arDr)
                    {
                        // First pass: for each shift id that is also a column of DataTable, that
                        // counter is reset to 0 on every selected row.
                        foreach (DataRow dr1 in this.DataSet.Tables[DataTables.WORKSHIFT].Rows)
                        {
                            if (this.DataTable.Columns.Contains(dr1[TableNames.WORKSHIFT_ID].ToString()))
                            {
                                dr0[dr1[TableNames.WORKSHIFT_ID].ToString()] = 0;
                            }
                        }
                        dr0.EndEdit();
                    }

                    foreach (DataRow dr0 in arDr)
                    {
                        // Only day-of-month numbers are walked. A window from the 3rd to the 5th
                        // reads the day columns for 3, 4 and 5, and a window whose end day is
                        // lower than its start day reads none.
                        for (int i = _Day_Start.Day; i <= _Day_End.Day; i++)
                        {
                            // Each day column's name is built by
                            // CollectionUtils.CollectionToString from "d" and the day number, and
                            // its value is read as a shift id.
                            if (!dr0[CollectionUtils.CollectionToString("d", i.ToString())].ToString().Equals(string.Empty))
                            {
                                if (this.DataSet.Tables[DataTables.WORKSHIFT].Rows.Find(dr0[CollectionUtils.CollectionToString("d", i.ToString())].ToString()) != null)
                                {
                                    // A shift id found in WORKSHIFT adds 1 to the counter column
                                    // of that name. Two days holding the same id leave that
                                    // counter at 2. A listed shift with no matching column makes
                                    // the indexer throw, and the exception is rethrown.
                                    dr0[dr0[CollectionUtils.CollectionToString("d", i.ToString())].ToString()] = Convert.ToInt16(dr0[dr0[CollectionUtils.CollectionToString("d", i.ToString())].ToString()]) + 1;
                                    dr0.EndEdit();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns true whenever no exception occurred, including when nothing was counted.
            return true;
        }
    }
}
