/*
 * Keeps a per-employee plan of day codes over a date range, holding it two ways: flat database
 * rows with one employee, one date and one code each, and a grid, DataTableTmp, with one row per
 * employee and one DAYn column per date. LoadData reads the flat rows and LoadDataTableTmp pivots
 * them into the grid. Users then edit the grid directly or through Import_Hr_Shift_Plan.
 * UpdateData turns each edited grid row back into flat rows and sends them to a stored procedure
 * as table-valued parameters. ListDate, rebuilt from Start_day and End_day, is the shared map from
 * DAYn positions to dates, and Check_LockData blocks saving a locked period.
 */
#region using

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

#endregion using

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Created:  11/03/2021
    /// Modified: 11/03/2021
    /// </summary>
    public class Hr_Sg_Inyear_Plan : ObjectBase
    {
        #region [ Field Name ]

        /// <summary>
        /// Pivot grid: one row per employee, keyed by EMPL_ID, with the day cells holding leave-day
        /// codes. CreateDataTableTmp builds it and adds it to DataSet under TableNameTmp.
        /// </summary>
        public DataTable DataTableTmp;
        /// <summary>
        /// Holiday lookup keyed by dates formatted as dd/MM/yyyy; IsHoliday reads it and returns
        /// false while it is null.
        /// </summary>
        private Hashtable Holidays;
        /// <summary>
        /// The nullable fields are only assigned non-null values here, so the property getters can
        /// read .Value directly.
        /// </summary>
        private bool? _is_lock = false;
        private DateTime? _start_day = DateTime.Today;
        private DateTime? _end_day = DateTime.Today;
        /// <summary>
        /// Ordered dates from Start_day to End_day. The position of each date, plus an offset,
        /// picks the DAYn column that holds its code, so it must be rebuilt whenever the range
        /// changes.
        /// </summary>
        private List<DateTime> ListDate = new List<DateTime>();
        public string TableNameTmp = string.Empty;
        #endregion

        #region [ Constructor ]

        /// <summary>
        /// Hr_Sg_Inyear_Plan
        /// </summary>
        /// <param name="ftsmain"></param>
        public Hr_Sg_Inyear_Plan(GARRERIAMain ftsmain)
            : base(ftsmain, Const.TableName.HR_SG_INYEAR)
        {
            // FieldCollection must be filled before CreateDataTableTmp, which builds one grid
            // column from each field.
            LoadFields();
            CreateDataTableTmp();
        }

        /// <summary>
        /// Hr_Sg_Inyear_Plan
        /// </summary>
        /// <param name="ftsmain"></param>
        public Hr_Sg_Inyear_Plan(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain, Const.TableName.HR_SG_INYEAR)
        {
			_start_day = dayStart;
			_end_day = dayEnd;
            // CreateDataTableTmp is not called here, so DataTableTmp stays null until a caller
            // builds it, and the grid methods need it.
            LoadFields();
        }

        public bool Is_lock
        {
            get { return _is_lock.Value; }
            set { _is_lock = value; }
        }

        public DateTime Start_day
        {
            get { return _start_day.Value; }
            set { _start_day = value; }
        }

        public DateTime End_day
        {
            get { return _end_day.Value; }
            set { _end_day = value; }
        }
        #endregion [ Constructor ]

        #region [ Public Method ]

        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields()
        {
            // The collection is rebuilt from scratch, so calling this twice does not duplicate
            // fields.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.PLAN_ID, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.EMPL_ID, DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.NAME1, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.LEAVE_DAY_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.TT_DUTY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.SDATE, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.MA_XN, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.NOTE, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.USERUPD, DbType.String, true));
			
			// Starts from the fixed exclusion list and then appends a separator plus DAYn for each
			// day, giving one entry per day column.
			ExcludedFieldList = Const.FieldName.EXCLUDED_FIELDS;
            // Adds DAY1 through DAY{MaxDayOfMonth} as string fields. The grid therefore has that
            // many day columns, whatever the length of the loaded range.
            for (int i = 1; i <= Const.MaxDayOfMonth; i += 1)
            {
                this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Const.FieldName.DAY + i.ToString(), DbType.String, true));
                ExcludedFieldList = ExcludedFieldList + Const.FieldName.COMMA_DAY + i.ToString();
            }
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        /// <returns></returns>
        public override void UpdateData()
		{
			// Only the start date is checked against the lock, and a locked period returns
			// silently with nothing saved.
			if (Check_LockData(this.Start_day))
				return;
            
            // Commits pending edits so that RowState reflects them before the loop below filters
            // on Added and Modified.
            this.EndEdit();
			this.CheckBusinessRules();
						
			//Tìm kiếm dữ liệu đã tồn tại
			string sql = Const.SqlStatement.HRM_TIMEKEEPING + "Hr_Sg_Inyear_Plan_exist";
			SqlCommand cmd = (SqlCommand)GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			// Both tables are filled by the same existence query, so they share its schema. Rows
			// built into table then match the column layout the procedure's table parameter
			// expects.
			DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);
			DataTable table_exist = GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);

			// Rebuilt here so that day column j lines up with the same date used when the grid was
			// loaded.
			ListDate = GetDateList(Start_day,End_day);

			// Tạo dữ liệu ghi và update
			foreach (DataRow rowParent in DataTableTmp.Rows)
			{
				//chỉ xử lý khi trạng thái rowParent là add hoặc insert
				//Các trạng thái cần quan tâm Added/Modified
				int j = Const.ColumnNameBegin;
				//Tạo dữ liệu ghi vào trong table 
				foreach (DateTime d in ListDate)
				{
				    // A blank cell means no code for that date, so no flat row is produced for it.
				    if (rowParent[Const.FieldName.DAY + j.ToString()].ToString().Trim() != "")
                    {
						// Unchanged grid rows are skipped even when they have codes, so only
						// edited employees are sent. For example, an Added row with codes in two
						// day columns yields two new flat rows.
						if(rowParent.RowState == DataRowState.Added || rowParent.RowState == DataRowState.Modified)
						{ 
							DataRow newRecord = table.NewRow();
							newRecord[Const.FieldName.PLAN_ID] = Guid.NewGuid();
							newRecord[Const.FieldName.EMPL_ID] = rowParent[Const.FieldName.EMPL_ID];
							// The date is stored as its default string form rather than as a
							// DateTime value.
							newRecord[Const.FieldName.SDATE] = d.ToString();
							newRecord[Const.FieldName.LEAVE_DAY_ID] = rowParent[Const.FieldName.DAY + j.ToString()];
							newRecord[Const.FieldName.MA_XN] = Const.ConstZero;
							newRecord[Const.FieldName.USERUPD] = GARRERIAMain.UserInfo.UserID;
							newRecord[Const.FieldName.NOTE] = "";
							table.Rows.Add(newRecord);
							newRecord.EndEdit();
						}
					}
					// j advances for every date, blank or not, so column numbering stays aligned
					// with the position in ListDate.
					j += Const.ConstAdd;
				};
			}

			try
			{
				// With no edited, non-blank cells, the procedure is never called and the DataSet
				// changes stay pending.
				if (table.Rows.Count <= 0)
				{
					// Không có update dữ liệu
					return;
				}
			
				// Xóa tables trước khi cập nhật
				if (table_exist.Rows.Count > 0)
				{
					// The second table parameter is sent empty, with only its schema, so every
					// generated row reaches the procedure through the add parameter.
					table_exist.Clear();
				}

				// Lưu dữ liệu khi update
				try 
				{
                    // Encryption is turned off only around this call, and the finally block turns
                    // it back on whether or not the call fails.
                    GARRERIAMain.SetConnectionEncryption(false);

					sql = Const.SqlStatement.HRM_TIMEKEEPING +  "Hr_Sg_Inyear_Plan_add";
					cmd = (SqlCommand)GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					cmd.CommandType = CommandType.StoredProcedure;

					SqlParameter paramAdd = cmd.Parameters.Add( new SqlParameter( Const.FieldName.TBL_ADD , table ) );
					// Structured marks the DataTable as a table-valued parameter, so every row
					// goes to the procedure in one round trip.
					paramAdd.SqlDbType = SqlDbType.Structured;

					SqlParameter paramupd =cmd.Parameters.Add( new SqlParameter( Const.FieldName.TBL_UPD , table_exist ) );
					paramupd.SqlDbType = SqlDbType.Structured;

					int _row = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
					// Accepting changes marks all grid rows Unchanged. A repeat UpdateData without
					// further edits then finds nothing to send.
					DataSet.AcceptChanges();
				
				}
				catch (Exception ex)
				{
					// The error is logged before it is rethrown, so the caller still sees the
					// failure after the encryption setting is restored.
					ExceptionManager.SaveLogError(" ",ex);

					throw ex;
				}
				finally
				{
					GARRERIAMain.SetConnectionEncryption(true);
				}
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            try
            {
				// Check_LockData already stores its result in Is_lock; this branch sets it again
				// so the flag reflects the loaded start date.
				if (Check_LockData(_start_day.Value))
				{
					Is_lock = true;
				}
				else
				{
					Is_lock = false;
				}
				
				// Reloads the employee list first, because LoadDataTableTmp checks each plan row
				// against it.
				this.RefreshDm();
                if (base.DataTable != null)
                    base.DataTable.Clear();

                // The query text carries the start and end parameter names, and the two values are
                // bound below as dates. The rows are ordered by employee.
                string sql = Const.SqlStatement.HRM_TIMEKEEPING + @"Hr_Sg_Inyear_Plan" + GARRERIAMain.BuildParameterName(Const.FieldName.START_DAY) + Const.SqlStatement.COMMA + GARRERIAMain.BuildParameterName(Const.FieldName.END_DAY);
                sql = sql + Const.SqlStatement.ORDER_BY_EMPL_ID;

                SqlCommand cmd = (SqlCommand)GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, Const.FieldName.START_DAY, DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, Const.FieldName.END_DAY, DbType.Date, End_day);
                GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);

                // Re-reads the table from DataSet in case LoadDataSet created it instead of
                // filling an existing one.
                base.DataTable = base.DataSet.Tables[base.TableName];

                this.LoadDataTableTmp();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// LoadEmptyData
        /// </summary>
        public override void LoadEmptyData()
        {
            // Clears existing rows first, so the load below does not mix old and new rows.
            if (base.DataTable != null)
                base.DataTable.Clear();

            string sql = Const.SqlStatement.HR_SG_INYEAR_PLAN_EMPTY;
            sql = sql + Const.SqlStatement.ORDER_BY_EMPL_ID;

            SqlCommand cmd = (SqlCommand)GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);

            // Tao PrimaryKeys
            base.DataTable = base.DataSet.Tables[base.TableName];
            // The composite key allows one row per employee per date, so adding a second row for
            // the same pair raises a constraint error.
            base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns[Const.FieldName.EMPL_ID], base.DataTable.Columns[Const.FieldName.SDATE] };

            // Loads the lookup tables, which the grid load and the import need.
            LoadOtherDm();
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup loads only when absent, so repeated calls reuse the cached tables;
            // RefreshDm reloads the employee list on demand.
            if (this.DataSet.Tables.IndexOf(Const.TableName.HR_SG_INYEAR_PLAN) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Const.TableName.HR_SG_INYEAR_PLAN, Const.FieldName._DEFAULT, Const.TableName.HR_INCOME_PLAN);
                DataTable tb = this.DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN];
                // Keyed by EMPL_ID so that LoadDataTableTmp can find an employee with Rows.Find.
                tb.PrimaryKey = new DataColumn[] { tb.Columns[Const.FieldName.EMPL_ID] };
            }

            if (this.DataSet.Tables.IndexOf(Const.TableName.HR_LEAVE_DAY) < 0)
			{
				SqlCommand cmd = (SqlCommand)GARRERIAMain.DbMain.GetSqlStringCommand(Const.SqlStatement.HRM_TIMEKEEPING + "Hr_Sg_Inyear_Empl");
				GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Const.TableName.HR_LEAVE_DAY);
                DataTable tb = this.DataSet.Tables[Const.TableName.HR_LEAVE_DAY];
                // Keyed by the code, so Import_Hr_Shift_Plan can check an imported code with a
                // single Find.
                tb.PrimaryKey = new DataColumn[] { tb.Columns[Const.FieldName.LEAVE_DAY_ID] };

                // The details table loads in the same branch, so it is fetched only when
                // HR_LEAVE_DAY is missing. An existing leave-day table without details is left as
                // is.
                cmd = (SqlCommand)GARRERIAMain.DbMain.GetSqlStringCommand(Const.SqlStatement.HRM_TIMEKEEPING + "Hr_Sg_Inyear_Plan_details");
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Hr_Sg_Inyear_Plan_details");
                DataTable tb2 = this.DataSet.Tables["Hr_Sg_Inyear_Plan_details"];
                tb2.PrimaryKey = new DataColumn[] { tb2.Columns[Const.FieldName.LEAVE_DAY_ID] };
            }
        }

        /// <summary>
        /// RefreshDm
        /// </summary>
        public override void RefreshDm()
        {
            // Does nothing until LoadOtherDm has created the table; afterwards it empties and
            // reloads it, then sets the key again.
            if (this.DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN] != null)
            {
                this.DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN].Clear();
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Const.TableName.HR_SG_INYEAR_PLAN, Const.FieldName._DEFAULT, Const.TableName.HR_INCOME_PLAN);
                DataTable tb = this.DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN];
                tb.PrimaryKey = new DataColumn[] { tb.Columns[Const.FieldName.EMPL_ID] };
            }
        }

        /// <summary>
        /// CreateDataTableTmp
        /// </summary>
        public void CreateDataTableTmp()
        {
            TableNameTmp = Const.TableName.VIEW_PLAN;

            // Drops the previous grid so the load below starts from a fresh table under the same
            // name.
            if (DataTableTmp != null)
                this.DataSet.Tables.Remove(DataTableTmp);

            string sql = Const.SqlStatement.SELECT_DISTINCT_USER_0 + base.TableName + Const.SqlStatement.SDATE_IS_NULL;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, TableNameTmp);
            DataTableTmp = this.DataSet.Tables[TableNameTmp];

            foreach (FieldInfo info in FieldCollection)
            {
                // PLAN_ID gets no column here, yet rows assign it later, so the loaded query must
                // already supply it. Any field whose name the query also returns would make
                // Columns.Add throw a duplicate-name error.
                if(info.FieldName != Const.FieldName.PLAN_ID)
                {
                    DataColumn dc;
                    Type type = GetTypeFromDbType(info.FieldType);
                    dc = new DataColumn(info.FieldName, type);
                    DataTableTmp.Columns.Add(dc);
                }
            }
            try
            {
                // Setting the key fails if the column is missing or the loaded rows hold duplicate
                // or null employee ids; that failure is reported as a localized error naming
                // EMPL_ID.
                DataTableTmp.PrimaryKey = new DataColumn[] {DataTableTmp.Columns[Const.FieldName.EMPL_ID] };
            }
            catch (Exception)
            {
                throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText(Const.MessageId.COULT_NOT_FIND_DEFINE, Const.FieldName.EMPL_ID));
            }
        }

        /// <summary>
        /// LoadDataTableTmp
        /// </summary>
        private void LoadDataTableTmp()
        {
            // The grid is emptied and ListDate rebuilt before pivoting, so cells from a previous
            // range do not survive.
            if(DataTableTmp != null)
                DataTableTmp.Clear();
            ListDate = GetDateList(Start_day,End_day);

            if (base.DataTable.Rows.Count >= Const.ConstDefault) // insert 
            {
                foreach (DataRow row in base.DataTable.Rows)
                {
                    // SDATE must parse as a date, and it must equal a ListDate entry exactly, time
                    // of day included, for IndexOf to find its position.
                    DateTime sdate = Convert.ToDateTime(row[Const.FieldName.SDATE].ToString());
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The first plan row for an employee creates the grid row, and later rows
                        // for that employee fill further day cells. For example, rows for dates 1
                        // and 3 of the range fill two columns of one grid row.
                        DataRow rowTmp = DataTableTmp.Rows.Find(new object[] { row[Const.FieldName.EMPL_ID] });
                        if (rowTmp == null)
                        {
                            DataRow newRecord = DataTableTmp.NewRow();
                            newRecord[Const.FieldName.PLAN_ID] = Guid.NewGuid();
                            newRecord[Const.FieldName.EMPL_ID] = row[Const.FieldName.EMPL_ID];
                            newRecord[Const.FieldName.NAME1] = row[Const.FieldName.NAME1];
                            newRecord[Const.FieldName.DAY + (ListDate.IndexOf(sdate) + Const.ConstDefault).ToString()] = row[Const.FieldName.LEAVE_DAY_ID];
                            DataTableTmp.Rows.Add(newRecord);
                        }
                        else
                        {
                            rowTmp[Const.FieldName.DAY + (ListDate.IndexOf(sdate) + Const.ConstDefault).ToString()] = row[Const.FieldName.LEAVE_DAY_ID];
                        }

                        string emplId = row[Const.FieldName.EMPL_ID]?.ToString();
                        // A plan row whose employee is missing from the employee list is deleted
                        // and reported. Its code has already been copied into the grid at this
                        // point.
                        if (DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN].Rows.Find(new object[] { row[Const.FieldName.EMPL_ID].ToString() }) == null)
                        {
                            row.Delete();
                            GARRERIAMessageBox.ShowErrorMessage(Const.MessageId.EMPL_NOT_FOUND_BEGIN + emplId + Const.MessageId.EMPL_NOT_FOUND_END);
                        }
					}
                }

                // Adds an empty grid row for each listed employee who has no plan rows, so the
                // grid shows every employee.
                foreach (DataRow row in DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN].Rows)
                {
                    if (DataTableTmp.Rows.Find(new object[] { row[Const.FieldName.EMPL_ID].ToString() }) == null)
                    {
                        DataRow newRecordTmp = DataTableTmp.NewRow();
                        newRecordTmp[Const.FieldName.PLAN_ID] = Guid.NewGuid();
                        newRecordTmp[Const.FieldName.EMPL_ID] = row[Const.FieldName.EMPL_ID];
                        newRecordTmp[Const.FieldName.NAME1] = row[Const.FieldName.NAME1];
                        DataTableTmp.Rows.Add(newRecordTmp);
                    }
                }
            }
            else //Update
            {
                // With fewer flat rows than the threshold, the grid gets one blank row per listed
                // employee and no day codes.
                foreach (DataRow row in DataSet.Tables[Const.TableName.HR_SG_INYEAR_PLAN].Rows)
                {
                    DataRow newRecord = DataTableTmp.NewRow();
                    newRecord[Const.FieldName.PLAN_ID] = Guid.NewGuid();
                    newRecord[Const.FieldName.PLAN_ID] = Guid.NewGuid();
                    newRecord[Const.FieldName.EMPL_ID] = row[Const.FieldName.EMPL_ID];
                    newRecord[Const.FieldName.NAME1] = row[Const.FieldName.NAME1];
                    DataTableTmp.Rows.Add(newRecord);
                }
            }
        }

        /// <summary>
        /// AddNews
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AddNews(ref string msg)
        {
            try
            {
                // The new row has an empty EMPL_ID. Because EMPL_ID is the grid key, adding a
                // second blank row while one exists throws a constraint error, and that error is
                // caught below.
                DataRow newRecord = DataTableTmp.NewRow();
                newRecord[Const.FieldName.PLAN_ID] = Guid.NewGuid();
                newRecord[Const.FieldName.EMPL_ID] = string.Empty;
                DataTableTmp.Rows.Add(newRecord);
                newRecord.EndEdit();
            }
            catch (Exception ex)
            {
                // Failures come back through msg with a false result, not as an exception.
                msg = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// GetDateList
        /// </summary>
        /// <param name="daystart"></param>
        /// <param name="dayend"></param>
        /// <returns></returns>
        public static List<DateTime> GetDateList(DateTime daystart, DateTime dayend)
        {
            List<DateTime> dates = new List<DateTime>();
            // Both ends are included and each step adds one day. For example, 1 March to 3 March
            // gives three dates, and an end date before the start gives an empty list.
            for (DateTime d = daystart; d <= dayend; d = d.AddDays(1))
            {
                dates.Add(d);
            }
            return dates;
        }

        /// <summary>
        /// GetTypeFromDbType
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        private Type GetTypeFromDbType(DbType dbType)
        {
            // Maps a field's DbType to the column type of the grid. Int16 widens to Int32, and any
            // type not listed falls back to String.
            if (dbType == DbType.String)
                return Type.GetType("System.String");
            if (dbType == DbType.Guid)
                return Type.GetType("System.Guid");
            if (dbType == DbType.Int16 || dbType == DbType.Int32)
                return Type.GetType("System.Int32");
            if (dbType == DbType.Boolean)
                return Type.GetType("System.Boolean");
            // These enum names match the System type names, so for example DbType.Decimal resolves
            // to System.Decimal.
            if (dbType == DbType.Decimal || dbType == DbType.Double || dbType == DbType.DateTime)
                return Type.GetType("System." + dbType.ToString());
            return Type.GetType("System.String");
        }

        /// <summary>
        /// SetRole
        /// </summary>
        public override void SetRole()
        {
            // Links the object to the function code used for its permissions.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SG_INYEAR;
        }

        /// <summary>
        /// CheckBusinessRules
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// IsHoliday
        /// </summary>
        /// <param name="date_holiday"></param>
        /// <returns></returns>
        public bool IsHoliday(DateTime date_holiday)
        {
            if (Holidays != null)
            {
                // The lookup compares on the dd/MM/yyyy text, so the time of day of the argument
                // has no effect.
                if (Holidays.ContainsKey(date_holiday.ToString("dd/MM/yyyy")))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// AddDays
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public DateTime AddDays(DateTime date, int days)
        {
            // A negative count moves the date backward.
            return date.AddDays(days);
        }

        /// <summary>
        /// Import_Hr_Shift_Plan
        /// </summary>
        /// <param name="tbl_sou"></param>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            string empl_id = Const.FieldName.EMPL_ID;
            // The employee code is read from the fourth source column by position, whatever that
            // column is named.
            string codeEmpl = tbl_sou.Columns[3].ToString();

            foreach (DataRow row in tbl_sou.Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                {
                    // Source rows that are unchanged, or whose employee code is blank, are
                    // skipped.
                    if (row != null && row[codeEmpl] != null && row[codeEmpl] != DBNull.Value && row[codeEmpl].ToString().Trim().Length <= 0)
                        continue;
                    if (row[codeEmpl].ToString().Trim().Length <= 0) continue;

                    foreach (DataRow row_ in DataTableTmp.Rows)
                    {
                        // Matching compares the source code text with the grid's EMPL_ID text, so
                        // every grid row for that employee receives the values.
                        if (row[codeEmpl].ToString() == row_[empl_id].ToString())
                        {
                            foreach (DataColumn col in DataTableTmp.Columns)
                            {
                                try
                                {
                                    //Nếu dataColumn là ngày
                                    if (col.ColumnName.IndexOf(Const.FieldName.DAY) >= 0)
                                    {
                                        int stt_dy = Const.ColumnNameBegin;//bắt đầu từ ngày 1
                                        foreach (DataColumn col_sou in tbl_sou.Columns)
                                        {
                                            // Only source columns whose names contain the
                                            // separator after the first character count as day
                                            // columns; the numeric prefix before it gives the
                                            // position.
                                            if (col_sou.ColumnName.IndexOf(Const.SqlStatement.SEMI_COLON) > Const.ConstZero)
                                            {
                                                // The day number is the prefix minus the PRYEAR
                                                // system value, offset by ConstAdd. For example, a
                                                // prefix equal to PRYEAR gives ConstAdd. A prefix
                                                // that is not numeric makes Convert.ToInt32 throw,
                                                // and the exception propagates.
                                                int targetDay = (Convert.ToInt32(col_sou.ColumnName.Substring(Const.ConstZero, col_sou.ColumnName.IndexOf(Const.SqlStatement.SEMI_COLON))) - Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(Const.SqlStatement.PRYEAR)) + Const.ConstAdd);

                                                if (targetDay > Const.ConstZero)
                                                {
                                                    if (row[col_sou.ColumnName].ToString().Trim().Length > Const.ConstZero)
                                                    {
                                                        if (row[col_sou.ColumnName] != null)
                                                        {
                                                            if (row[col_sou.ColumnName] != DBNull.Value)
                                                            {
                                                                // The value is written only to the grid column whose
                                                                // numeric suffix equals targetDay.
                                                                if (Convert.ToString(targetDay) == col.ColumnName.Substring(Const.ConstFormat))
                                                                {
                                                                    // Codes found in the leave-day lookup are stored
                                                                    // trimmed and upper-cased; anything else is stored
                                                                    // as the default code instead.
                                                                    if (DataSet.Tables[Const.TableName.HR_LEAVE_DAY].Rows.Find(row[col_sou.ColumnName].ToString().Trim()) != null)
                                                                        row_[col.ColumnName] = row[col_sou.ColumnName].ToString().Trim().ToUpper();
                                                                    else
                                                                        row_[col.ColumnName] = Const.FieldName.DEFAULT_EMPLOYEE_NEW;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Continues the running counter from the last
                                                    // resolved day, so the next column without a
                                                    // positive day number takes the following day.
                                                    stt_dy = targetDay + Const.ConstAdd;
                                                }
                                                else
                                                {
                                                    // When no positive day number can be derived, the
                                                    // column is numbered by the running counter, which
                                                    // advances once for each such column.
                                                    if (row[col_sou.ColumnName].ToString().Trim().Length > Const.ConstZero)
                                                    {
                                                        if (row[col_sou.ColumnName] != null)
                                                        {
                                                            if (row[col_sou.ColumnName] != DBNull.Value)
                                                            {
                                                                if (Convert.ToString(stt_dy) == col.ColumnName.Substring(Const.ConstFormat))
                                                                {
                                                                    if (DataSet.Tables[Const.TableName.HR_LEAVE_DAY].Rows.Find(row[col_sou.ColumnName].ToString().Trim()) != null)
                                                                        row_[col.ColumnName] = row[col_sou.ColumnName].ToString().Trim().ToUpper();
                                                                    else
                                                                        row_[col.ColumnName] = Const.FieldName.DEFAULT_EMPLOYEE_NEW;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    stt_dy += Const.ConstAdd;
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
                            // Ends editing on the updated grid row after all of its day columns
                            // have been filled.
                            row_.EndEdit();
                        }
                    }
                }
            }

            // Returns true whenever it finishes normally; a failure ends it with an exception
            // instead.
            return true;
        }

        /// <summary>
        /// Check_LockData
        /// </summary>
        /// <param name="start_date"></param>
        /// <returns></returns>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The result is cached in Is_lock. Any exception from the lock lookup makes the
                // period count as unlocked and returns false.
                Is_lock = PR.Pr_Sa_Lock.Check_LockData(this.GARRERIAMain, start_date, PR.Pr_Sa_Lock_Type.HR_SG_INYEAR_PLAN);
                return Is_lock;
            }
            catch
            {
                Is_lock = false;
                return false;
            }
        }
        #endregion [ Public Method ]
    }
}
