/*
 * Manages the rows that tie employees to training courses. It declares the table's field layout,
 * loads course-and-employee rows through database functions and procedures, and fills the lookup
 * tables the screens bind to. It writes enrolments back through Hr_Training_Employee and
 * Hr_Training_Employee_With_Content objects. The public filter fields Employee_Id,
 * Line_Manager_Id, Tran_No, Start and End are read by LoadData when it builds its query, so they
 * must be set before it is called. Get_Group_Level stores a level group id in
 * mgroup_level_training_id and then calls RefreshDm, which reads that id to choose its level
 * query. The two enrolment methods add rows, update the course's counts and save; on an exception
 * they put the text in error and return false.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Linq.Expressions;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Training
{
    public partial class Hr_Training_Employee_Main : ObjectBase
    {
        public bool Show_Pr = false;
        /// <summary>
        /// Start and End keep the default DateTime, whose Year is 1, until a caller sets them.
        /// LoadData only adds its date-range filter when both have a year other than 1.
        /// </summary>
        public DateTime Start = new DateTime();
        public DateTime End = new DateTime();
        DateTime _day_start = DateTime.Today;
        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }
        DateTime _day_end = DateTime.Today;
        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        /// <summary>
        /// Holds the full exception text (ex.ToString()) from the last failed
        /// Insert_Em_To_Hr_Traning_Employee or Emp_Join_To_Hr_Traning call. Neither method clears
        /// it on success.
        /// </summary>
        public string error = string.Empty;
        /// <summary>
        /// Set by Get_Group_Level and read by RefreshDm. When it is not empty, RefreshDm loads the
        /// levels of that group; otherwise it loads every level.
        /// </summary>
        public string mgroup_level_training_id = string.Empty;
        /// <summary>
        /// Employee_Id, Line_Manager_Id and Tran_No are optional LoadData filters. An empty string
        /// means the matching condition is left out of the query.
        /// </summary>
        public string Employee_Id = string.Empty;
        public string Line_Manager_Id = string.Empty;
        public string Tran_No = string.Empty;
        public Hr_Training_Employee_Main(GARRERIAMain ftsmain) : base(ftsmain, typexxxtable.HR_TRAINING_EMPLOYEE_MAIN.ToString())
        {
            // Loads data before fields, so the row set is filled before FieldCollection and
            // ExcludedFieldList are rebuilt.
            LoadData(); LoadFields();
        }

        public Hr_Training_Employee_Main(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, typexxxtable.HR_TRAINING_EMPLOYEE_MAIN.ToString())
        {
            // Only LoadData depends on isempty, because the if statement covers just the first
            // call. LoadFields runs whether isempty is true or false.
            if (!isempty) LoadData(); LoadFields();
        }
        /// <summary>
        /// Same as the previous constructor, but it also passes nodanhmuc to the base. LoadOtherDm
        /// then skips all lookup loading when NoDanhmuc is true.
        /// </summary>
        public Hr_Training_Employee_Main(GARRERIAMain ftsmain, bool isempty, Boolean nodanhmuc)
            : base(ftsmain, typexxxtable.HR_TRAINING_EMPLOYEE_MAIN.ToString(), nodanhmuc)
        {
            if (!isempty) LoadData(); LoadFields();
        }

        public Hr_Training_Employee_Main(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, typexxxtable.HR_TRAINING_EMPLOYEE_MAIN.ToString())
        {
            // Uses the DataSet the caller supplies and only declares the fields, without querying
            // the database.
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilds the collection from scratch on each call, so calling LoadFields twice does
            // not duplicate entries. Each entry is looked up through FieldManager by table name
            // and column name, with the DbType it is stored as: dates as Date or DateTime,
            // print_result and tran_month as Byte, content_id as Int16, and the rest as String.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.mtraining_employee_id.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.course_tran_no.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.training_name_en.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.content_id.ToString(), DbType.Int16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.middle_result.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.result.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.note.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.employee_id.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.line_manager.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.level_training_employee.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.result_with_content.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.level_training_with_content.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.tran_no_employee_result.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.tran_day_end.ToString(), DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.tran_day_start.ToString(), DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.schedule.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.group_employee.ToString(), DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.print_result.ToString(), DbType.Byte, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.print_result_by.ToString(), DbType.String, true));
            // From here on the tablefields members are passed without ToString(), unlike the
            // entries above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.tran_month, DbType.Byte, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.tran_year, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.ngay_dang_ki, DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.gender, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.section_id, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.line_manager_id, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.ghi_chu, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, tablefields.grade, DbType.String, true));

            // A single comma-separated string of column names to be treated as excluded by the
            // base class. Most of them are columns that the load queries bring in from joined
            // tables (employee, position, course) rather than from HR_TRAINING_EMPLOYEE itself.
            this.ExcludedFieldList = "Section_Name,Line_Manager_Name,Level_Training_Employee_Name,Result_With_Content_Name,Level_Training_With_Content_Name,Employee_Name,Position_Name," +
                "Division_Id,History_Id,Location_Id,Organization_Id,Section_Id,Sex,Marital_Status,Date_Of_Birth,Position_Id,Join_Date,Group_Employee,Tran_No_Position,Training_Source,Tran_day_Start,Tran_day_End,Middle_Result,Result,Grade";
        }

        public override void LoadEmptyData()
        {
            // Joins each training-employee row to its employee record, the history rows flagged
            // IS_NEW = '1', and the course whose Tran_No_Training_Course equals the row's
            // Course_Tran_No. Every join is a LEFT JOIN, so training rows stay in the result even
            // when the employee or course is missing, and the joined columns are then null.
            string sqltext = @"SELECT A.*,B.EMPLOYEE_NAME,B.POSITION_NAME,B.DIVISION_ID,B.ORGANIZATION_ID,B.SECTION_ID,B.SEX,B.MARITAL_STATUS,B.DATE_OF_BIRTH,D.POSITION_ID,
                            B.JOIN_DATE,A.GROUP_EMPLOYEE,E.TRAN_NO_POSITION,E.TRAINING_SOURCE AS TRAINING_SOURCE,E.TRAN_DAY_START AS TRAN_DAY_START,E.TRAN_DAY_END AS TRAN_DAY_END,
                            E.middle_result,E.result
                            FROM HR_TRAINING_EMPLOYEE A 
                            LEFT JOIN HR_EMPLOYEE_HISTORY C ON A.EMPLOYEE_ID = C.EMPLOYEE_ID AND C.IS_NEW= '1' 
                            LEFT JOIN HR_EMPLOYEE_MAIN B ON B.EMPLOYEE_ID = A.EMPLOYEE_ID 
                            LEFT JOIN HR_PERSONNEL_HISTORY D ON D.EMPLOYEE_ID = B.EMPLOYEE_ID AND D.IS_NEW = '1'
                            LEFT JOIN Hr_Training_Course E ON A.Course_Tran_No = E.Tran_No_Training_Course";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqltext);
            // Clears the existing rows first, so that LoadDataSet fills a fresh table instead of
            // merging into the rows already loaded.
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The lookup tables are loaded after the main rows, so a form bound to both finds its
            // lookup data ready.
            LoadOtherDm();
        }

        /// <summary>
        /// Load view employee unjoined training course
        /// </summary>
        public override void LoadData()
        {
            // Builds the call to a table-valued function that takes three parameters, the
            // position, the join date and the training source. The result is aliased A and given
            // WHERE 1=1, so each optional filter below can simply append " AND ...".
            string[] arrsql = new string[7];
            arrsql[0] = "SELECT A.* FROM PC_Check_Hr_Traning_Employee_Two(";
            arrsql[1] = GARRERIAMain.BuildParameterName(FieldManager.Position_ID);
            arrsql[2] = ",";
            arrsql[3] = GARRERIAMain.BuildParameterName(FieldManager.Join_Date);
            arrsql[4] = ",";
            arrsql[5] = GARRERIAMain.BuildParameterName(FieldManager.Training_Source);
            arrsql[6] = ") A WHERE 1=1";

            string sqltext = string.Concat(arrsql);


            // Each filter uses a named parameter instead of the value itself. All six parameters
            // are added to the command further down, whether or not their filter was appended.
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                sqltext = sqltext + " AND a.EMPLOYEE_ID=" + GARRERIAMain.BuildParameterName(FieldManager.Employee_Id);
            }
            if (!string.IsNullOrEmpty(Line_Manager_Id))
            {
                sqltext = sqltext + " AND a.LINE_MANAGER=" + GARRERIAMain.BuildParameterName(FieldManager.Line_Manager_Id);
            }
            // The branch also decides the ordering text. When Tran_No is empty, " ORDER BY
            // A.EMPLOYEE_ID" is appended here, and a second ORDER BY is appended after the date
            // block.
            if (!string.IsNullOrEmpty(Tran_No))
            {
                sqltext = sqltext + " AND a.Tran_No_Position=" + GARRERIAMain.BuildParameterName(FieldManager.Tran_No_Position);
            }
            else
                sqltext = sqltext + " ORDER BY A.EMPLOYEE_ID";

            // Checks against Year 1 so that an unset DateTime means "no date filter". For example,
            // with Start = 2024-01-01 and End left at its default, End.Year is 1 and no date
            // condition is added.
            if (Start.Year != 1)
            {
                if (End.Year != 1)
                {
                    string[] arrsql1 = new string[6];
                    arrsql1[0] = sqltext;
                    arrsql1[1] = " AND a.TRAN_DAY_START >= '";
                    // The dates are written into the SQL text as quoted strings produced by
                    // ParseDate, not bound as parameters.
                    arrsql1[2] = Base.Utilities.Functions.ParseDate(Start);
                    arrsql1[3] = "' AND a.TRAN_DAY_END <= '";
                    arrsql1[4] = Base.Utilities.Functions.ParseDate(End);
                    arrsql1[5] = "'";
                    sqltext = string.Concat(arrsql1);
                }
            }
            sqltext = sqltext + " ORDER BY B.EMPLOYEE_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqltext);
            // The Position_ID and Join_Date parameters both receive today's date, declared as
            // AnsiString. The training source is fixed to the module-training type.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Position_ID, DbType.AnsiString, DateTime.Today);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Join_Date, DbType.AnsiString, DateTime.Today);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Training_Source, DbType.AnsiString, Training_Source_Type.Moudle_Training);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Employee_Id, DbType.AnsiString, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Line_Manager_Id, DbType.AnsiString, Line_Manager_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Tran_No_Position, DbType.AnsiString, Tran_No);
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // After loading, each row's gender column is filled with the localized name from the
            // sex lookup, matching on the code held in the Sex column. Rows with an empty Sex, or
            // with a code that has no lookup entry, keep whatever gender value they already had.
            DataTable Dm_Sex = ShareBusiness.HR.Hr_Employee_Sex.Dm_Sex(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (!string.IsNullOrEmpty(row[FieldManager.Sex].ToString()))
                {
                    // Builds a DataTable.Select filter of the form Code='<sex value>' and takes
                    // the first match, or null when nothing matches.
                    DataRow rowSex = Dm_Sex.Select(FieldManager.Code + "='" + row[FieldManager.Sex].ToString() + "'").FirstOrDefault();
                    if (rowSex != null)
                    {
                        row[FieldManager.gender] = rowSex[FieldManager.name];
                    }
                }
            }
        }
        public override void LoadDataByID(object idvalue)
        {
            string[] arrsql = new string[9];
            // Builds the same kind of table-function call as LoadData, with only the position and
            // join-date parameters, and filters on the object's IdField. For example, with IdField
            // "MTRAINING_EMPLOYEE_ID" the text ends in "A.MTRAINING_EMPLOYEE_ID = " followed by
            // that field's parameter name.
            arrsql[0] = "SELECT A.* FROM PC_Check_Hr_Training_Employee_Two(";
            arrsql[1] = GARRERIAMain.BuildParameterName(FieldManager.Position_ID);
            arrsql[2] = ",";
            arrsql[3] = GARRERIAMain.BuildParameterName(FieldManager.Join_Date);
            arrsql[4] = ") A WHERE A.";
            arrsql[5] = IdField;
            arrsql[6] = " = ";
            arrsql[7] = GARRERIAMain.BuildParameterName(IdField);
            arrsql[8] = " ";

            string sqlnew = string.Concat(arrsql);

            if (DataTable != null) { DataTable.Clear(); }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlnew);

            // The id is bound with the base class's IdFieldType, so its DbType follows whatever
            // the base declares for the key column.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Position_ID, DbType.AnsiString, DateTime.Today);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Join_Date, DbType.AnsiString, DateTime.Today);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Load_Dm_Khac
        /// </summary>
        public override void LoadOtherDm()
        {
            // The whole lookup load is skipped when NoDanhmuc is true. In that case none of the
            // tables below are created in the DataSet.
            if (!NoDanhmuc)
            {
                string sqllist = string.Empty;

                #region Hr_Training_Employee
                // Every command in this region is loaded into the same table, DM_COURSE. That
                // table is cleared only here, before the first load, and the later commands add
                // their rows to it.
                sqllist = "PC_SELECT_Training_Course_Client,Training_Source_Type.Moudle_Training";
                DbCommand dbcommandsqllist = GARRERIAMain.DbMain.GetSqlStringCommand(sqllist);
                if (DataSet.Tables["DM_COURSE"] != null) DataSet.Tables["DM_COURSE"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbcommandsqllist, DataSet, "DM_COURSE");

                string m_Moudle_Training_Name = string.Empty;
                // Takes training_name_en from the first DM_COURSE row and uses it to build the
                // next command. If the first command returns no rows, the name stays empty.
                if (DataSet.Tables["DM_COURSE"].Rows.Count > 0)
                    m_Moudle_Training_Name = DataSet.Tables["DM_COURSE"].Rows[0][tablefields.training_name_en].ToString();

                // Single quotes in the name are doubled before the name is joined into the command
                // text.
                sqllist = "PC_SELECT_HR_LEVEL_TRAINING2" + m_Moudle_Training_Name.Replace("'", "''") + ",@MODOLE_TRAINING_NAME_EN";
                dbcommandsqllist = GARRERIAMain.DbMain.GetSqlStringCommand(sqllist);
                GARRERIAMain.DbMain.LoadDataSet(dbcommandsqllist, DataSet, "DM_COURSE");

                sqllist = "PC_SELECT_VIEW_SEMISTER"; // Quy
                dbcommandsqllist = GARRERIAMain.DbMain.GetSqlStringCommand(sqllist);
                GARRERIAMain.DbMain.LoadDataSet(dbcommandsqllist, DataSet, "DM_COURSE");

                sqllist = "PC_SELECT_NAM_HOC"; // Nam_hoc
                dbcommandsqllist = GARRERIAMain.DbMain.GetSqlStringCommand(sqllist);
                GARRERIAMain.DbMain.LoadDataSet(dbcommandsqllist, DataSet, "DM_COURSE");

                sqllist = "PC_SELECT_DM_THANG"; // Thang
                dbcommandsqllist = GARRERIAMain.DbMain.GetSqlStringCommand(sqllist);
                GARRERIAMain.DbMain.LoadDataSet(dbcommandsqllist, DataSet, "DM_COURSE");

                // Each remaining lookup is loaded only when the DataSet does not yet hold a table
                // of that name. A repeated call therefore keeps the tables it already has and does
                // not reload them; RefreshDm is what reloads several of them.
                if (DataSet.Tables.IndexOf("HR_LEVEL_TRAINING") < 0)
                {
                    string sSql42 = string.Empty;
                    sSql42 = "PC_SELECT_HR_LEVEL_TRAINING";
                    DbCommand cmdsSql42 = GARRERIAMain.DbMain.GetSqlStringCommand(sSql42);
                    GARRERIAMain.DbMain.LoadDataSet(cmdsSql42, DataSet, "HR_LEVEL_TRAINING");
                }

                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    // Loads the organization table through the localizing loader, given the id
                    // column and the name column to localize.
                    DataTable tabledm_organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "DM_ORGANIZATION.ORGANIZATION_ID",
                        "DM_ORGANIZATION.ORGANIZATION_NAME");
                }

                if (DataSet.Tables.IndexOf("DM_SECTION") < 0)
                {
                    // Sections and positions are loaded with the filter returned by
                    // GetOrganizationFilter. Employees and learn levels are loaded with "1=1",
                    // which selects every row.
                    DataTable tabledm_section = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SECTION", GetOrganizationFilter());
                }

                if (DataSet.Tables.IndexOf("DM_POSITION") < 0)
                {
                    DataTable tabledm_position = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_POSITION", GetOrganizationFilter());
                }

                if (DataSet.Tables.IndexOf("HR_EMPLOYEE_MAIN") < 0)
                {
                    DataTable tableHr_Employee_Main = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE_MAIN", "1=1");
                }

                if (DataSet.Tables.IndexOf("HR_LEVEL_LEARN") < 0)
                {
                    DataTable tabledm_content = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_LEVEL_LEARN", "1=1");
                }

                if (DataSet.Tables.IndexOf("HR_TRAINING_REPORT_STATUS") < 0)
                {
                    // Training-report statuses, employee statuses and the sex list are built in
                    // code by their providers and added directly as tables. DataSet.Tables.Add
                    // throws if a table of the same name already exists, which is why each add is
                    // guarded by the IndexOf check.
                    DataSet.Tables.Add(Status_Training.GetTrainingStatus(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE_STATUS") < 0)
                {
                    DataSet.Tables.Add(Status_Training.GetEmpTrainingStatus(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("List_Sex") < 0)
                {
                    DataSet.Tables.Add(ShareBusiness.HR.Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("DM_PERSONNEL_STATUS") < 0)
                {
                    DataTable tableDm_Personnel_Status = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PERSONNEL_STATUS", "DM_PERSONNEL_STATUS.PERSONNEL_STATUS_ID",
                        "DM_PERSONNEL_STATUS.PERSONNEL_STATUS_NAME");
                }

                #endregion
            }

        }

        /// <summary>
        /// Refresh_Dm_Khac
        /// </summary>
        public override void RefreshDm()
        {
            try
            {
                // The refresh only runs when HR_LEVEL_TRAINING is present at an index above zero
                // in DataSet.Tables. The table is cleared first, so the reload replaces the old
                // levels instead of adding to them.
                if (DataSet.Tables.IndexOf("HR_LEVEL_TRAINING") > 0)
                {
                    DataSet.Tables["HR_LEVEL_TRAINING"].Clear();
                    DbCommand m_dbCommand = null;
                    if (mgroup_level_training_id != string.Empty)
                    {
                        // The group id is bound as the HR_LEVEL parameter, and its parameter name
                        // is placed inside the procedure text between "PC_SELECT_HR" and
                        // "_TRAINING".
                        string cmdtext = "PC_SELECT_HR" + GARRERIAMain.BuildParameterName("HR_LEVEL") + "_TRAINING";
                        m_dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdtext);
                        GARRERIAMain.DbMain.AddInParameter(m_dbCommand, "HR_LEVEL", DbType.String, mgroup_level_training_id);
                    }
                    else
                    {
                        m_dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("PC_SELECT_HR_LEVEL_TRAINING");
                    }

                    GARRERIAMain.DbMain.LoadDataSet(m_dbCommand, DataSet, "HR_LEVEL_TRAINING");
                    // After the levels, sections, positions, employees and learn levels are
                    // reloaded unconditionally, unlike in LoadOtherDm, where each is loaded only
                    // when missing.
                    DataTable tabledm_section = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SECTION", GetOrganizationFilter());
                    DataTable tabledm_position = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_POSITION", GetOrganizationFilter());
                    DataTable tableHr_Employee_Main = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE_MAIN", "1=1");
                    DataTable tabledm_content = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_LEVEL_LEARN", "1=1");
                }
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Khai báo mã permission
        /// </summary>
        public override void SetRole()
        {
            // Links this object to the CRUD permission entry for training employees. The base
            // class presumably checks access rights against this value.
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_TRAINING_EMPLOYEE;
        }

        /// <summary>
        /// lấy nhóm cấp bật
        /// </summary>
        /// <param name="Tran_No_Training_Course"></param>
        /// <param name="content_id"></param>
        public void Get_Group_Level(string Tran_No_Training_Course, string content_id)
        {
            // Does nothing unless the course number, the content id and the level lookup result
            // are all non-empty. In that case both mgroup_level_training_id and the level table
            // stay as they were.
            if (Tran_No_Training_Course != string.Empty)
            {
                if (content_id != string.Empty)
                {
                    string Id = Hr_Training_Course_Detail.GetHr_Training_Content_With_Level(GARRERIAMain, Tran_No_Training_Course, content_id);
                    if (Id != string.Empty)
                    {
                        // The group id is stored on the object before RefreshDm is called, because
                        // RefreshDm reads the field to decide which level query to run.
                        mgroup_level_training_id = ShareBusiness.HR.Dm_Hr_Level_Training.Get_Group_Level_Id(GARRERIAMain, Id);
                        RefreshDm(); // refresh lấy lại dữ liệu cấp bật theo nhóm
                    }
                }
            }
        }

        /// <summary>
        /// Check lịch đào tạo để lấy ngày start và ngày end
        /// </summary>
        /// <param name="Tran_No_Training_Course">số phiếu schedule đào tạo</param>
        /// <param name="day_start">out lấy ngày start</param>
        /// <param name="day_end">out lấy ngày end</param>
        /// <returns></returns>
        public bool Check_Training_Course(string Tran_No_Training_Course, out DateTime day_start, out DateTime day_end)
        {
            bool ok = true;
            // Both out dates are set to today first, so callers get defined values even when the
            // course is not found.
            day_start = DateTime.Today;
            day_end = DateTime.Today;
            string sql_find_day = "PC_SELECT_DAY_HR_TRAINING_COURSE" + GARRERIAMain.BuildParameterName(FieldManager.Tran_No_Position);
            DbCommand Cmd_Find_Day = GARRERIAMain.DbMain.GetSqlStringCommand(sql_find_day);
            GARRERIAMain.DbMain.AddInParameter(Cmd_Find_Day, FieldManager.Tran_No_Position, DbType.String, Tran_No_Training_Course);
            // A course number with no matching row makes the method return false, with both dates
            // left at today.
            DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(Cmd_Find_Day, "Day_HR_Training_Course");
            if (tbl.Rows.Count == 0)
                ok = false;
            else
            {
                // Only the first returned row is used. Convert.ToDateTime throws if either date
                // column holds DBNull.
                day_start = Convert.ToDateTime(tbl.Rows[0][tablefields.course_date_start.ToString()]);
                day_end = Convert.ToDateTime(tbl.Rows[0][FieldManager.Course_Date_End]);
                ok = true;
            }
            return ok;
        }
        /// <summary>
        /// Function check whether the training course is closed or still on going
        /// </summary>
        /// <param name="Ins_Period_id"></param>
        /// <returns></returns>
        public short Check_Training_Course_Is_Closed(string Ins_Period_id)
        {
            // Returns 0 when the course number matches no row. Otherwise the status column decides
            // the result: Cancel or Finish give CLOSE, and any other value gives ON_GOING.
            short status = 0;
            string sql_find_day = "PC_SELECT_DAY_HR_TRAINING_COURSE" + GARRERIAMain.BuildParameterName(FieldManager.Tran_No_Position);
            DbCommand Cmd_Find_Day = GARRERIAMain.DbMain.GetSqlStringCommand(sql_find_day);
            GARRERIAMain.DbMain.AddInParameter(Cmd_Find_Day, FieldManager.Tran_No_Position, DbType.String, Ins_Period_id);
            DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(Cmd_Find_Day, "Day_HR_Training_Course");
            if (tbl.Rows.Count > 0)
            {
                if (tbl.Rows[0][tablefields.status.ToString()].ToString() == Status_Training.Cancel ||
                    tbl.Rows[0][tablefields.status.ToString()].ToString() == Status_Training.Finish)
                {
                    status = (short)ChooseTrainingCourseControl_Status_Schedule.CLOSE;
                }
                else
                    status = (short)ChooseTrainingCourseControl_Status_Schedule.ON_GOING;
            }
            return status;
        }
        /// <summary>
        /// Function insert employee from traning course client
        /// </summary>
        /// <param name="tblemployee"></param>
        /// <param name="tran_no_training_course"></param>
        /// <param name="list_content"></param>
        /// <returns></returns>
        public bool Insert_Em_To_Hr_Traning_Employee(DataTable tblemployee, string tran_no_training_course, string[] list_content)
        {
            try
            {
                // Em is created empty (isempty = true), so its table holds only the rows added
                // here. Setting Tran_No_Training_Course ties the new enrolments to the course.
                Hr_Training_Employee Em = new Hr_Training_Employee(GARRERIAMain, true)
                {
                    Tran_No_Training_Course = tran_no_training_course
                };
                int number = 0;
                // Counts the distinct, non-empty Employee_Id values across the input rows. For
                // example, ids E1, E1, E2 and an empty id give 2.
                int number_em = tblemployee.AsEnumerable().Select(row => row.Field<string>(FieldManager.Employee_Id)).Where(n => !string.IsNullOrEmpty(n)).Distinct().ToArray().Length;
                Hr_Training_Course tranCourse = new Hr_Training_Course(GARRERIAMain, true, true);
                foreach (DataRow row in tblemployee.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Only rows whose Select column converts to 1 become enrolments.
                        // Content_id is written as an empty string, and the dates and schedule are
                        // copied from the input row.
                        if (Convert.ToInt16(row[FieldManager.Select]) == 1)
                        {
                            DataRow rowEm = Em.AddNew();
                            rowEm[tablefields.employee_id.ToString()] = row[FieldManager.Employee_Id].ToString();
                            // The status is copied only when the input has one. Otherwise the
                            // value set by Em.AddNew is kept.
                            if (!string.IsNullOrEmpty(row[FieldManager.status].ToString()))
                                rowEm[tablefields.status.ToString()] = row[FieldManager.status];
                            rowEm[tablefields.content_id.ToString()] = string.Empty;
                            rowEm[tablefields.tran_day_end.ToString()] = row[FieldManager.Tran_Day_End];
                            rowEm[tablefields.tran_day_start.ToString()] = row[FieldManager.Tran_Day_Start];
                            rowEm[tablefields.schedule.ToString()] = row[FieldManager.Schedule];
                            rowEm.EndEdit();
                        }
                    }
                    else if (row.RowState == DataRowState.Deleted)
                        number--;
                }
                // The course counts are updated before Em.UpdateData saves the new rows. If the
                // save then throws, the count update has already been issued.
                tranCourse.Update_Number_Hr_Traning(tran_no_training_course, number_em, number);
                Em.UpdateData();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// functiom insert employee join training course school
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="tran_no_training_course"></param>
        /// <param name="list_content"></param>
        /// <param name="day_Start"></param>
        /// <returns></returns>
        public bool Emp_Join_To_Hr_Traning(string employee, string tran_no_training_course, string[] list_content, string day_Start)
        {
            try
            {
                Hr_Training_Employee Em = new Hr_Training_Employee(GARRERIAMain, true)
                {
                    Tran_No_Training_Course = tran_no_training_course
                };
                // day_Start must be a string that Convert.ToDateTime can parse, or the catch
                // returns false. The parsed date is passed to List_Employee before its data is
                // loaded.
                DateTime day_join = Convert.ToDateTime(day_Start);
                List_Employee list_employee = new List_Employee(GARRERIAMain, day_join);
                list_employee.LoadData();
                int number = 0;
                // number_em counts the comma-separated parts of employee. For example, "E1,E2"
                // gives 2, while the row filter below compares each employee_id with the whole
                // string.
                int number_em = employee.Split(new char[] { ',' })
                    .Length;
                Hr_Training_Course tranCourse = new Hr_Training_Course(GARRERIAMain, true, true);
                // When no employee row matches, CopyToDataTable throws on the empty sequence. The
                // catch then stores the message in error and returns false.
                DataTable tb_employee = list_employee.DataTable.AsEnumerable().Where(row => row.Field<string>(tablefields.employee_id.ToString()) == employee)
                   .CopyToDataTable();
                foreach (DataRow row in tb_employee.Rows)
                {
                    DataRow rowEm = Em.AddNew();
                    rowEm[tablefields.employee_id.ToString()] = row[tablefields.employee_id.ToString()].ToString();
                    // A non-empty source status is replaced by InProgress. When the source status
                    // is empty, the value set by Em.AddNew is kept.
                    if (!string.IsNullOrEmpty(row[tablefields.status.ToString()].ToString()))
                    {
                        rowEm[tablefields.status.ToString()] = Status_Training.InProgress;
                    }
                    rowEm[tablefields.content_id.ToString()] = string.Empty;
                    rowEm[tablefields.tran_day_end.ToString()] = row[tablefields.tran_day_end.ToString()];
                    rowEm[tablefields.tran_day_start.ToString()] = row[tablefields.tran_day_start.ToString()];
                    rowEm[tablefields.schedule.ToString()] = row[tablefields.schedule.ToString()];
                    // Both the overall result and the middle result start as Un_Finished for a
                    // newly joined employee.
                    rowEm[tablefields.result.ToString()] = (short)Result_Employee.Un_Finished;
                    rowEm[tablefields.middle_result.ToString()] = (short)Result_Employee.Un_Finished;
                    rowEm.EndEdit();
                }
                // number stays 0 in this method, so only number_em changes what is passed to the
                // course count update.
                tranCourse.Update_Number_Hr_Traning(tran_no_training_course, number_em, number);
                Em.UpdateData();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// Function to hr_traning_employee
        /// </summary>
        /// <param name="tran_no_training_course"></param>
        public bool UpdateTo_HrTrainingEmployee_WithContent(string tran_no_training_course)
        {
            try
            {
                // Em is built with the normal constructor, so its data is loaded. The rows are
                // then matched against it with Rows.Find.
                Hr_Training_Employee_With_Content Em = new Hr_Training_Employee_With_Content(GARRERIAMain);
                foreach (DataRow row in DataTable.Rows)
                {
                    // Only rows of this object's DataTable that belong to the given course are
                    // copied. The level and result are written onto the matching with-content row.
                    if (row[tablefields.course_tran_no.ToString()].ToString() == tran_no_training_course)
                    {
                        // Rows.Find needs Em's table to have a primary key of employee_id then
                        // content_id. When no row matches, rowEm is null, and the exception that
                        // follows makes the method return false.
                        DataRow rowEm = Em.DataTable.Rows.Find(new object[] { row[tablefields.employee_id.ToString()], row[tablefields.content_id.ToString()] });
                        rowEm[tablefields.level_training_employee.ToString()] = row[tablefields.level_training_employee.ToString()];
                        rowEm[tablefields.result_with_content.ToString()] = row[tablefields.result_with_content.ToString()];
                        rowEm.EndEdit();
                    }
                }
                Em.UpdateData();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Rate pass tự động
        /// </summary>
        /// <param name="row"></param>
        /// <param name="level_employee"></param>
        public void Auto_Rate_Pass(DataRow row, string level_employee)
        {
            // Does nothing when this object's DataTable is empty, even if the row passed in
            // belongs to another table.
            if (DataTable.Rows.Count > 0)
            {
                // Looks up the level group for the row's course and content. Check_Employee_IsPass
                // then decides whether level_employee counts as a pass within that group.
                string group_content = Hr_Training_Course_Detail.GetHr_Training_Content_With_Level(GARRERIAMain, row[FieldManager.Course_Tran_No].ToString(),
                    row[FieldManager.Content_Id].ToString());
                row[FieldManager.level_training_employee] = level_employee;
                if (ShareBusiness.HR.Dm_Hr_Level_Training.Check_Employee_IsPass(GARRERIAMain, group_content, level_employee))
                {
                    // A pass sets both result_with_content and middle_result to Finished. A fail
                    // sets only result_with_content to Un_Finished and leaves middle_result
                    // unchanged.
                    row[FieldManager.result_with_content] = (short)Result_Employee.Finished;
                    row[FieldManager.middle_result] = (short)Result_Employee.Finished;
                }
                else
                {
                    row[FieldManager.result_with_content] = (short)Result_Employee.Un_Finished;
                }
                row.EndEdit();
                // AcceptChanges sets the row's state to Unchanged, so these edits are no longer
                // reported as pending changes through RowState.
                row.AcceptChanges();
            }
        }
        /// <summary>
        /// Thêm mới dòng dữ liệu
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Creates the base row and then fills in defaults, so that new enrolments never carry
            // DBNull in these columns.
            DataRow row = base.AddNew();
            row[tablefields.print_result_by.ToString()] = string.Empty; // ghi nguời biet lan in cuoi
            row[tablefields.print_result.ToString()] = 0; // lan in cuoi
            row[tablefields.result_with_content.ToString()] = 0; // chon ket qua
            row[tablefields.result.ToString()] = 0;//kết quả chung của outer
            row[tablefields.middle_result.ToString()] = 0;//kết quả chung của inner
            row[tablefields.schedule.ToString()] = 0;
            row[tablefields.line_manager.ToString()] = string.Empty;//mac dinh la rong
            row[tablefields.level_training_with_content.ToString()] = string.Empty;//mac dinh la rong
            row[tablefields.note.ToString()] = string.Empty;//mac dinh la rong
            row[tablefields.ghi_chu.ToString()] = string.Empty;//mac dinh la rong
            row[tablefields.group_employee.ToString()] = string.Empty;//mac dinh la rong
            // Records the current user's id in tran_no_employee_result. The registration date is
            // set to the current time with DateTime.Now.
            row[tablefields.tran_no_employee_result.ToString()] = GARRERIAMain.UserInfo.UserID;
            row[tablefields.status.ToString()] = Status_Training.Recevied_Apply;//trang thai moi
            row[FieldManager.ngay_dang_ki] = DateTime.Now;
            return row;
        }
        /// <summary>
        /// Hàm lấy danh sách nhân viên cho category lịch trình cá nhân theo tình trạng
        /// </summary>
        /// <param name="Employee_Id">số vân tay nhân viên</param>
        /// <returns></returns>
        public static DataSet GetTrainingClassEmployee(GARRERIAMain garreRiaMain, string Employee_Id)
        {
            // The status lookup is loaded once, before the loop, and reused for every employee
            // row.
            DataTable tableTraining_status = Status_Training.GetEmpTrainingStatus(garreRiaMain);
            DataSet ds = new DataSet();
            var sqllist = "PC_SELECT_Hr_Traning_Employee";
            DbCommand dbCommand1 = garreRiaMain.DbMain.GetSqlStringCommand(sqllist);
            garreRiaMain.DbMain.AddInParameter(dbCommand1, FieldManager.Employee_Id, DbType.AnsiString, Employee_Id);
            DataTable tableEmployee = garreRiaMain.DbMain.LoadDataTable(dbCommand1, typexxxtable.HR_TRAINING_EMPLOYEE_MAIN.ToString());
            // status_name is a column added in memory to the loaded table. Each row gets the
            // status's display name, or "Un-known" when the code has no entry in the lookup.
            DataColumn columnStatusName = tableEmployee.Columns.Add(tablefields.status_name, typeof(string));
            foreach (DataRow row in tableEmployee.Rows)
            {
                var status = row[tablefields.status.ToString()];
                // The status value is written into the Select filter as a quoted code. A null
                // value is replaced with DataAccessConstant.EMPTY_STRING_VALUE before the lookup.
                string strstatus = status == null ? GARRERIA.Base.Systems.DataAccessConstant.EMPTY_STRING_VALUE : status.ToString();
                DataRow[] arrandow;
                arrandow = tableTraining_status.Select(FieldManager.Code + "='" + strstatus + "'");
                if (arrandow.Length != 0)
                {
                    row[tablefields.status_name] = arrandow[0][FieldManager.name];
                }
                else
                {
                    row[tablefields.status_name] = "Un-known";
                }
            }
            // The table is returned inside a new DataSet, under the HR_TRAINING_EMPLOYEE_MAIN
            // table name.
            ds.Tables.Add(tableEmployee);
            return ds;
        }
        public void LoadDataByTranNo(string tran_no)
        {
            // Clears the current rows before the reload so old rows are not merged with the new
            // ones.
            if (DataTable != null) { DataTable.Clear(); }
            string[] arrsql = new string[9];
            // The command text alternates fixed segments with TableNameOrig. Only the
            // Tran_No_Position parameter is bound to it, with the given tran_no.
            arrsql[0] = "PC_SELECT_HR_TRAINING_EPM,Value,";
            arrsql[1] = TableNameOrig;
            arrsql[2] = ",PC_SELECT_HR_TRAINING_COURSE,Value,";
            arrsql[3] = TableNameOrig;
            arrsql[4] = ",PC_SELECT_DAY,Value,";
            arrsql[5] = TableNameOrig;
            arrsql[6] = ",PC_SELECT_DM_EMPLOYEE,Value,";
            arrsql[7] = TableNameOrig;
            arrsql[8] = ",Value";
            var sql = string.Concat(arrsql);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Tran_No_Position, DbType.AnsiString, tran_no);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public DataTable GetListEmp(string tran_no, string TYPE)
        {
            // Binds the course number and TYPE. A null TYPE becomes an empty string, and the table
            // comes back separate from DataSet.
            string sql = "PC_SELECT_LIST_HR_TRAINING_EMPLOYEE,Value," + GARRERIAMain.BuildParameterName("TYPE") + ",Value";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Tran_No_Position, DbType.AnsiString, tran_no);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TYPE", DbType.AnsiString, TYPE ?? string.Empty);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
        }
        public DataTable GetListEmpTran(string tran_no, string TYPE)
        {
            // Same as GetListEmp except for the last segment of the command text,
            // MTRAINING_EMPLOYEE_ID instead of Value.
            string sql = "PC_SELECT_LIST_HR_TRAINING_EMPLOYEE,Value," + GARRERIAMain.BuildParameterName("TYPE") + ",MTRAINING_EMPLOYEE_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldManager.Tran_No_Position, DbType.AnsiString, tran_no);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TYPE", DbType.AnsiString, TYPE ?? string.Empty);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
        }
    }
}
