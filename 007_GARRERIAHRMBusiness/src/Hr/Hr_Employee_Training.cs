/*
 * Holds the training-course records of one employee as a DataTable inside the object's DataSet, on
 * top of ObjectBase. The constructors store the employee id, register the column metadata, and
 * then either fill the table with that employee's rows (LoadData) or load only an empty table plus
 * course, course-request and country lookup tables (LoadEmptyData and LoadOtherDm). AddNew stamps
 * the employee id and HR source type into each new row. UpdateData writes an audit log entry for
 * each added, modified or otherwise logged row before handing the save to the base class.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;
// End using
using System.Data.Common;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Training : ObjectBase
    {
        #region Contructor
        /// <summary>
        /// Employee id kept as a string; LoadData uses it as the query filter and AddNew copies it
        /// into each new row, so it must be set before either runs.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// With isempty false this loads the empty schema and lookup tables; with isempty true only
        /// the field list is registered and no table is loaded.
        /// </summary>
        public Hr_Employee_Training(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_employee_training")
		{
            this.LoadFields();
            if (!isempty) LoadEmptyData();
		}
	
		/// <summary>
		/// The id is assigned before LoadData because LoadData reads it to filter the query; this
		/// path does not load the lookup tables.
		/// </summary>
		public Hr_Employee_Training(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "hr_employee_training")
		{
            _employee_id = employee_id;
			this.LoadFields();
            this.LoadData();
		}
		
		/// <summary>
		/// Same as the id constructor, but the base receives a caller-supplied DataSet, so the
		/// table is filled into that shared DataSet and LoadOtherDm can reuse lookup tables already
		/// in it.
		/// </summary>
		public Hr_Employee_Training(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, "hr_employee_training")
		{
            _employee_id = employee_id;
			this.LoadFields();
            this.LoadData();
        }
        #endregion Contructor

        #region Public Properties
        /// <summary>
        /// Trường dữ liệu EMPLOYEE_ID
        /// </summary>
        public string EMPLOYEE_ID
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        #endregion Public Properties

        #region Public ports
        /// <summary>
        /// Rebuilds the field list from scratch on each call, fetching each column's metadata from
        /// the field manager together with the DbType the object uses for it.
        /// </summary>
        public override void LoadFields()
		{
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "course_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "source_type", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "source_code", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "source_name", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "employee_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "course_from", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "course_to", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "course_name", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "company_name", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "place", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "country_id", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "credits", DbType.Double));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "lessions", DbType.Int32));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "certificated", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "type_certificated_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "process_group_training_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "status_course_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "note", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "type_training", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "career_group_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "career_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "position_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "level_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "training_objectives_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "line_course_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "training_form_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "decision_number", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "decision_date", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "is_competition", DbType.Int16));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "majors_id", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "level_training_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "training_request_id", DbType.Int64));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "expense_amount", DbType.Int16));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "detail_course_name", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "group_language_id", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("hr_employee_training", "organization_cost", DbType.String));
			this.ExcludedFieldList = "";
		}
		
		/// <summary>
		/// Picks the permission key by security mode: the CRUD function constant when
		/// IsCheckSecurityNew is set, otherwise the older function constant.
		/// </summary>
		public override void SetRole()
		{
            if (GARRERIAMain.IsCheckSecurityNew) mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_TRAINING;
            else GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_TRAINING;
        }
		
		public override void LoadData()
		{
            // The SQL template is formatted with the physical name of the EMPLOYEE_COURSE table,
            // so the query follows whatever name GetTableName resolves.
            string strSQL = Esql.FormatString(SQLCommand.Get_Emp_Course_By_Employee_Id, GARRERIAMain.GetTableName(Tables.EMPLOYEE_COURSE));
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The employee id is held as a string but is supplied here as an Int64 parameter named
            // employee_id.
            this.GARRERIAMain.DbMain.AddInParameter(cmd,"employee_id", DbType.Int64, this._employee_id);

			// Clearing first keeps rows from an earlier load from staying next to the newly
			// fetched ones when the same object is reloaded.
			if (this.DataTable != null) this.DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,this.TableName);
			// Rebinds DataTable to the table that LoadDataSet filled under TableName in the
			// DataSet.
			this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // The empty query returns the table's columns without rows, giving a schema for
            // entering new records.
            string strSql = Esql.GetEmptyQuery(Tables.EMPLOYEE_COURSE);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are loaded only on this empty path, not in LoadData.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet lacks a table of that name, so a shared
            // DataSet that already holds it is left as is.
            if (this.DataSet.Tables.IndexOf(Tables.COURSE) < 0)
            {
                String strSQL = String.Empty;
                strSQL =Esql.GetEmptyQuery(Tables.COURSE);
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Tables.COURSE);
            }
            if (this.DataSet.Tables.IndexOf(Tables.COURSE_REQUEST) < 0)
            {
                String strSQL = String.Empty;
                strSQL = Esql.GetEmptyQuery(Tables.COURSE_REQUEST);
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Tables.COURSE_REQUEST);
            }
            if (this.DataSet.Tables.IndexOf(Tables.COUNTRY_LIST) < 0)
            {
                // The country list is added to the DataSet through the table manager in localized
                // form, ordered by the country sort field.
                DataTable tb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Tables.COUNTRY_LIST, ConstTable.COUNTRY_FIELD, Orders.COUNTRY_SORT_FIELD);
            }
        }

        public override DataRow AddNew()
        {
            // The base creates the row; the two fields below are set before EndEdit commits the
            // edit.
            DataRow row = base.AddNew();
            row[ConstField.Employee_Id] = _employee_id;
            // Marks the record as coming from the HR module, as opposed to other training sources.
            row[ConstField.Source_Type] = Training.Training_Source_Type.Moudle_Hr;
            row.EndEdit();
            return row;
        }

        public override void UpdateData()
        {
            // Logging runs before the base save because it reads each row's RowState and original
            // values, which describe the pending changes.
            CheckLog();
            base.UpdateData();
        }

        private void CheckLog()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                // Walks every row; unchanged rows that pass IsValidRow fall through both branches
                // and produce no log entry.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    // Rows that fail IsValidRow go to the else branch and are logged as deletions.
                    if (IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            // The array alternates values with message constants: table name,
                            // course lookup, employee id, course id, user id and client machine,
                            // each followed by its message key.
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, new string[]
                            {
                                Esql.EMPLOYEE_COURSE,
                                Table.DmCOURSE,
                                row[ConstField.Employee_Id].ToString(),
                                Msgs.EmployeeCourseMsg,
                                row[ConstField.Course_Id].ToString(),
                                Msgs.EmployeeCourseMsg,
                                this.GARRERIAMain.UserInfo.UserID,
                                Msgs.UserIDMsg,
                                this.GARRERIAMain.UserInfo.ClientMachineName,
                                Msgs.ClientMachineNameMsg,
                            }, false);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            // Same layout as the add entry, but with the update message after the
                            // course id.
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, new string[]
                            {
                                Esql.EMPLOYEE_COURSE,
                                Table.DmCOURSE,
                                row[ConstField.Employee_Id].ToString(),
                                Msgs.EmployeeCourseMsg,
                                row[ConstField.Course_Id].ToString(),
                                Msgs.EmployeCourse_UpdateMsg,
                                this.GARRERIAMain.UserInfo.UserID,
                                Msgs.UserIDMsg,
                                this.GARRERIAMain.UserInfo.ClientMachineName,
                                Msgs.ClientMachineNameMsg,
                            }, false);
                        }
                    }
                    else
                    {
                        // Reads the Original version, since a row in Deleted state exposes only
                        // its original values and reading the current ones would throw.
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, new string[]
                        {
                            Esql.EMPLOYEE_COURSE,
                            Table.DmCOURSE,
                            row[ConstField.Employee_Id, DataRowVersion.Original].ToString(),
                            Msgs.EmployeeCourseMsg,
                            row[ConstField.Course_Id, DataRowVersion.Original].ToString(),
                            Msgs.EmployCourseDeleteMsg,
                            this.GARRERIAMain.UserInfo.UserID,
                            Msgs.UserIDMsg,
                            this.GARRERIAMain.UserInfo.ClientMachineName,
                            Msgs.ClientMachineNameMsg,
                        }, false);
                    }
                }
            }
        }
		#endregion Public ports
	}
}
