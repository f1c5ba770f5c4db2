/*
 * Reads and edits rows of the employee-training table through the ObjectBase base class. Every
 * constructor registers the field list, and most of them also query the database. The employee id
 * and course transaction number held on the instance decide what LoadData selects and what AddNew
 * writes into new rows. LoadData filters on the course number when that value is longer than 20
 * characters and adds one blank row if nothing matches; otherwise it runs a fixed query and keys
 * the rows by employee id plus course number. LoadDataByID and LoadDataByTranNo reload the same
 * table with a single filter, and a static helper returns one row for an employee and start date,
 * or null.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.Training
{
    public class Hr_Training_Employee : ObjectBase
    {
        private Guid fr_key;
        /// <summary>
        /// Empty by default; AddNew copies it into the employee id column of each row it creates.
        /// </summary>
        string employee_id = string.Empty;
        /// <summary>
        /// Empty by default, so LoadData takes its fixed-query branch until a value longer than 20
        /// characters is set.
        /// </summary>
        string tran_no_training_course = string.Empty;
        /// <summary>
        /// Queries before registering fields; with both filters empty, LoadData runs the fixed
        /// query.
        /// </summary>
        public Hr_Training_Employee(GARRERIAMain ftsmain)
            : base(ftsmain, HRM_TRAINING.EMPLOYEE_TRAINING.T)
        {

            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true skips the query entirely, so only the field list is set up.
        /// </summary>
        public Hr_Training_Employee(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, HRM_TRAINING.EMPLOYEE_TRAINING.T)
        {
          if(!isempty)
            {
                LoadData();
            }
          LoadFields();
        }
      
        /// <summary>
        /// Works on the supplied DataSet without querying.
        /// </summary>
        public Hr_Training_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, HRM_TRAINING.EMPLOYEE_TRAINING.T)
        {
            LoadFields();
        }
        /// <summary>
        /// The employee id is stored before LoadData, but the course number is still empty, so the
        /// fixed query runs and the id only affects rows added later.
        /// </summary>
        public Hr_Training_Employee(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, HRM_TRAINING.EMPLOYEE_TRAINING.T)
        {
            this.employee_id = employee_id;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Both values are stored before LoadData. With a 21-character course number, LoadData
        /// filters on it and, if no rows come back, seeds a row carrying both values.
        /// </summary>
        public Hr_Training_Employee(GARRERIAMain ftsmain, DataSet ds, string employee_id, string tran_no_training_course)
            : base(ftsmain, ds, HRM_TRAINING.EMPLOYEE_TRAINING.T)
        {
            this.employee_id = employee_id;
            this.tran_no_training_course = tran_no_training_course;
            LoadFields();
            LoadData();
        }
        public string EMPLOYEE_ID
        {
            get { return employee_id; }
            set
            {

                employee_id = value;
            }
        }
        public string Tran_No_Training_Course
        {
            get { return tran_no_training_course; }
            set { tran_no_training_course = value; }
        }
        public Guid Fr_Key
        {
            get { return fr_key; }
            set { fr_key = value; }
        }
        /// <summary>
        /// Builds a new list on each call, so calling it again replaces the fields rather than
        /// appending. The course number column is not listed; AddNew fills it from
        /// Tran_No_Training_Course. The last key is taken from the SHIFT constants.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.TRAINING_SOURCE_TYPE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.TRAIN_COURSE_CODE, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.START_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.TYPE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.TYPE_HOT_COLD, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.MODULE_END_SCORE, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.DESCRIPTIONS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.IMPROVEMENT_REQUEST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.PLAN_APPLY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.RESULT_APPLY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.CHALLENGE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.GOOD, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.BAD, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.KNOWL, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.SKILL, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.FOLLOW_COMMITMENT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.APPRAISE_SATIFIED, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.RECOMMENT_LEDEL, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.RECOMMENT_OUTSIDE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.DESIRE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.PERFORM_INCREASE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_TRAINING.EMPLOYEE_TRAINING.REMARK, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SHIFT.FR_KEY, DbType.Guid, false));
        }

        public override void SetRole()
        {
        }
        /// <summary>
        /// Called by both branches of LoadData after the table is filled; it is empty, so no lookup
        /// data is loaded.
        /// </summary>
        public override void LoadOtherDm()
        {

        }
        /// <summary>
        /// Called only by LoadDataByID; it is empty.
        /// </summary>
        public override void RefreshDm()
        {

        }
        public override void LoadData()
        {
            string sql = string.Empty;
            // Length is read directly, so the course number must not be null here. A 21-character
            // value filters by course, while a 20-character or empty value falls to the fixed
            // query.
            if (tran_no_training_course.Length> 20)
            {
                sql = SqlDataControl.GetEqualSql(HRM_TRAINING.EMPLOYEE_TRAINING.F, GARRERIAMain.BuildParameterName(HRM_TRAINING.EMPLOYEE_TRAINING.TRA_NO_TRAINING_COURSE));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, HRM_TRAINING.EMPLOYEE_TRAINING.TRA_NO_TRAINING_COURSE, DbType.String, tran_no_training_course);

                // Clearing first keeps this load from adding to rows left by an earlier load into
                // the same table.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
                // When the course has no rows yet, exactly one row is added, prefilled by AddNew
                // with this course number and employee id.
                if (DataTable.Rows.Count == 0)
                {
                   DataRow newRow= AddNew();
                }
            }
            else
            {
                sql = HRM_Training.HRM_Training_Employee_S01;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Keys the rows on employee id plus course number so callers can use Rows.Find
                // with both values. If the loaded rows hold a duplicate pair, the DataTable throws
                // when this key is set.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID],
                    DataTable.Columns[HRM_TRAINING.EMPLOYEE_TRAINING.TRA_NO_TRAINING_COURSE]};
                LoadOtherDm();
            }
            
            
        }
        /// <summary>
        /// Binds the id as a decimal parameter. It calls RefreshDm rather than LoadOtherDm, sets no
        /// primary key, and adds no row when nothing matches.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string SQL = SqlDataControl.GetEqualSql(HRM_TRAINING.EMPLOYEE_TRAINING.F, GARRERIAMain.BuildParameterName(HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID, DbType.Decimal, idvalue);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            RefreshDm();
        }
        /// <summary>
        /// Filters only on the given course number. It leaves the stored course number unchanged,
        /// calls no hook, and leaves the table empty when nothing matches.
        /// </summary>
        public void LoadDataByTranNo(string tran_no)
        {
            string SQL = SqlDataControl.GetEqualSql(HRM_TRAINING.EMPLOYEE_TRAINING.F, GARRERIAMain.BuildParameterName(HRM_TRAINING.EMPLOYEE_TRAINING.TRA_NO_TRAINING_COURSE));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, HRM_TRAINING.EMPLOYEE_TRAINING.TRA_NO_TRAINING_COURSE, DbType.String, tran_no);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
         

        }
        /// <summary>
        /// The base class creates the row. Defaults are then written from the instance fields:
        /// source type module training, and zero for recommend level, type and hot/cold type.
        /// EndEdit commits these values before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr[HRM_TRAINING.EMPLOYEE_TRAINING.TRA_NO_TRAINING_COURSE] = Tran_No_Training_Course;
            dr[HRM_TRAINING.EMPLOYEE_TRAINING.TRAINING_SOURCE_TYPE] = Training_Source_Type.Moudle_Training;
            dr[HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID] = employee_id;
            dr[HRM_TRAINING.EMPLOYEE_TRAINING.RECOMMENT_LEDEL] = 0;
            dr[HRM_TRAINING.EMPLOYEE_TRAINING.TYPE] = 0;
            dr[HRM_TRAINING.EMPLOYEE_TRAINING.TYPE_HOT_COLD] = 0;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Passes straight to the base class with no extra steps before saving.
        /// </summary>
        public override void UpdateData()
        {

            base.UpdateData();
        }

        public override void DeleteRow(DataRow row)
        {
            base.DeleteRow(row);
        }
        public static DataRow GetHr_Training_Employee_Info(GARRERIAMain ftsmain, object employee_id, DateTime start_date)
        {
            string sql;
            // The array alternates SQL text with parameter names so that each placeholder sits
            // where the surrounding text expects it.
            string[] strCommand = { HRM_Training.HRM_Training_Employee_S02, ftsmain.BuildParameterName(HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID),
             HRM_Training.HRM_Training_Employee_S02_START_DATE, ftsmain.BuildParameterName(HRM_TRAINING.EMPLOYEE_TRAINING.START_DATE),
             HRM_Training.HRM_Training_Employee_S02_END};
            sql = StringDataControl.Combin(strCommand);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // The employee id is bound as a string here, not as the decimal used by LoadDataByID.
            ftsmain.DbMain.AddInParameter(cmd, HRM_TRAINING.EMPLOYEE_TRAINING.EMPLOYEE_ID, DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, HRM_TRAINING.EMPLOYEE_TRAINING.START_DATE, DbType.DateTime, start_date);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, Constant.TABLE);
            // Only the first matching row is returned even when several match; callers must handle
            // null when none match.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];

            }
            return null;
        }
    }
}
