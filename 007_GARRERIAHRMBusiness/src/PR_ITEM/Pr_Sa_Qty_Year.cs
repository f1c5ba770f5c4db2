/*
 * Keeps yearly per-month quantities for each timekeeping type, organisation and employee. The
 * database holds one row per month, with DAY_START and DAY_END inside that month, while editing
 * happens in DataTableTmp, a pivot with one row per TIMEKEEPINGTYPE, ORGID and EMPLOYEEID key and
 * numbered QTY columns. LoadData reads a year into DataTable and SetPrimaryKey folds each row into
 * the pivot column for its month; AddNews, CopyData and Import_Hr_Shift_Plan add or fill pivot
 * rows. UpdateData checks the rules, unfolds every added or modified pivot row into one row per
 * filled QTY column and sends them together to a stored procedure. DataTableTmp and its key are
 * built by CreateDataTableTmp from the field list, so LoadFields must run first and the pivot
 * steps work only after CreateDataTableTmp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Collections;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Business object over the table named by Pr_Table.TABLE_PR_SA_QTY_YEAR; ftsmain, DataSet,
    /// DataTable, TableName and FieldCollection come from ObjectBase.
    /// </summary>
    public class Pr_Sa_Qty_Year :GARRERIA.Base.Classes.ObjectBase
    {
        #region Datatable Tmp
        /// <summary>
        /// Dữ liệu phụ
        /// </summary>
        public DataTable DataTableTmp = null;
        #endregion
        #region Properties
        private DateTime day_start = DateTime.Today;
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }
        private DateTime day_end = DateTime.Today;
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
        /// <summary>
        /// Get nám
        /// </summary>
        private int n_year = DateTime.Now.Year;
        /// <summary>
        /// year drives three things: the YEAR filter in LoadData, the month dates GetDays builds in
        /// UpdateData, and the YEAR written to rows CopyData adds. It defaults to the current year.
        /// </summary>
        public int year
        {
            get { return n_year; }
            set { n_year = value; }
        }
        private string itemid = string.Empty;
        public string ItemId
        {
            get { return itemid; }
            set { itemid = value; }
        }
        //Phòng ban
        private string pr_orgid = string.Empty;
        /// <summary>
        /// PrOrgId becomes ORGID on rows that AddNews and Import_Hr_Shift_Plan create, and
        /// CheckBusinessRules rejects an empty ITEMID only when PrOrgId is also empty.
        /// </summary>
        public string PrOrgId
        {
            get { return pr_orgid; }
            set { pr_orgid = value; }
        }
        private string timekeepingtype = string.Empty;
        /// <summary>
        /// An empty TimeKeepingType means no filter: LoadData and CopyData add the TIMEKEEPINGTYPE
        /// condition and parameter only when it is non-empty. New pivot rows also take it as their
        /// TIMEKEEPINGTYPE, which is part of the pivot key.
        /// </summary>
        public string TimeKeepingType
        {
            get { return timekeepingtype; }
            set { timekeepingtype = value; }
        }
        /// <summary>
        /// bảng chứa dữ liệu phụ
        /// </summary>
        public string TableNameTmp = string.Empty;
        #endregion
        #region Constructor and Destructor
        /// <summary>
        /// Use this constructor for any pivot work, since it is the only path in this class that
        /// calls CreateDataTableTmp.
        /// </summary>
        public Pr_Sa_Qty_Year(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Pr_Table.TABLE_PR_SA_QTY_YEAR)
        {
            // The isempty flag skips the database read. The temporary table is created before the
            // read, after the field list exists, because its columns come from FieldCollection
            // and LoadData fills it.
            LoadFields();
            CreateDataTableTmp();
            if (!isempty)
                LoadData();
        }
        /// <summary>
        /// Reads the data before the field list is built and never creates DataTableTmp, so
        /// SetPrimaryKey finds it null and no pivot is built; AddNews, CheckBusinessRules,
        /// UpdateData, CopyData and Import_Hr_Shift_Plan all use DataTableTmp and need the other
        /// constructor.
        /// </summary>
        public Pr_Sa_Qty_Year(GARRERIAMain ftsmain)
            : base(ftsmain, Pr_Table.TABLE_PR_SA_QTY_YEAR)
        {
            LoadData();
            LoadFields();
        }
        #endregion
        #region GARRERIAObject member
        public override void LoadFields()
        {
            // The field list is rebuilt from a new list, so calling LoadFields again does not
            // duplicate entries. The fixed fields come first and the numbered QTY fields are
            // appended below.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID, DbType.Guid, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.ORGID, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.EMPLOYEEID, DbType.String, true));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.ITEMID, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.DAY_START, DbType.DateTime, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.DAY_END, DbType.DateTime, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.QTY, DbType.Double, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.YEAR, DbType.Int32, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.LASTAPPROVED, DbType.Boolean, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.FIRSTAPPROVED, DbType.Boolean, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.STATUSAPP, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.CREATEDTIME, DbType.DateTime, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.MODIFIEDDATE, DbType.DateTime, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.CREATEDBY, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.MODIFIEDBY, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.APPBY01, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.APPEMPLOYEEID01, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.APPBY02, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.APPEMPLOYEEID02, DbType.String, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.APPDATE01, DbType.DateTime, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.APPDATE02, DbType.DateTime, false));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.NOTE, DbType.String, true));
            base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.FULLNAME, DbType.String, true));

            base.ExcludedFieldList = Pr_Table.TABLE_PR_SA_QTY_YEAR + ".*";
            // Adds QTY1 through QTY31 as Double fields; CreateDataTableTmp turns each into a pivot
            // column, and SetPrimaryKey and UpdateData address them as QTY plus the number.
            for (int i = 1; i <= 31; i = i + 1)
            {
                base.FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(base.TableName, Pr_Sa_Qty_Year_Fields.QTY + i.ToString(), DbType.Double, true));
                base.ExcludedFieldList = base.ExcludedFieldList.Replace(Pr_Table.TABLE_PR_SA_QTY_YEAR + "." + Pr_Sa_Qty_Year_Fields.QTY + i.ToString() + ",", "");
            }
        }
        public override void SetRole()
        {
            // The permission set for this object comes from the CRUD_PR_SA_QTY_YEAR function
            // entry.
            base.mMIRORIAFunction = new Base.Security.MIRORIAFunction(Global.Security.MIRORIAFunctionCollection.CRUD_PR_SA_QTY_YEAR);
        }
        /// <summary>
        /// load dữ liệu theo năm
        /// </summary>
        public override void LoadData()
        {
            // Reads every row of the chosen year, one per month per key, into DataTable; the year
            // and the optional timekeeping type go in as parameters, not as SQL text.
            string SQLCommandText = @"Select " + Pr_Table.TABLE_PR_SA_QTY_YEAR + @".* 
            From " + Pr_Table.TABLE_PR_SA_QTY_YEAR + @"
            Where " + Pr_Table.TABLE_PR_SA_QTY_YEAR + @".YEAR=@YEAR";
            if (!string.Empty.Equals(TimeKeepingType))
                SQLCommandText += " and " + Pr_Table.TABLE_PR_SA_QTY_YEAR + @".TIMEKEEPINGTYPE=@TIMEKEEPINGTYPE";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SQLCommandText);
            ftsmain.DbMain.AddInParameter(cmd, Pr_Sa_Qty_Year_Fields.YEAR, DbType.Int32, year);           
            if (!string.Empty.Equals(TimeKeepingType))
                ftsmain.DbMain.AddInParameter(cmd, Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE, DbType.String, TimeKeepingType);
            
            // Emptying the existing table first keeps the fill from adding to rows left over from
            // an earlier load.
            if (DataTable != null)
                DataTable.Clear();
            // After the fill, SetPrimaryKey, despite its name, clears DataTableTmp and refills it
            // from these rows, so the pivot is rebuilt on each load rather than merged.
            ftsmain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            //Set datatable
            this.DataTable = DataSet.Tables[TableName];
            //Load Other Data Table
            LoadOtherDm();
            //Set khóa chính
            SetPrimaryKey();
        }
        /// <summary>
        /// load empty
        /// </summary>
        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows, only the column layout, which gives an
            // empty DataTable with the database schema. DataTableTmp is not touched here.
            string SQLCommandText = @"Select * From " + Pr_Table.TABLE_PR_SA_QTY_YEAR + " where 1=2";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SQLCommandText);
            
            if (DataTable != null)
                DataTable.Clear();
            ftsmain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Other datatable
        /// </summary>
        public override void LoadOtherDm()
        {
            //Phòng ban
            if (DataSet.Tables.IndexOf(Pr_Table.Table_Pr_Hr_Organization) < 0)
                DataSet.Tables.Add(ftsmain.TablePr_Hr_Organization.Copy());
            // Each lookup table is added only when no table of that name is in DataSet, because a
            // DataSet refuses two tables with the same name and LoadData calls this on every load.
            // SetPrimaryKey and CopyData read FULLNAME from the organisation copy by EMPLOYEEID.
            if (DataSet.Tables.IndexOf(TableNameDM.Table_Dm_Organization) < 0)
                DataSet.Tables.Add(ftsmain.TableDm_Organization.Copy());
        }
        /// <summary>
        /// Thêm mới
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AddNews(ref string msg)
        {
            // Adds one blank pivot row keyed by TimeKeepingType, PrOrgId and an empty EMPLOYEEID
            // for the user to fill in. A second call with the same TimeKeepingType and PrOrgId
            // before the first row's employee is set clashes with the primary key; Rows.Add
            // throws, msg gets the exception text and the method returns false. CheckBusinessRules
            // rejects such a row until EMPLOYEEID is filled.
            try
            {
                #region Phong ban
                DataRow row = DataTableTmp.NewRow();
                row[Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID] = Guid.NewGuid();
                row[Pr_Sa_Qty_Year_Fields.EMPLOYEEID] = string.Empty;
                // ITEMID takes the signed-in user's EmployeeId, not the ItemId property.
                row[Pr_Sa_Qty_Year_Fields.ITEMID] = ftsmain.UserInfo.EmployeeId;
                row[Pr_Sa_Qty_Year_Fields.CREATEDBY] = ftsmain.UserInfo.UserID;
                row[Pr_Sa_Qty_Year_Fields.ORGID] = PrOrgId;
                row[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE] = TimeKeepingType;
                DataTableTmp.Rows.Add(row);
                row.EndEdit();
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Cập nhật lại dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            // EndEdit commits pending edits before the rules look at the rows; CheckBusinessRules
            // throws on the first bad row, so nothing is written when any live row fails.
            EndEdit();
            //Check Validation Rules
            CheckBusinessRules();
            //create command
            string SQLCommandText = "select * from " + Pr_Table.TABLE_PR_SA_QTY_YEAR + " where 1<>1";
            // The never-true condition returns no rows, so tb comes back with only the table's
            // column layout and is filled below with the rows to save.
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SQLCommandText);
            //Get filstructure by sql query
            DataTable tb = ftsmain.DbMain.LoadDataTable(cmd, TableName);

            DateTime ndayStart, ndayEnd;
            #region Phong ban
            // Each pivot row fans out into one row per filled QTY column. Example: a modified row
            // with QTY2 = 8 and QTY5 = 3, with year set to Y, produces two rows, one spanning the
            // first to last day of month 2 of Y with QTY 8 and one for month 5 with QTY 3, each
            // with a new id.
            foreach (DataRow dr in DataTableTmp.Rows)
            {
                #region Duyệt nguồn
                for (int i = 1; i <= 31; i++)
                {
                    string sNameCol = Pr_Sa_Qty_Year_Fields.QTY + i.ToString();
                    // The state check comes first because reading a field of a deleted row throws.
                    // QTY columns in DataTableTmp hold strings, since GetTypeFromDBType maps
                    // Double to String, so a blank test on the text decides whether a month has a
                    // value; unset months give DBNull, whose text is empty, and produce no row.
                    if (dr.RowState != DataRowState.Deleted && !string.Empty.Equals(dr[sNameCol].ToString().Trim()))
                    {
                        // Unchanged pivot rows are skipped. Rows added by SetPrimaryKey, AddNews,
                        // CopyData or an import stay in the Added state until changes are
                        // accepted, so they are sent as well.
                        if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                        {
                            // GetDays turns the column number into the first and last day of that
                            // month in year; DateTime rejects a month number outside 1 to 12.
                            GetDays(i, this.year, out ndayStart, out ndayEnd);
                            #region Tạo mới có Qty
                            DataRow row = tb.NewRow();
                            row[Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID] = Guid.NewGuid();
                            row[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE] = dr[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE];
                            row[Pr_Sa_Qty_Year_Fields.ORGID] = dr[Pr_Sa_Qty_Year_Fields.ORGID];
                            row[Pr_Sa_Qty_Year_Fields.EMPLOYEEID] = dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID];
                            row[Pr_Sa_Qty_Year_Fields.ITEMID] = dr[Pr_Sa_Qty_Year_Fields.ITEMID];
                            row[Pr_Sa_Qty_Year_Fields.DAY_START] = ndayStart;
                            row[Pr_Sa_Qty_Year_Fields.DAY_END] = ndayEnd;
                            row[Pr_Sa_Qty_Year_Fields.QTY] = dr[Pr_Sa_Qty_Year_Fields.QTY + i.ToString()];
                            row[Pr_Sa_Qty_Year_Fields.YEAR] = this.year;
                            // Each sent row restarts approval: STATUSAPP is set to the edit status
                            // and the approver fields are blanked.
                            row[Pr_Sa_Qty_Year_Fields.STATUSAPP] = Base.GARRERIADataResource.STRING_EDIT;
                            row[Pr_Sa_Qty_Year_Fields.CREATEDTIME] = DateTime.Now;
                            row[Pr_Sa_Qty_Year_Fields.MODIFIEDDATE] = DateTime.Now;
                            row[Pr_Sa_Qty_Year_Fields.CREATEDBY] = ftsmain.UserInfo.UserID;
                            row[Pr_Sa_Qty_Year_Fields.MODIFIEDBY] = ftsmain.UserInfo.UserID;
                            row[Pr_Sa_Qty_Year_Fields.APPBY01] = string.Empty;
                            row[Pr_Sa_Qty_Year_Fields.APPEMPLOYEEID01] = string.Empty;
                            row[Pr_Sa_Qty_Year_Fields.APPBY02] = string.Empty;
                            row[Pr_Sa_Qty_Year_Fields.APPEMPLOYEEID02] = string.Empty;
                            row[Pr_Sa_Qty_Year_Fields.APPDATE01] = DateTime.Now;
                            row[Pr_Sa_Qty_Year_Fields.APPDATE02] = dr[Pr_Sa_Qty_Year_Fields.APPDATE02] == null ? "" : dr[Pr_Sa_Qty_Year_Fields.APPDATE02];
                            row[Pr_Sa_Qty_Year_Fields.NOTE] = dr[Pr_Sa_Qty_Year_Fields.NOTE] == null ? "" : dr[Pr_Sa_Qty_Year_Fields.NOTE];
                            tb.Rows.Add(row);
                            row.EndEdit();
                            #endregion
                        }
                    }
                }
                #endregion
            }
            #endregion
            #region Update Database
            try
            {
                // Nothing is sent when no pivot row had a filled month.
                if (tb.Rows.Count > 0)
                {
                    try
                    {
                        // Encryption is switched on only around the save, and the finally block
                        // switches it off whether the call succeeds or throws.
                        ftsmain.SetConnectionEncryption(true);
                        //Tạo câu lệnh
                        string SQLExec = "usp_Pr_Save_Pr_SA_QTY_YEAR";
                        DbCommand cmdGroup = ftsmain.DbMain.GetSqlStringCommand(SQLExec);
                        cmdGroup.CommandType = CommandType.StoredProcedure;
                        // SqlDbType.Structured makes tb a SQL Server table-valued parameter named
                        // @ListData, so every row goes to the procedure in a single call.
                        System.Data.SqlClient.SqlParameter paraData = new System.Data.SqlClient.SqlParameter("@ListData", tb);
                        paraData.SqlDbType = SqlDbType.Structured;
                        cmdGroup.Parameters.Add(paraData);
                        int count = ftsmain.DbMain.ExecuteNonQuery(cmdGroup);
                        #region Clear dữ liệu thay đổi
                        // AcceptChanges runs only after the procedure returns, so a failed save
                        // leaves the pivot rows Added or Modified and a retry sends them again. It
                        // resets every table in DataSet, DataTableTmp and DataTable included.
                        DataSet.AcceptChanges();
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged with a fixed label before it is rethrown to the
                        // caller.
                        GARRERIA.Base.Systems.ExceptionManager.SaveLogError("INSERT INTO [HRM].[dbo].[PR_SA_QTY_YEAR] ", ex);
                        throw ex;
                    }
                    finally
                    {
                        ftsmain.SetConnectionEncryption(false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #endregion
        }
        /// <summary>
        /// kiểm tra business
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first. Each live pivot row then needs an EMPLOYEEID, reported under
            // the RULES_ORGID_IS_EMPTY key, and an ITEMID, enforced only when PrOrgId is empty;
            // each exception carries the field name and the row number.
            base.CheckBusinessRules();
            // The row number counts from 1 and includes deleted rows, so it matches the row
            // position in DataTableTmp rather than the number of live rows.
            int i = 1;
            foreach (DataRow dr in DataTableTmp.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (string.Empty.Equals(dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID].ToString().Trim()))
                        throw new GARRERIAException("RULES_ORGID_IS_EMPTY", Pr_Sa_Qty_Year_Fields.EMPLOYEEID, i, GARRERIAErrorLevel.Error);
                    // Example: with PrOrgId set, a row with a blank ITEMID passes; with PrOrgId
                    // empty the same row raises RULES_EMPLOYEEID_IS_EMPTY.
                    if (string.Empty.Equals(dr[Pr_Sa_Qty_Year_Fields.ITEMID].ToString().Trim()))
                        if (string.Empty.Equals(PrOrgId))
                            throw new GARRERIAException("RULES_EMPLOYEEID_IS_EMPTY", Pr_Sa_Qty_Year_Fields.ITEMID, i, GARRERIAErrorLevel.Error);
                }
                i += 1;
            }
        }
        #endregion        
        #region Function
        //Create datatable Tmp
        public void CreateDataTableTmp()
        {
            // An earlier pivot is removed from DataSet so the table is built fresh instead of
            // reusing one that already holds this name.
            TableNameTmp = "PR_SA_QTY_YEAR_TMP";            
            //Check and delete table
            if (DataTableTmp != null)
                DataSet.Tables.Remove(DataTableTmp);
            //load dữ liệu
            string SQLCommandText = @"Select TOP 0 " + StringUtil.AppendString(TableName, ".", Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID) + @"
            from " + TableName + @"";
            // TOP 0 returns no rows, so the table starts with only the id column, typed by the
            // database; every other column is added from FieldCollection below, which is why
            // LoadFields must have run.
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SQLCommandText);
            ftsmain.DbMain.LoadDataSet(cmd, DataSet, TableNameTmp);
            //Lay du lieu bang vua load de thiet lap bang phu
            DataTableTmp = DataSet.Tables[TableNameTmp];
            //
            foreach (FieldInfo finfo in base.FieldCollection)
            {
                // The id is skipped because the query already supplied that column.
                if (!StringUtil.AreStringsEqual(finfo.FieldName, Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID))
                {
                    // Column types come from GetTypeFromDBType, under which the Double QTY fields
                    // become String columns.
                    DataColumn col = new DataColumn(finfo.FieldName, GetTypeFromDBType(finfo.FieldType));
                    DataTableTmp.Columns.Add(col);
                }
            }
            //Set Primary Key
            try
            {
                #region Khóa chính
                // The key is TIMEKEEPINGTYPE, ORGID and EMPLOYEEID, not ITEMID; Rows.Find in
                // SetPrimaryKey and CopyData relies on it, and two pivot rows with the same three
                // values cannot both be in the table.
                DataTableTmp.PrimaryKey = new DataColumn[] {
                    DataTableTmp.Columns[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE],
                    DataTableTmp.Columns[Pr_Sa_Qty_Year_Fields.ORGID],  
                    DataTableTmp.Columns[Pr_Sa_Qty_Year_Fields.EMPLOYEEID]               
                };
                #endregion
            }
            catch (Exception)
            {
                // A failure while setting the key is replaced by a resource message, so the
                // original exception is not passed on.
                throw new GARRERIAException(null, this.ftsmain.ResourceManager.GetString("COM_010_ERR"));
            }
        }
        /// <summary>
        /// Hàm thiết lập bảng trung gian (chứa dữ liệu tháng)
        /// </summary>
        private void SetPrimaryKey()
        {
            #region DataTable Tmp
            // Folds the month rows of DataTable into DataTableTmp: clears the pivot, then for each
            // row finds or creates the pivot row for its key and writes QTY into the column for
            // its month. Example: two rows for one key in months 1 and 3 with QTY 4 and 7 yield
            // one pivot row with QTY1 = 4 and QTY3 = 7.
            if (DataTableTmp != null)
                DataTableTmp.Clear();
            #endregion
            // Nothing is built when DataTableTmp is null, as after the one-argument constructor,
            // or when the year has no rows.
            if (DataTableTmp != null && DataTable.Rows.Count >= 1)
            {
                #region Xử lý dữ liệu
                foreach (DataRow dr in DataTable.Rows)
                {
                    int m;
                    // The month comes from DAY_START and DAY_END, which must fall in the same
                    // month and year, or GetMonthFromDateRange throws and the load stops.
                    m = GetMonthFromDateRange(Convert.ToDateTime(dr[Pr_Sa_Qty_Year_Fields.DAY_START]), Convert.ToDateTime(dr[Pr_Sa_Qty_Year_Fields.DAY_END]));
                    DataRow drInsert;
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        #region Tìm kiếm dòng nào rồi chưa
                        // ITEMID is not part of the lookup, so rows that differ only in ITEMID
                        // share one pivot row: the first row's ITEMID is kept and a later row's
                        // QTY for the same month overwrites the earlier one.
                        DataRow rtemp = DataTableTmp.Rows.Find(new object[] { dr[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE], dr[Pr_Sa_Qty_Year_Fields.ORGID], dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID] });
                        if (rtemp == null)
                        {
                            drInsert = DataTableTmp.NewRow();
                            drInsert[Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID] = Guid.NewGuid();
                            drInsert[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE] = dr[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE];
                            drInsert[Pr_Sa_Qty_Year_Fields.ORGID] = dr[Pr_Sa_Qty_Year_Fields.ORGID];
                            drInsert[Pr_Sa_Qty_Year_Fields.EMPLOYEEID] = dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID];
                            // FULLNAME is looked up in the organisation copy by EMPLOYEEID, and an
                            // id with no match gives an empty name; Rows.Find here needs that
                            // table to have a primary key.
                            drInsert[Pr_Sa_Qty_Year_Fields.FULLNAME] = base.DataSet.Tables[TableNameDM.Table_Dm_Organization].Rows.Find(dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID].ToString()) == null ? "" : base.DataSet.Tables[TableNameDM.Table_Dm_Organization].Rows.Find(dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID].ToString())[Pr_Sa_Qty_Year_Fields.FULLNAME];
                            drInsert[Pr_Sa_Qty_Year_Fields.ITEMID] = dr[Pr_Sa_Qty_Year_Fields.ITEMID];
                            drInsert[Pr_Sa_Qty_Year_Fields.YEAR] = dr[Pr_Sa_Qty_Year_Fields.YEAR];
                            drInsert[Pr_Sa_Qty_Year_Fields.QTY + m.ToString()] = dr[Pr_Sa_Qty_Year_Fields.QTY];
                            DataTableTmp.Rows.Add(drInsert);
                            // continue skips the update below, which is only for keys already in
                            // the pivot.
                            continue;
                        }
                        #endregion
                        rtemp[Pr_Sa_Qty_Year_Fields.QTY + m.ToString()] = dr[Pr_Sa_Qty_Year_Fields.QTY];
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Lấy ngày đầu và cuối tháng
        /// </summary>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <param name="ndayStart"></param>
        /// <param name="ndayEnd"></param>
        public static void GetDays(int month, int year, out DateTime ndayStart, out DateTime ndayEnd)
        {
            // Example: month 2 runs from day 1 to day 29 in a leap year and to day 28 otherwise,
            // through DaysInMonth. A month outside 1 to 12 makes DateTime throw.
            ndayStart = new DateTime(year, month, 1);
            ndayEnd = new DateTime(year, month, DateTime.DaysInMonth(year, month));
        }
        /// <summary>
        /// Hàm Get năm từ năm hiện tại trở về sau xx năm
        /// </summary>
        /// <param name="numplus"></param>
        /// <returns></returns>
        public static ArrayList GetYears(int numplus)
        {
            // Lists the current year and the numplus years after it, numplus + 1 boxed ints in
            // all. Example: numplus 2 in year Y gives Y, Y+1, Y+2, and a negative numplus gives an
            // empty list.
            int nYear = DateTime.Now.Year;
            ArrayList ar = new ArrayList();
            for (int i = nYear; i <= (nYear + numplus); i++)
            {
                int u = ar.Add(i);
            }
            return ar;
        }
        //get type from db type
        private System.Type GetTypeFromDBType(DbType dbtype)
        {
            // Maps a DbType to the column type for DataTableTmp. Int64 is narrowed to Int32,
            // Decimal becomes Double, and any type not listed, Double and Guid among them, falls
            // through to String.
            if (dbtype == DbType.String)
            {
                return System.Type.GetType("System.String");
            }
            if (dbtype == DbType.Boolean)
            {
                return Type.GetType("System.Boolean");
            }
            if ((dbtype == DbType.Int32) || (dbtype == DbType.Int64))
            {
                return Type.GetType("System.Int32");
            }
            if (dbtype == DbType.Decimal)
            {
                return Type.GetType("System.Double");
            }
            // DateTime maps to System.DateTime by building the type name from the enum value.
            if (((dbtype == DbType.DateTime) || (dbtype == DbType.Date)) || (dbtype == DbType.Time))
            {
                return Type.GetType("System." + dbtype.ToString());
            }
            return System.Type.GetType("System.String");
        }
        /// <summary>
        /// Lấy số tháng trong ngày xx
        /// </summary>
        /// <param name="startOfMonth"></param>
        /// <param name="endOfMonth"></param>
        /// <returns></returns>
        public static int GetMonthFromDateRange(DateTime startOfMonth, DateTime endOfMonth)
        {
            // Only month and year are compared, not the days, so any start and end inside the same
            // month pass. Example: start and end both in month 4 of one year return 4; an end in
            // month 5 throws ArgumentException.
            if (startOfMonth.Month == endOfMonth.Month && startOfMonth.Year == endOfMonth.Year)
            {
                return startOfMonth.Month;
            }
            throw new ArgumentException("The start and end of the date range correspond to different months.");
        }
        /// <summary>
        /// Hàm copy dữ liệu
        /// </summary>
        /// <param name="nyear"></param>
        /// <returns></returns>
        public bool CopyData(int nyear)
        {
            // Seeds the pivot for the current year from the keys stored under nyear. DeleteAll is
            // called when a DataTable exists, then each source key missing from DataTableTmp gets
            // a new pivot row with the source ITEMID, the looked-up FULLNAME and YEAR from the
            // year property. Quantities are selected but not written, so each new row starts with
            // empty QTY columns and UpdateData sends nothing for it until values are entered.
            try
            {
                //Xây dựng sql
                string SqlSelect = @"select TIMEKEEPINGTYPE,ORGID, EMPLOYEEID, ITEMID,DAY_START,DAY_END, QTY,YEAR
                from PR_SA_QTY_YEAR where YEAR = @YEAR ";
                if (!string.Empty.Equals(TimeKeepingType))
                    SqlSelect += " and TIMEKEEPINGTYPE=@TIMEKEEPINGTYPE";
                //Lấy ra form dl
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SqlSelect);
                ftsmain.DbMain.AddInParameter(cmd, Pr_Sa_Qty_Year_Fields.YEAR, DbType.Int32, nyear);
                if (!string.Empty.Equals(TimeKeepingType))
                    ftsmain.DbMain.AddInParameter(cmd, Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE, DbType.String, TimeKeepingType);
                if (DataTable != null)
                    //clear dl trong form
                    DeleteAll();
                // load dl
                DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "PR_SA_QTY_YEAR_CPY");
                //
                if (dt.Rows.Count >= 1)
                {
                    #region Xử lý dữ liệu
                    foreach (DataRow dr in dt.Rows)
                    {
                        int m;
                        // The month is still worked out, so a source row whose dates span two
                        // months makes GetMonthFromDateRange throw and the copy stops.
                        m = GetMonthFromDateRange(Convert.ToDateTime(dr[Pr_Sa_Qty_Year_Fields.DAY_START]), Convert.ToDateTime(dr[Pr_Sa_Qty_Year_Fields.DAY_END]));
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            #region Tìm kiếm dòng nào rồi chưa
                            // Keys already in DataTableTmp are left as they are, so several month
                            // rows for one key add a single pivot row.
                            DataRow rtemp = DataTableTmp.Rows.Find(new object[] { dr[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE], dr[Pr_Sa_Qty_Year_Fields.ORGID], dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID] });
                            if (rtemp == null)
                            {
                                DataRow drInsert;
                                drInsert = DataTableTmp.NewRow();
                                drInsert[Pr_Sa_Qty_Year_Fields.PR_SA_QTY_YEAR_ID] = Guid.NewGuid();
                                drInsert[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE] = dr[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE];
                                drInsert[Pr_Sa_Qty_Year_Fields.ORGID] = dr[Pr_Sa_Qty_Year_Fields.ORGID];
                                drInsert[Pr_Sa_Qty_Year_Fields.EMPLOYEEID] = dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID];
                                drInsert[Pr_Sa_Qty_Year_Fields.FULLNAME] = base.DataSet.Tables[TableNameDM.Table_Dm_Organization].Rows.Find(dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID].ToString()) == null ? "" : base.DataSet.Tables[TableNameDM.Table_Dm_Organization].Rows.Find(dr[Pr_Sa_Qty_Year_Fields.EMPLOYEEID].ToString())[Pr_Sa_Qty_Year_Fields.FULLNAME];
                                drInsert[Pr_Sa_Qty_Year_Fields.ITEMID] = dr[Pr_Sa_Qty_Year_Fields.ITEMID];
                                // YEAR is the target year from the property, not nyear.
                                drInsert[Pr_Sa_Qty_Year_Fields.YEAR] = year;
                                DataTableTmp.Rows.Add(drInsert);
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns true on success; any failure is rethrown rather than reported through the
            // return value.
            return true;
        }
        #endregion
        #region Import Shift Plan
        /// <summary>
        /// Merges an imported sheet into DataTableTmp. The source's second column holds the
        /// employee id; source columns whose names contain TABLEFIELD, but not at the very start,
        /// carry the values, and the text after TABLEFIELD names the target column. Rows are
        /// matched to the pivot by EMPLOYEEID alone, not by the full key, so an employee already
        /// present under another ORGID or timekeeping type is updated there. Errors propagate to
        /// the caller.
        /// </summary>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            // TABLE_HR_SHIFT_PLAN_ID holds the EMPLOYEEID field name and serves as the pivot
            // column to match on and to set.
            string TABLE_HR_SHIFT_PLAN_ID = Pr_Sa_Qty_Year_Fields.EMPLOYEEID;
            // The employee column is taken by position, index 1, whatever its name.
            string EMPLOYEEID = tbl_sou.Columns[1].ToString();
            foreach (DataRow dr in tbl_sou.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr[EMPLOYEEID] != null)
                    {
                        if (dr[EMPLOYEEID] != DBNull.Value)
                        {
                            // Rows with a null, DBNull or blank employee id are skipped.
                            if (dr[EMPLOYEEID].ToString().Trim().Length >= 1)
                            {
                                #region Duyệt theo từng dòng trong bảng import
                                // When the pivot is empty the else branch adds a row directly;
                                // otherwise the pivot is scanned first.
                                if (DataTableTmp.Rows.Count > 0)
                                {
                                    bool found = false;
                                    foreach (DataRow _datarow in DataTableTmp.Rows)
                                    {
                                        // The source id is trimmed but the pivot value is not, so
                                        // a pivot id with surrounding spaces does not match. Every
                                        // matching pivot row is updated, not only the first.
                                        if (dr[EMPLOYEEID].ToString().Trim() == _datarow[TABLE_HR_SHIFT_PLAN_ID].ToString())
                                        {
                                            found = true;
                                            // update new data to table
                                            foreach (DataColumn cdf in DataTableTmp.Columns)
                                            {
                                                try
                                                {
                                                    // The name test picks every pivot column whose name
                                                    // contains QTY, the plain QTY column as well as the
                                                    // numbered ones.
                                                    if (cdf.ColumnName.IndexOf(Pr_Sa_Qty_Year_Fields.QTY) >= 0)
                                                    {
                                                        foreach (DataColumn cds in tbl_sou.Columns)
                                                        {
                                                            if (cds.ColumnName.IndexOf("TABLEFIELD") > 0)
                                                            {
                                                                // The text after TABLEFIELD, which is 10 characters
                                                                // long, is compared with the pivot column name past
                                                                // its first three characters. Example: a source
                                                                // column named XTABLEFIELD12 feeds the pivot column
                                                                // whose name past three characters is 12.
                                                                if (StringUtil.AreStringsEqual(cds.ColumnName.Substring(cds.ColumnName.IndexOf("TABLEFIELD") + 10), cdf.ColumnName.Substring(3)))
                                                                {
                                                                    if (dr[cds.ColumnName] != null)
                                                                    {
                                                                        if (dr[cds.ColumnName] != DBNull.Value)
                                                                        {
                                                                            // Only non-blank source cells overwrite, so a blank
                                                                            // cell keeps the value already in the pivot.
                                                                            if (dr[cds.ColumnName].ToString().Trim().Length > 0)
                                                                                _datarow[cdf.ColumnName] = dr[cds.ColumnName];
                                                                        }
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
                                            }
                                            _datarow.EndEdit();
                                        }
                                    }
                                    // An unknown employee gets a new row keyed by TimeKeepingType,
                                    // PrOrgId and the trimmed id. A later source row for the same
                                    // employee finds this row in the scan and updates it instead
                                    // of adding another.
                                    if (!found)
                                    {
                                        DataRow trow = DataTableTmp.NewRow();
                                        //update
                                        trow[TABLE_HR_SHIFT_PLAN_ID] = dr[EMPLOYEEID].ToString().Trim();
                                        // As in AddNews, ITEMID takes the user's EmployeeId, and
                                        // PR_SA_QTY_YEAR_ID is left unset.
                                        trow[Pr_Sa_Qty_Year_Fields.ITEMID] = ftsmain.UserInfo.EmployeeId;
                                        trow[Pr_Sa_Qty_Year_Fields.CREATEDBY] = ftsmain.UserInfo.UserID;
                                        trow[Pr_Sa_Qty_Year_Fields.ORGID] = PrOrgId;
                                        trow[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE] = TimeKeepingType;
                                        // Same column matching as in the update case, with the two
                                        // loops nested the other way round.
                                        foreach (DataColumn cds in tbl_sou.Columns)
                                        {
                                            foreach (DataColumn cdf in DataTableTmp.Columns)
                                            {
                                                if (cdf.ColumnName.IndexOf(Pr_Sa_Qty_Year_Fields.QTY) >= 0)
                                                {
                                                    if (cds.ColumnName.IndexOf("TABLEFIELD") > 0)
                                                    {
                                                        if (StringUtil.AreStringsEqual(cds.ColumnName.Substring(cds.ColumnName.IndexOf("TABLEFIELD") + 10), cdf.ColumnName.Substring(3)))
                                                        {
                                                            if (dr[cds.ColumnName] != null)
                                                            {
                                                                if (dr[cds.ColumnName] != DBNull.Value)
                                                                {
                                                                    if (dr[cds.ColumnName].ToString().Trim().Length > 0)
                                                                        trow[cdf.ColumnName] = dr[cds.ColumnName];
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        DataTableTmp.Rows.Add(trow);
                                        trow.EndEdit();
                                    }
                                }
                                else
                                {
                                    // Same row creation as the not-found case, used when the pivot
                                    // has no rows at all.
                                    DataRow trow = DataTableTmp.NewRow();
                                    trow[TABLE_HR_SHIFT_PLAN_ID] = dr[EMPLOYEEID].ToString().Trim();
                                    trow[Pr_Sa_Qty_Year_Fields.ITEMID] = ftsmain.UserInfo.EmployeeId;
                                    trow[Pr_Sa_Qty_Year_Fields.CREATEDBY] = ftsmain.UserInfo.UserID;
                                    trow[Pr_Sa_Qty_Year_Fields.ORGID] = PrOrgId;
                                    trow[Pr_Sa_Qty_Year_Fields.TIMEKEEPINGTYPE] = TimeKeepingType;
                                    foreach (DataColumn cds in tbl_sou.Columns)
                                    {
                                        foreach (DataColumn cdf in DataTableTmp.Columns)
                                        {
                                            if (cdf.ColumnName.IndexOf(Pr_Sa_Qty_Year_Fields.QTY) >= 0)
                                            {
                                                if (cds.ColumnName.IndexOf("TABLEFIELD") > 0)
                                                {
                                                    if (StringUtil.AreStringsEqual(cds.ColumnName.Substring(cds.ColumnName.IndexOf("TABLEFIELD") + 10), cdf.ColumnName.Substring(3)))
                                                    {
                                                        if (dr[cds.ColumnName] != null)
                                                        {
                                                            if (dr[cds.ColumnName] != DBNull.Value)
                                                            {
                                                                if (dr[cds.ColumnName].ToString().Trim().Length > 0)
                                                                    trow[cdf.ColumnName] = dr[cds.ColumnName];
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    DataTableTmp.Rows.Add(trow);
                                    trow.EndEdit();
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
