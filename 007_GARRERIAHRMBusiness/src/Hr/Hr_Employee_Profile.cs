/*
 * Loads and holds employee profile rows from HR_EMPLOYEE_PROFILE in a shared DataSet, together
 * with lookup tables for roles, subsystems, units, leave rules and user roles. Constructors set
 * the employee key, then call LoadData to query the rows for that key and LoadFields to register
 * column descriptions with the base object. LoadEmptyData loads the table schema without rows and
 * then runs LoadOtherDm, which fills any lookup tables not yet present. LoadOtherDm and RefreshDm
 * use GetRoleName to turn role keys into comma-separated names. LoadData and GetRoleName read
 * SECURITY_ROLE from the DataSet but do not load it themselves.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using GARRERIA.Base.Classes;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using Newtonsoft.Json;
    using Microsoft.Win32;
    using GARRERIA.Base.Utilities;
    public partial class Hr_Employee_Profile : ObjectBase
    {
        /// <summary>
        /// Key that LoadData binds into its query; an empty value is still sent as the parameter.
        /// </summary>
        string __EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// Held only for callers through the CANDIDATES_ID property; no query here reads it.
        /// </summary>
        string __CANDIDATES_ID = string.Empty;
        string __PROFILE_ID = string.Empty;

        #region "Constructor"
        public Hr_Employee_Profile(GARRERIAMain ftsmain) : base(ftsmain, "HR_EMPLOYEE_PROFILE")
        {
            // With no employee key set yet, this first load binds an empty EMPLOYEE_ID.
            LoadData();
            LoadFields();
        }
        public Hr_Employee_Profile(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_EMPLOYEE_PROFILE")
        {
            // Passing true skips the query, so the object starts with field descriptions but no
            // loaded rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Employee_Profile(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_EMPLOYEE_PROFILE")
        {
            // Uses the caller's DataSet as given and runs no query, so the rows are whatever that
            // DataSet already holds.
            LoadFields();
        }
        public Hr_Employee_Profile(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "HR_EMPLOYEE_PROFILE")
        {
            this.__EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }
        public Hr_Employee_Profile(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            :
            base(ftsmain, ds, "HR_EMPLOYEE_PROFILE")
        {
            this.__EMPLOYEE_ID = employee_id;
            // In this overload the fields are registered before the rows are loaded, while the
            // employee_id overload without a DataSet loads first.
            LoadFields();
            LoadData();
        }
        public string EMPLOYEE_ID
        {
            get { return this.__EMPLOYEE_ID; }
            set { this.__EMPLOYEE_ID = value; }
        }
        public string CANDIDATES_ID
        {
            get { return this.__CANDIDATES_ID; }
            set { this.__CANDIDATES_ID = value; }
        }
        #endregion
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it twice does not
        /// duplicate entries; each field is looked up by table and column name with its DbType.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELATIVE_CODE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELATIVE_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUSINESS_PHONE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MBI_CODE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIONS", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISTRICT_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRECINCT_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MOBILE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USERPASS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MBI_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGISTER_DATE", DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_ID", DbType.String, false));
            
            // Comma-joins the ID and identity field names so the base object leaves both columns
            // out of its field handling.
            base.ExcludedFieldList = this.ID_FIELD + "," + this.IDENTITY_FIELD;
        }

        /// <summary>
        /// Queries rows for the current employee key with a bound parameter rather than string
        /// concatenation, then fills each row's ROLE_NAME from the SECURITY_ROLE table.
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            sql = "SELECT *  FROM HR_EMPLOYEE_PROFILE WHERE EMPLOYEE_ID = " + base.GARRERIAMain.GetParameterName("EMPLOYEE_ID");
            dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, this.__EMPLOYEE_ID);

            // Clearing first keeps a reload from adding the new rows to rows left over from an
            // earlier load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];

            foreach (DataRow dr in this.DataTable.Rows)
            {

                // Rows with a blank ROLE_ID are skipped, and rows whose ROLE_ID has no match in
                // SECURITY_ROLE keep their existing ROLE_NAME.
                if (!string.Equals(dr["ROLE_ID"].ToString(), string.Empty))
                {
                    // Rows.Find searches by the table's primary key, so SECURITY_ROLE must have a
                    // key defined on ROLE_ID.
                    DataRow _dr = base.DataSet.Tables["SECURITY_ROLE"].Rows.Find(dr["ROLE_ID"].ToString());
                    if (_dr != null)
                    {
                        dr["ROLE_NAME"] = _dr["ROLE_NAME"].ToString();
                    }
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1=-1 is never true, so the query returns the column schema with zero
            // rows.
            string sql = "SELECT *  FROM HR_EMPLOYEE_PROFILE WHERE 1=-1";
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
            // Lookup tables are loaded after the empty table so that a new-record screen still has
            // its lists.
            this.LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {

            // Builds the SQL from the configured ID column and its provider-specific parameter
            // name, so the same method works whatever IdField is.
            string sql = Functions.BindParameter("SELECT * FROM HR_EMPLOYEE_PROFILE WHERE {0}= {1}", this.IdField, "XXX", base.GARRERIAMain.BuildParameterName(this.IdField));
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is typed by IdFieldType, so idvalue must be convertible to that type.
            base.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Picks the permission constant according to which security scheme the main object reports
        /// as active.
        /// </summary>
        public override void SetRole()
        {
            if (base.GARRERIAMain.IsCheckSecurityNew)
            {
                base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INFO_PROFILE;
            }
            else
            {
                base.GARRERIAFunction = GARRERIAFunctionCollection.HR_INFO_PROFILE;
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet does not already contain it, so
            // repeated calls do not reload data.
            if (base.DataSet.Tables.IndexOf("SECURITY_ROLE") < 0)
            {
                DataTable SECURITY_ROLE = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "SECURITY_ROLE", "ROLE_ID", "FUNCTIONS", "SCREENS");
                foreach (DataRow dr in base.DataSet.Tables["SECURITY_ROLE"].Rows)
                {
                    // Deleted rows are skipped because reading their current values would throw.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        string result = string.Empty;
                        string roleId = dr["ROLE_ID"].ToString();
                        string[] values = Functions.ParseStringbySymbol(dr["FUNCTIONS"].ToString(), ",");

                        // Steps back two at a time from the last entry, reading only every other
                        // value; for values a,b,c,d it reads d then b.
                        for (int i = values.Length - 1; i >= 0; i -= 2)
                        {
                            // Blank entries and the role's own ID are left out, so a role is never
                            // listed as part of itself.
                            if (!string.Equals(values[i], string.Empty) && !string.Equals(values[i], roleId))
                            {
                                string roleName = this.GetRoleName(values[i]);
                                result = string.Equals(result, string.Empty) ? roleName : result + "," + roleName;
                            }
                        }
                        if (result.Length > 0)
                        {
                            // The collected names are placed before the row's own ROLE_NAME; if
                            // none were collected, SCREENS_NAME is left unchanged.
                            dr["SCREENS_NAME"] = result + "," + dr["ROLE_NAME"].ToString();
                        }
                        dr.EndEdit();
                        // AcceptChanges marks the row Unchanged, so the computed SCREENS_NAME is
                        // not saved back as an edit.
                        dr.AcceptChanges();
                    }
                }
            }
            if (base.DataSet.Tables.IndexOf("SUBSYSTEM") < 0)
            {
                DataTable SUBSYSTEM = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "SUBSYSTEM", "CHANGE_NEW_DATE");
            }
            if (base.DataSet.Tables.IndexOf("HR_UNIT") < 0)
            {
                DataTable HR_UNIT = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "HR_UNIT", "CHANGE_NEW_DATE");
            }
            if (base.DataSet.Tables.IndexOf("HR_EMPLOYEE_LEAVERULE") < 0)
            {
                DataTable HR_EMPLOYEE_LEAVERULE = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_EMPLOYEE_LEAVERULE", "ROLE_ID", "CHANGE_NEW_DATE");
            }
            if (base.DataSet.Tables.IndexOf("SECURITY_USER_ROLE") < 0)
            {
                DataTable SECURITY_USER_ROLE = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SECURITY_USER_ROLE", "ROLE_ID", "CHANGE_NEW_DATE");
            }

        }

        /// <summary>
        /// Reloads SECURITY_ROLE without checking whether it already exists and recomputes
        /// SCREENS_NAME using the same alternate-entry walk as LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            
            DataTable SECURITY_ROLE = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SECURITY_ROLE", "ROLE_ID", "FUNCTIONS");       
            foreach (DataRow dr in base.DataSet.Tables["SECURITY_ROLE"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    string result = string.Empty;
                    string _UserName = dr["ROLE_ID"].ToString();
                    string[] values = Functions.ParseStringbySymbol(dr["FUNCTIONS"].ToString(), ",");
                
                    for (int i = values.Length - 1; i >= 0; i -= 2)
                    {
                        if (!string.Equals( values[i], string.Empty))
                        {
                            if (!string.Equals( values[i], _UserName))
                            {
                                if (string.Equals( result, string.Empty))
                                {
                                    result = this.GetRoleName(values[i]);
                                }
                                else
                                {
                                    result = result + "," + this.GetRoleName(values[i]);
                                }
                            }                            
                        }
                    }
                    if (result.Length > 0)
                    {
                        // Unlike LoadOtherDm, this prefixes the existing SCREENS_NAME value
                        // instead of ROLE_NAME, so each call adds the names again in front of the
                        // previous text.
                        dr["SCREENS_NAME"] = result + "," + dr["SCREENS_NAME"].ToString() ;
                    }
                    dr.EndEdit();
                    dr.AcceptChanges();                    
                }                
            }
        }

        /// <summary>
        /// Creates no row and returns null to the caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = null;
            return dr;
        }

        /// <summary>
        /// Looks up a role by primary key and returns its ROLE_NAME only when the row exists and
        /// its ROLE_ID is not blank after trimming; otherwise returns an empty string.
        /// </summary>
        string GetRoleName(string _strid)
        {
            DataRow _dr = base.DataSet.Tables["SECURITY_ROLE"].Rows.Find(_strid);
            if (_dr != null)
            {
                if (_dr["ROLE_ID"].ToString().Trim().Length > 0)
                    return _dr["ROLE_NAME"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the ROLE_ID of the first non-deleted role whose ROLE_ID is blank after trimming,
        /// or an empty string if there is none.
        /// </summary>
        string FindRoleIdWithoutName()
        {
            foreach (DataRow dr in this.DataSet.Tables["SECURITY_ROLE"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["ROLE_ID"].ToString().Trim().Length == 0)
                    {
                        return dr["ROLE_ID"].ToString();
                    }
                }
            }
            return string.Empty;
        }
    }
}
