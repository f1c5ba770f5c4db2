/*
 * Reads and creates salary-level rows for one employee, one salary type and one PR_KEY_HR value,
 * keeping them in the table named by HR_SALARY_LEVEL_TABLE inside the base object's data set. The
 * two constructors that take identifiers store them before calling LoadFields and LoadData,
 * because LoadData's query filters on all three. AddNew stamps the same three values onto each new
 * row. Moving to the next or previous record filters only on the employee and a non-null
 * PR_KEY_HR, so those moves do not use the salary type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Salary_Level : ObjectBase
    {
        Guid _PR_KEY_HR;
        string _Employee_id = string.Empty;
        /// <summary>
        /// These two hold column names, not values. They are used only to build the
        /// record-navigation filter.
        /// </summary>
        string _Item_id = @"EMPLOYEE_ID";
        string _TranItem_id = @"PR_KEY_HR";

        string _SALARY_TYPE_ID = "";
        string _PR_ORGANIZATION_ID = "";
        DateTime _EFFECTIVE_DATE = DateTime.Today;
        public Hr_Salary_Level(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableNames.HR_SALARY_LEVEL_TABLE)
        {
            // In this constructor no employee, salary type or parent key is set. So when isempty
            // is false, LoadData runs with the fields' initial values, and it runs before
            // LoadFields.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Salary_Level(GARRERIAMain ftsmain, string employee_id, string salarytype_id, Guid pr_key_hr)
            : base(ftsmain, TableNames.HR_SALARY_LEVEL_TABLE)
        {
            _Employee_id = employee_id;
            _SALARY_TYPE_ID = salarytype_id;
            _PR_KEY_HR = pr_key_hr;
            LoadFields();
            LoadData();

        }
        /// <summary>
        /// The caller's DataSet is handed to the base. Only the employee is set here, so LoadData
        /// filters with the initial salary type and PR_KEY_HR values.
        /// </summary>
        public Hr_Salary_Level(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, TableNames.HR_SALARY_LEVEL_TABLE)
        {
            _Employee_id = employee_id;
           
            LoadFields();
            LoadData();

        }
        public Guid PR_KEY_HR
        {
            get
            {
                return this._PR_KEY_HR;
            }
            set
            {
                this._PR_KEY_HR = value;
            }
        }
        public string EMPLOYEE_ID
        {
            get
            {
                return this._Employee_id;
            }
            set
            {
                this._Employee_id = value;
            }
        }
        public string Salary_Type_ID
        {
            get
            {
                return this._SALARY_TYPE_ID;
            }
            set
            {
                this._SALARY_TYPE_ID = value;
            }
        }
        public string PR_ORGANIZATION_ID
        {
            get
            {
                return _PR_ORGANIZATION_ID;
            }
            set
            {
                this._PR_ORGANIZATION_ID = value;
            }
        }
        public DateTime Effective_Date
        {
            get
            {
                return this._EFFECTIVE_DATE;
            }
            set
            {
                this._EFFECTIVE_DATE = value;
            }
        }
       
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling it again replaces the ten field
            // descriptions instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_TYPE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LASTEDIT_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LASTEDIT_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFECTIVE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_HR", DbType.Guid, true));
        }

        public override void SetRole()
        {

        }

        public override void LoadOtherDm()
        {

        }

        public override void RefreshDm()
        {

        }
        public override void LoadData()
        {
            // The BeginParamLitgeral prefix is joined to each column name so the placeholders
            // match the parameters added below. If the prefix were "@", the query would read "...
            // WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND SALARY_TYPE_ID = @SALARY_TYPE_ID AND PR_KEY_HR
            // = @PR_KEY_HR".
            string strsql = string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3} = {4} AND {5} = {6}",
                  this.TableName,
                  @"EMPLOYEE_ID",
                  GARRERIAMain.BeginParamLitgeral + @"EMPLOYEE_ID",
                  @"SALARY_TYPE_ID",
                  GARRERIAMain.BeginParamLitgeral + @"SALARY_TYPE_ID",
                  @"PR_KEY_HR",
                  GARRERIAMain.BeginParamLitgeral + @"PR_KEY_HR");

            DbCommand DbComand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(DbComand, @"EMPLOYEE_ID", DbType.String, _Employee_id);
            GARRERIAMain.DbMain.AddInParameter(DbComand, @"SALARY_TYPE_ID", DbType.String, Salary_Type_ID);
            GARRERIAMain.DbMain.AddInParameter(DbComand, @"PR_KEY_HR", DbType.Guid, PR_KEY_HR);
            // Clearing the existing rows before the fill makes a reload replace the table's
            // contents instead of adding to them.
            if (DataTable != null) { this.DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(DbComand, DataSet, this.TableName);
            // The table reference is fetched again after the fill, because on the first load
            // DataTable may still be null before LoadDataSet fills the named table.
            DataTable = DataSet.Tables[this.TableName];
        }
        public override DataRow AddNew()
        {

            // The base creates the row. The identifiers are then copied in, and EndEdit ends the
            // edit on the row.
            DataRow dr = base.AddNew();
            dr[@"EMPLOYEE_ID"] = _Employee_id;
            dr[@"SALARY_TYPE_ID"] = _SALARY_TYPE_ID;
            // The added row takes the value held in PR_KEY_HR, so it stays linked to that parent.
            dr[@"PR_KEY_HR"] = _PR_KEY_HR;
            dr.EndEdit();
            return dr;
        }
        public override void LoadNextRecord()
        {
            string strwhere;
            // The value is written into the filter text, so single quotes are doubled. For
            // employee O'Neil and the stored column names, the filter becomes "EMPLOYEE_ID =
            // 'O''Neil' AND PR_KEY_HR IS NOT NULL". A null employee becomes an empty quoted value.
            strwhere = string.Format(@"{1} = '{0}' AND {2} IS NOT NULL",
                (_Employee_id ?? string.Empty).Replace("'", "''"),
                _Item_id,
                _TranItem_id
                );
            Condittion = strwhere; base.LoadNextRecord();
        }



        public override void LoadPreviousRecord()
        {
            string strwhere;
            strwhere = string.Format(@"{1} = '{0}' AND {2} IS NOT NULL",
                (_Employee_id ?? string.Empty).Replace("'", "''"),
                _Item_id,
                _TranItem_id
                );
            // The filter is the same one LoadNextRecord builds, so moving in either direction
            // stays within the same employee's rows.
            Condittion = strwhere;
            base.LoadPreviousRecord();
        }


    }
}
