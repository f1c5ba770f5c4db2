/*
 * Maps the work-time frames stored for each time-work type onto a data object and computes worked
 * time against the frames of a shift. LoadData uses TimeWorkTypeId to decide which rows it loads,
 * then calls LoadOtherDm, which adds a frame table keyed by ID and a view table filled from a
 * stored procedure, both inside the shared DataSet. AddNew stamps new rows with the current type
 * id. The two static methods need no instance. They query the frames of a shift that start inside
 * a time span and clip each frame to that span. They return either rate-weighted hours or plain
 * hours for frames of one given rate.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Keeps its rows in the inherited DataSet and DataTable. The instance methods read and change
    /// that shared state, while the two static Get_TimeWork methods only read from the database and
    /// return a number.
    /// </summary>
    public class Hr_Frames_Time_Work_V1 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// When isempty is false, rows load before LoadFields builds the field list. At that point
        /// TimeWorkTypeId still holds its initial empty string, so the load filters on that value.
        /// </summary>
        public Hr_Frames_Time_Work_V1(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableNameCollection.HR_FRAMES_TIME_WORK)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Builds the field list only and loads no rows.
        /// </summary>
        public Hr_Frames_Time_Work_V1(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, TableNameCollection.HR_FRAMES_TIME_WORK)
        {
            LoadFields();
        }
        /// <summary>
        /// Builds the field list first, then loads rows for the still-empty TimeWorkTypeId.
        /// </summary>
        public Hr_Frames_Time_Work_V1(GARRERIAMain ftsmain) : base(ftsmain, TableNameCollection.HR_FRAMES_TIME_WORK)
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Starts empty. It is the filter key for LoadData and the value AddNew stamps into new
        /// rows. When it is non-empty and the view table is empty, it is also the argument
        /// LoadOtherDm passes to the stored procedure.
        /// </summary>
        private string time_work_type_id = string.Empty;
        public string TimeWorkTypeId
        {
            get { return this.time_work_type_id; }
            set { this.time_work_type_id = value; }
        }
        /// <summary>
        /// Replaces the field list on each call, so repeated calls do not duplicate entries. It
        /// registers fourteen fields with their database types, and only the type id is passed true
        /// as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.HR_FRAMES_TIME_TYPE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.SIGN_NO, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.TIME_START, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.TIME_END, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.NOTE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.CREATED_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.CREATED_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.UPDATED_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.UPDATED_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.DELETED_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.DELETED_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Security.Fields.NAME, DbType.String, false));
        }
        /// <summary>
        /// Picks the permission key by security mode: the CRUD function key under the new check,
        /// otherwise the older function key. Each call sets only one of the two members.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_FRAMES_TIME_WORK;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_FRAMES_TIME_WORK;
            }
        }
        /// <summary>
        /// Adds lookup tables to the shared DataSet only when they are missing, so repeated
        /// LoadData calls do not load them again.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The frame table is loaded once. Its ID column then becomes the primary key, which
            // allows lookups by ID through Rows.Find and makes the table reject rows with a
            // duplicate ID.
            if (this.DataSet.Tables.IndexOf(TableNameCollection.HR_FRAMES) < 0)
            {
                DataTable framesTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TableNameCollection.HR_FRAMES, Fields.ID);
                DataTable tbt = this.DataSet.Tables[TableNameCollection.HR_FRAMES];
                DataColumn[] pks = new DataColumn[1];
                pks[0] = this.DataSet.Tables[TableNameCollection.HR_FRAMES].Columns[GARRERIA.Base.Security.Fields.ID];
                tbt.PrimaryKey = pks;
            }
            if(this.DataSet.Tables.IndexOf(TableNameCollection.VIEW_HR_FRAMES_TIME_TYPE)<0)
            {
                // On the first pass the view is filled for an empty type id. A null result from a
                // failed call leaves the table absent, so the next call tries again.
                DataTable dt = GetUsp_CreateTimeSheetHrTimeWorkV3(GARRERIAMain, string.Empty);
                if (dt != null)
                {
                    this.DataSet.Tables.Add(dt);
                }
            }
            else
            {
                // When the view already exists, it is refilled only if a type is set and the table
                // holds no rows.
                if (TimeWorkTypeId != string.Empty)
                {
                    if(this.DataSet.Tables[TableNameCollection.VIEW_HR_FRAMES_TIME_TYPE]!=null)
                    {
                        if (DataSet.Tables[TableNameCollection.VIEW_HR_FRAMES_TIME_TYPE].Rows.Count == 0)
                        {
                            DataTable dt = GetUsp_CreateTimeSheetHrTimeWorkV3(GARRERIAMain, TimeWorkTypeId);
                            if (dt != null)
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    // ImportRow copies each fetched row into the existing table,
                                    // so references already held to that table stay valid.
                                    this.DataSet.Tables[TableNameCollection.VIEW_HR_FRAMES_TIME_TYPE].ImportRow(r);
                                }
                            }
                        }
                    }
                   
                }
            }

                
        }

        /// <summary>
        /// Runs the stored procedure with the type id and the session language and returns the
        /// result as a table named like the view table. That name is what lets LoadOtherDm add the
        /// result to the DataSet directly. Any exception is logged and turned into null, so every
        /// caller must check for null.
        /// </summary>
        public static DataTable GetUsp_CreateTimeSheetHrTimeWorkV3(GARRERIAMain garreriaMain, string timeWorkTypeId)
        {
            try
            {
                string sql = @"GARRERIA_USP_CREATE_HR_TIMESHEET_HR_TIME_WORK_V3";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                // The name is sent as a stored procedure call rather than as SQL text.
                dbCommand.CommandType = CommandType.StoredProcedure;
                // The type id is passed even when empty; LoadOtherDm passes an empty string when
                // it first creates the view.
                garreriaMain.DbMain.AddInParameter(dbCommand, Fields.HR_FRAMES_TIME_TYPE_ID, DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Security.Fields.LANGUAGE, DbType.String, garreriaMain.Language);
                return garreriaMain.DbMain.LoadDataTable(dbCommand, TableNameCollection.VIEW_HR_FRAMES_TIME_TYPE);
            }
            catch (Exception exc)
            {
                ExceptionManager.SaveLogError("GetHr_Time_Work", exc);
                return null;
            }
        }
        public override void RefreshDm()
        {

        }
        /// <summary>
        /// Selects every column plus the type id repeated under the type-name alias, filtered by a
        /// bound parameter holding TimeWorkTypeId.
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Format("Select *, {0}.{1} as {2} from {0} Where {0}.{1}={3}",TableName,Fields.HR_FRAMES_TIME_TYPE_ID,Fields.HR_FRAMES_TIME_TYPE_NAME,GARRERIAMain.DbMain.BuildParameterName(Fields.HR_FRAMES_TIME_TYPE_ID));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Fields.HR_FRAMES_TIME_TYPE_ID, DbType.String, this.TimeWorkTypeId);
            // Clears earlier rows first so the table holds only the rows of this load. The check
            // skips the clear when no table has been assigned yet.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            // DataTable is pointed at the filled table before LoadOtherDm runs, which keeps the
            // two in step.
            DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Defaults a new row: sign number 0, empty start and end times, and the current
        /// TimeWorkTypeId, which is stamped as is even when empty. EndEdit commits these values
        /// before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow drNew = base.AddNew();
            drNew[Fields.SIGN_NO] = 0;
            drNew[Fields.TIME_START] = System.DBNull.Value;
            drNew[Fields.TIME_END] = System.DBNull.Value;
            drNew[Fields.HR_FRAMES_TIME_TYPE_ID] = this.TimeWorkTypeId;
            drNew.EndEdit();
            return drNew;
        }

        /// <summary>
        /// Loads an employee's timesheet rows, joined through the shift to its frames and to this
        /// table, into the temporary table of the shared DataSet. It then runs a second query that
        /// sums VALUE under the same filters into the same table name. day_start serves as the
        /// working day and lower bound, and day_end as the upper bound.
        /// </summary>
        public decimal Get_Time_With_Frame_Time_Work(GARRERIAMain ftsmain, string employee_id, DateTime day_start, DateTime day_end, decimal rate)
        {
            string sql = string.Empty;
            // DISTINCT removes duplicate rows that the joins across timesheet, shift, frames and
            // this table can produce.
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.SELECT, OperatorCollection.DISTINCT);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(Fields.ID);
            sql += GARRERIA.Base.StringUtils.GetFieldAS(TableNameCollection.HR_TIMESHEET, GARRERIA.Base.Security.Fields.ID, Fields.TIMESHEET_ID);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_TIMESHEET, Fields.EMPLOYEE_ID));
            sql += GARRERIA.Base.StringUtils.GetFieldAS(TableNameCollection.HR_TIMESHEET, Fields.TIME_IN_REAL, Fields.TIME_IN_REAL);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields((GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_TIMESHEET, Fields.TIME_OUT_REAL)));
            sql += GARRERIA.Base.StringUtils.GetFieldAS(TableNameCollection.HR_TIMESHEET, Fields.WORKING_DURATION, Fields.WORKING_DURATION);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_WORK_TYPE_ID));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_START));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_END));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.IS_NEXT_DAY));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.NEXT_DAY));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(GARRERIAMain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_WORK_DURATION_DN));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName, Fields.RATE);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName, Fields.VALUE);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName, Fields.TOTAL);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIA.Base.Security.Fields.NOTE);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.ID));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.NAME));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.CREATED_BY));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.CREATED_DATE));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.UPDATED_BY));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.UPDATED_DATE));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.DELETED_BY));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES, GARRERIAMain.DbMain.BuildFieldName(GARRERIA.Base.Security.Fields.DELETED_DATE));
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName, GARRERIA.Base.Security.Fields.VERSION_NUM);
            sql += GARRERIA.Base.StringUtils.GetFieldFrom(TableNameCollection.HR_TIMESHEET);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName);
            sql += GARRERIA.Base.StringUtils.GetFieldWhere();
            sql += GARRERIA.Base.StringUtils.GetLeftJoin(TableNameCollection.HR_EMPLOYEE, TableNameCollection.HR_TIMESHEET, Fields.EMPLOYEE_ID);
            sql += GARRERIA.Base.StringUtils.GetLeftJoin(GARRERIA.ShareBusiness.Settings.TableNameCollection.HR_SHIFT, TableNameCollection.HR_TIMESHEET, Fields.SHIFT_ID);
            sql += GARRERIA.Base.StringUtils.GetLeftJoin(TableNameCollection.HR_FRAMES, GARRERIA.ShareBusiness.Settings.TableNameCollection.HR_SHIFT, Fields.ID);
            sql += GARRERIA.Base.StringUtils.GetLeftJoin(TableName, TableNameCollection.HR_FRAMES, Fields.TIME_WORK_TYPE_ID);

            // Restricts results to the employee, to rows not marked deleted in the three tables,
            // to rows whose working day or frame start equals the working-day parameter, and to
            // frame starts between the two bounds.
            sql += GARRERIAMain.DbMain.GetWhereClause(TableNameCollection.HR_TIMESHEET, Fields.EMPLOYEE_ID, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(Security.TableNameCollection.HR_EMPLOYEE, Fields.ID));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ExpressionCollection.FKNOTDELETED(TableNameCollection.HR_TIMESHEET));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ExpressionCollection.FKNOTDELETED(TableNameCollection.HR_FRAMES));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ExpressionCollection.FKNOTDELETED(TableName));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, "(" + ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_TIMESHEET, Fields.WORKING_DAY, GARRERIA.Base.Security.OperatorCollection.EQUAL, GARRERIA.Base.Security.ConstantCollection.PARAM_WORKING_DAY) + " or " + ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Fields.TIME_START, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(Fields.WORKING_DAY)) + ")");
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, (ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Fields.TIME_START, GARRERIA.Base.Security.OperatorCollection.BETWEEN_AND,
                        ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 0)), ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 1)))));
            // Newest timesheet rows come first.
            sql += string.Format(" order by {0}.{1} desc ", TableNameCollection.HR_TIMESHEET, Security.Fields.CREATED_DATE);
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter names bound here must match those built into the text above. day_start
            // is bound as the working day and as the lower bound, and day_end as the upper bound.
            ftsmain.DbMain.AddInParameter(dbCommand, Fields.EMPLOYEE_ID, DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(dbCommand, Fields.WORKING_DAY, DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 0), DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 1), DbType.DateTime, day_end);
            ftsmain.DbMain.LoadDataSet(dbCommand, this.DataSet, ConstantCollection.TABLE_TEMP);
            sql = string.Empty;
            // The second query sums VALUE under the same employee, deletion, working-day and range
            // filters. It uses a fresh command with the same four parameters bound again.
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.SELECT, "Sum" + "(" + TableName + "." + Fields.VALUE + ") As " + Fields.VALUE);
            sql += StringUtils.GetFieldFrom(ConstantCollection.TABLE_TEMP);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableNameCollection.HR_FRAMES);
            sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(TableName);
            sql += GARRERIA.Base.StringUtils.GetFieldWhere();
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, GARRERIAMain.DbMain.GetWhereClause(TableNameCollection.HR_TIMESHEET, Fields.EMPLOYEE_ID, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(Security.TableNameCollection.HR_EMPLOYEE, Fields.ID)));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ExpressionCollection.FKNOTDELETED(TableNameCollection.HR_TIMESHEET));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ExpressionCollection.FKNOTDELETED(TableNameCollection.HR_FRAMES));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ExpressionCollection.FKNOTDELETED(TableName));
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, "(" + ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_TIMESHEET, Fields.WORKING_DAY, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(Fields.WORKING_DAY)) + " or " + ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Fields.TIME_START, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(Fields.WORKING_DAY)) + ")");
            sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, (ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Fields.TIME_START, GARRERIA.Base.Security.OperatorCollection.BETWEEN_AND,
                        ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 0)), ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 1)))));
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, Fields.EMPLOYEE_ID, DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(dbCommand, Fields.WORKING_DAY, DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 0), DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 1), DbType.DateTime, day_end);
            ftsmain.DbMain.LoadDataSet(dbCommand, this.DataSet, ConstantCollection.TABLE_TEMP);
            return 0;
        }
        /// <summary>
        /// Returns rate-weighted hours. For each live frame of the shift whose stored start lies
        /// between time_start and time_end, it turns the minutes where the span overlaps the frame
        /// into hours and multiplies them by that frame's rate for workday_type. Example: frame
        /// 08:00–12:00 with rate 1.5 and span 07:30–10:00 overlap for 120 minutes, which is 2 hours
        /// and adds 3.0.
        /// </summary>
        public static decimal Get_TimeWork_With_Frame(GARRERIAMain ftsmain, string shift_id, DateTime time_start, DateTime time_end, string workday_type)
        {
            decimal total_work = decimal.Zero;
            decimal rs = decimal.Zero;
            // An empty or reversed span returns zero without querying.
            if (time_start.CompareTo(time_end) < 0)
            {
                // The rate column name is built from the frame table name, an underscore constant
                // and the upper-cased workday_type, so workday_type must name an existing rate
                // column. A null workday_type throws at ToUpper.
                string rate_name = TableNameCollection.HR_FRAMES + Fields.UNDERSCORE + workday_type.ToUpper();
                string sql = string.Empty;
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.SELECT, TableNameCollection.HR_FRAMES + "." + GARRERIA.Base.Security.Fields.ID);
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_START));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_END));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, rate_name));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.NEXT_DAY));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.IS_NEXT_DAY));
                sql += GARRERIA.Base.StringUtils.GetFieldFrom(TableNameCollection.HR_FRAMES);
                sql += GARRERIA.Base.StringUtils.GetFieldWhere();
                // Keeps frames that belong to the shift, have a null deletion date, and have a
                // stored start between the two span bounds.
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, TableNameCollection.HR_SHIFT, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(ShareBusiness.Settings.TableNameCollection.HR_SHIFT, Fields.ID)));
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Security.Fields.DELETED_DATE, GARRERIA.Base.Security.OperatorCollection.IS, OperatorCollection.NULL));
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Fields.TIME_START, GARRERIA.Base.Security.OperatorCollection.BETWEEN_AND, ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 0)), ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 1))));
                var dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                // The shift parameter is added under the shift table name, and the two bounds
                // under the start field name with suffixes 0 and 1.
                ftsmain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.Settings.TableNameCollection.HR_SHIFT, DbType.String, shift_id);
                ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 0), DbType.DateTime, time_start);
                ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 1), DbType.DateTime, time_end);
                foreach (DataRow dr in ftsmain.DbMain.LoadDataTable(dbCommand, TableNameCollection.HR_FRAMES_TIME_WORK).Rows)
                {
                    // Convert throws on DBNull, so start, end, rate and both day flags must be
                    // filled for every frame returned.
                    DateTime frame_time_start = Convert.ToDateTime(dr[Fields.TIME_START]);
                    DateTime frame_time_end = Convert.ToDateTime(dr[Fields.TIME_END]);
                    decimal rate = Convert.ToDecimal(dr[rate_name]);
                    bool is_next_day = Convert.ToBoolean(dr[Fields.IS_NEXT_DAY]);
                    bool next_day = Convert.ToBoolean(dr[Fields.NEXT_DAY]);
                    // Only the hour and minute of the stored frame times are kept, placed on the
                    // date of time_start, with seconds set to zero.
                    frame_time_start = new DateTime(time_start.Year, time_start.Month, time_start.Day, frame_time_start.Hour,
                        frame_time_start.Minute, 0);
                    frame_time_end = new DateTime(time_start.Year, time_start.Month, time_start.Day, frame_time_end.Hour, frame_time_end.Minute, 0);
                    StringUtils.SetValueDecimalDefaut(ref total_work, decimal.Zero);
                    // is_next_day moves the frame start, and next_day moves the frame end, one day
                    // forward. Example: a frame of 22:00–06:00 with next_day set, for a span
                    // starting on day D, becomes D 22:00 to D+1 06:00.
                    if (is_next_day)
                    {
                        frame_time_start = frame_time_start.AddDays(1);
                    }
                    if (next_day)
                    {
                        frame_time_end = frame_time_end.AddDays(1);
                    }
                    // The four checks run in order; the first match adds its overlap and moves to
                    // the next frame. A frame the span does not overlap matches none of them and
                    // adds nothing. In this first case the span covers the whole frame, so the
                    // full frame length counts.
                    if (time_start.CompareTo(frame_time_start) <= 0)//time_start <= frame_time_start
                    {
                        if (time_end.CompareTo(frame_time_end) >= 0)//time_start <= frame_time_start | time_end >= frame_time_end
                        {
                            var result_tp = frame_time_end - frame_time_start;
                            // Only the Hours and Minutes of the TimeSpan are counted, so leftover
                            // seconds are dropped. Dividing by 60 gives fractional hours, for
                            // example 90 minutes adds 1.5 times the rate.
                            total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                            rs += (total_work / 60) * rate;
                            continue;
                        }
                    }
                    // Here the span starts at or before the frame and ends inside it, so the count
                    // runs from frame start to span end. Example: frame 08:00–12:00 and span
                    // 07:00–09:30 give 150 minutes, which is 2.5 hours.
                    if (time_start.CompareTo(frame_time_start) <= 0)//time_start <= frame_time_start
                    {
                        if (time_end.CompareTo(frame_time_start) > 0)//time_start <= frame_time_start | time_end > frame_time_start
                        {
                            if (time_end.CompareTo(frame_time_end) <= 0)//time_start <= frame_time_start | time_end > frame_time_start | time_end <= frame_time_end
                            {
                                var result_tp = time_end - frame_time_start;
                                total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                                rs += (total_work / 60) * rate;
                                continue;
                            }
                        }
                    }
                    // Here the span starts inside the frame and runs to or past its end, so the
                    // count runs from span start to frame end. A span that starts exactly at the
                    // frame start and ends at or past the frame end was already taken by the first
                    // case.
                    if (time_start.CompareTo(frame_time_start) >= 0)// time_start >= frame_time_start
                    {
                        if (time_start.CompareTo(frame_time_end) < 0)// time_start >= frame_time_start | time_start < frame_time_end
                        {
                            if (time_end.CompareTo(frame_time_end) >= 0)// time_start >= frame_time_start | time_start < frame_time_end | time_end >= frame_time_end
                            {
                                var result_tp = frame_time_end- time_start;
                                total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                                rs += (total_work / 60) * rate;
                                continue;
                            }
                        }
                    }

                    // Here the span lies strictly inside the frame, so the whole span counts.
                    // Example: frame 08:00–12:00 and span 09:00–10:15 give 75 minutes, which is
                    // 1.25 hours times the rate.
                    if (time_start.CompareTo(frame_time_start) > 0)//time_start > frame_time_start
                    {
                        if (time_end.CompareTo(frame_time_end) < 0)//time_start > frame_time_start | time_end < frame_time_end
                        {
                            var result_tp = time_end - time_start;
                            total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                            rs += (total_work / 60) * rate;
                        }
                    }
                }
            }
            // The sum over all matching frames, or zero when no frame overlaps.
            return rs;
        }
        /// <summary>
        /// Uses the same frame selection, re-dating and overlap cases as Get_TimeWork_With_Frame,
        /// with two differences. It counts only frames whose stored rate times 100 equals the rate
        /// argument, and it adds plain hours without weighting them. Example: a stored frame rate
        /// of 1.5 matches a rate argument of 150.
        /// </summary>
        public static decimal Get_TimeWork_With_Rate(GARRERIAMain ftsmain, string shift_id, DateTime time_start, DateTime time_end, string workday_type, decimal rate)
        {
            decimal total_work = decimal.Zero;
            decimal rs = decimal.Zero;
            if (time_start.CompareTo(time_end) < 0)
            {
                string rate_name = TableNameCollection.HR_FRAMES + Fields.UNDERSCORE + workday_type.ToUpper();
                string sql = string.Empty;
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.SELECT, TableNameCollection.HR_FRAMES + "." + GARRERIA.Base.Security.Fields.ID);
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_START));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.TIME_END));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, rate_name));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.NEXT_DAY));
                sql += GARRERIA.Base.StringUtils.GetSeparateColumnFields(ftsmain.DbMain.BuildFieldName(TableNameCollection.HR_FRAMES, Fields.IS_NEXT_DAY));
                sql += GARRERIA.Base.StringUtils.GetFieldFrom(TableNameCollection.HR_FRAMES);
                sql += GARRERIA.Base.StringUtils.GetFieldWhere();
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, TableNameCollection.HR_SHIFT, GARRERIA.Base.Security.OperatorCollection.EQUAL, ftsmain.DbMain.BuildParameterName(ShareBusiness.Settings.TableNameCollection.HR_SHIFT, Fields.ID)));
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Security.Fields.DELETED_DATE, GARRERIA.Base.Security.OperatorCollection.IS, OperatorCollection.NULL));
                sql += GARRERIA.Base.StringUtils.GetOperatorString(OperatorType.AND, ftsmain.DbMain.GetWhereClause(TableNameCollection.HR_FRAMES, Fields.TIME_START, GARRERIA.Base.Security.OperatorCollection.BETWEEN_AND, ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 0)), ftsmain.DbMain.BuildParameterName(StringUtils.ConcatString(Fields.TIME_START, 1))));
                var dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.Settings.TableNameCollection.HR_SHIFT, DbType.String, shift_id);
                ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 0), DbType.DateTime, time_start);
                ftsmain.DbMain.AddInParameter(dbCommand, StringUtils.ConcatString(Fields.TIME_START, 1), DbType.DateTime, time_end);
                foreach (DataRow dr in ftsmain.DbMain.LoadDataTable(dbCommand, TableNameCollection.HR_FRAMES_TIME_WORK).Rows)
                {
                    DateTime frame_time_start = Convert.ToDateTime(dr[Fields.TIME_START]);
                    DateTime frame_time_end = Convert.ToDateTime(dr[Fields.TIME_END]);
                    decimal frame_rate = Convert.ToDecimal(dr[rate_name]);
                    bool is_next_day = Convert.ToBoolean(dr[Fields.IS_NEXT_DAY]);
                    bool next_day = Convert.ToBoolean(dr[Fields.NEXT_DAY]);
                    frame_time_start = new DateTime(time_start.Year, time_start.Month, time_start.Day, frame_time_start.Hour,
                        frame_time_start.Minute, 0);
                    frame_time_end = new DateTime(time_start.Year, time_start.Month, time_start.Day, frame_time_end.Hour, frame_time_end.Minute, 0);
                    StringUtils.SetValueDecimalDefaut(ref total_work, decimal.Zero);
                    if (is_next_day)
                    {
                        frame_time_start = frame_time_start.AddDays(1);
                    }
                    if (next_day)
                    {
                        frame_time_end = frame_time_end.AddDays(1);
                    }
                    // The comparison is an exact decimal match, so rate must be given in
                    // hundredths of the stored frame rate, for example 200 for 2.0. Frames that do
                    // not match are skipped before any overlap is computed.
                    if (frame_rate * 100 == rate)
                    {
                        // In this first case the span covers the whole frame, so the full frame
                        // length in hours counts.
                        if (time_start.CompareTo(frame_time_start) <= 0)//time_start <= frame_time_start
                        {
                            if (time_end.CompareTo(frame_time_end) >= 0)//time_start <= frame_time_start | time_end >= frame_time_end
                            {
                                var result_tp = frame_time_end - frame_time_start;
                                total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                                // Adds hours only; here the rate is a filter, not a multiplier.
                                rs += total_work / 60;
                                continue;
                            }
                        }
                        if (time_start.CompareTo(frame_time_start) <= 0)//time_start <= frame_time_start
                        {
                            if (time_end.CompareTo(frame_time_start) > 0)//time_start <= frame_time_start | time_end > frame_time_start
                            {
                                if (time_end.CompareTo(frame_time_end) <= 0)//time_start <= frame_time_start | time_end > frame_time_start | time_end <= frame_time_end
                                {
                                    // The span ends inside the frame, so the count runs from frame
                                    // start to span end.
                                    var result_tp = time_end - frame_time_start;
                                    total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                                    rs += total_work / 60;
                                    continue;
                                }
                            }
                        }
                        if (time_start.CompareTo(frame_time_start) >= 0)// time_start >= frame_time_start
                        {
                            if (time_start.CompareTo(frame_time_end) < 0)// time_start >= frame_time_start | time_start < frame_time_end
                            {
                                if (time_end.CompareTo(frame_time_end) >= 0)// time_start >= frame_time_start | time_start < frame_time_end | time_end >= frame_time_end
                                {
                                    // The span starts inside the frame, so the count runs from
                                    // span start to frame end.
                                    var result_tp = frame_time_end - time_start;
                                    total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                                    rs += total_work / 60;
                                    continue;
                                }
                            }
                        }

                        if (time_start.CompareTo(frame_time_start) > 0)//time_start > frame_time_start
                        {
                            if (time_end.CompareTo(frame_time_end) < 0)//time_start > frame_time_start | time_end < frame_time_end
                            {
                                // The span lies strictly inside the frame, so its whole length
                                // counts. Example: 09:00–10:15 adds 1.25.
                                var result_tp = time_end - time_start;
                                total_work = Convert.ToDecimal(result_tp.Hours * 60 + result_tp.Minutes);
                                rs += total_work / 60;
                            }
                        }
                    }
                }
            }
            // Total hours spent in frames of the given rate. It is zero for an empty span or when
            // no frame matches.
            return rs;
        }
    }
}
