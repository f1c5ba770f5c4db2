/*
 * Defines a data object for employee status records that fills a DataSet table by running query
 * text with an organization filter, date range and employee ID. The constructors call LoadFields
 * to register column metadata, and may also call LoadEmptyData, which loads the base result and
 * the lookup tables. Later calls to LoadData rebuild the query from loadStatus, Start_day and
 * End_day, so callers set those fields before reloading. LoadOtherDm adds lookup tables
 * (employees, organizations, users) to the same DataSet only when they are missing, so repeated
 * loads reuse them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Status_V2 : ObjectBase
    {
          /// <summary>
          /// Picks the extra query suffix in LoadData: "1" appends the day text, "2" the month
          /// text, and any other value, including the default empty string, appends nothing.
          /// </summary>
          public string loadStatus = string.Empty;
          /// <summary>
          /// Bound as the Start_day parameter on every LoadData call, whatever loadStatus holds;
          /// defaults to today's date.
          /// </summary>
          public DateTime Start_day = DateTime.Today;
          public DateTime End_day = DateTime.Today;
          #region "constructor"
          /// <summary>
          /// LoadEmptyData runs only when isempty is false, while LoadFields runs in both cases, so
          /// with isempty true no rows or lookup tables are loaded here.
          /// </summary>
          public Hr_Employee_Status_V2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Status_V2")
        {           
                if (!isempty)
                {
                    this.LoadEmptyData();
                }
                this.LoadFields();
           
        }

        /// <summary>
        /// Wraps a caller-supplied DataSet and table name, then always loads the base data, lookup
        /// tables and field metadata.
        /// </summary>
        public Hr_Employee_Status_V2(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Employee_Status_V2")
        {
            this.LoadEmptyData();
            this.LoadFields();
        }        
        #endregion

        #region "override"
        public override void LoadFields()
        {           
            // A fresh list is built on every call, so calling LoadFields again replaces the
            // earlier metadata instead of adding duplicate entries.
            FieldCollection = new List<FieldInfo>();
            // Each last argument reduces to its right-hand operand, since true && x equals x; here
            // p_entry_no, pr_organization_id and the created, modified and revision columns get
            // false, and every other column gets true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_v3_Employee_Status_ID", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "p_entry_no", DbType.String, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para0", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para1", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para2", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para3", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para4", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Para5", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para6", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para7", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para8", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para9", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para10", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para11", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para12", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para13", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para14", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para15", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para16", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para17", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para18", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "para19", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "p_mo_ta", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_v3_employee_id", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_organization_id", DbType.String, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_ID", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Language_Code", DbType.String, true && true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_by", DbType.String, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_date", DbType.DateTime, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_by", DbType.String, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_date", DbType.DateTime, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Revision", DbType.Int32, true && false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, true && true));
            // A comma-separated list naming two of the columns registered above.
            ExcludedFieldList = "User_ID,Language_Code";
        }      

        public override void LoadData()
        {
            // Builds "<base query> <filter> Order by p_entry_no", where every "{0}" in the
            // organization filter becomes Pr_Employee; any day or month text is appended after the
            // Order by clause.
            string fquery = string.Format("{0} {1} Order by p_entry_no ", Pr_sp_load_data_Hr_Employee_Status_V2, GetPrOrganizationFilter().Replace("{0}", "Pr_Employee"));
            if (loadStatus.Equals("1"))
            {
                fquery = string.Concat(fquery, Pr_sp_load_data_Hr_Employee_Status_V2_parament_Day);
            }
            else if (loadStatus.Equals("2"))
            {
                fquery = string.Concat(fquery, Pr_sp_load_data_Hr_Employee_Status_V2_parament_Month);
            }
            #region khoitao_Ket_noi_va_Gan_tham_so_vao_cau_lenh
            DbCommand fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(fquery);
            
                // All three parameters are added whichever suffix was chosen, so the query text
                // may use some or none of them.
                GARRERIAMain.DbMain.AddInParameter(fCmd, "Start_day", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(fCmd, "End_day", DbType.DateTime, End_day);
            // The employee ID comes from the shared system variables, so it is whichever value is
            // set there when LoadData runs.
            GARRERIAMain.DbMain.AddInParameter(fCmd, "Hr_Employee_ID", DbType.String, GARRERIAMain.SystemVars["Hr_Employee_ID"].ToString());
            #endregion 
            #region "fill data"
            // Existing rows are cleared so the reload starts from an empty table rather than
            // adding to the previous result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            
            GARRERIAMain.DbMain.LoadDataSet(fCmd, this.DataSet, this.TableName);
            // DataTable is re-read from the DataSet because the fill may have created the table
            // under TableName.
            DataTable = DataSet.Tables[this.TableName];
            #endregion
        }


        public override void LoadEmptyData()
        {
            // Clears any earlier rows before the base query runs, matching the reset in LoadData.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // Uses the base query text alone, with no organization filter, ordering or parameters.
            string fquery = Pr_sp_load_data_Hr_Employee_Status_V2;
            #region khoitao_Ket_noi

            DbCommand fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(fquery);
            #endregion
            #region "fill data"
            
            GARRERIAMain.DbMain.LoadDataSet(fCmd, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // The lookup tables are attached here, so every constructor path that calls
            // LoadEmptyData also loads them.
            LoadOtherDm();
            #endregion
           
        }

        public override void SetRole()
        {
            // Ties this object to the employee status CRUD function.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_STATUS;
        }

        public override void LoadOtherDm()
        {
            // The base lookups load first, so any tables they add are already present when the
            // checks below run.
            base.LoadOtherDm();
            // IndexOf returns -1 for an absent table, so each lookup is loaded at most once per
            // DataSet.
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                DataTable fHr_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", PrimaryKey, ScreenTableInfo[0].ToString());
            }
            if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataTable fPr_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization", this.PrimaryKey, ScreenTableInfo[0].ToString());
            }

            if (this.DataSet.Tables.IndexOf("Pr_Employee") < 0)
            {
                DataTable fPr_Employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Employee", this.PrimaryKey, ScreenTableInfo[0].ToString());
            }
            // This organization table comes from the object held on GARRERIAMain rather than from
            // a database load.
            if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
            {
                // A copy is added so that this DataSet does not share the table object held on
                // GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("User") < 0)
            {
                // Only four user columns are read, which keeps the lookup small.
                string fsql = " Select User_ID,User_No,User_Name,Status from [User] ";

                DataTable fUser = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "User", this.PrimaryKey, ScreenTableInfo[0].ToString(), fsql);
                DataTable fDataTable = this.DataSet.Tables["User"];
                DataColumn[] fPrimaryKeys = new DataColumn[1];
                fPrimaryKeys[0] = this.DataSet.Tables["User"].Columns["User_ID"];
                // Setting User_ID as the key lets callers find a user row with Rows.Find by ID.
                fDataTable.PrimaryKey = fPrimaryKeys;
            }
            // Runs only if the Pr_Organization table is still missing at this point.
            if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataTable fPr_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization", this.PrimaryKey, ScreenTableInfo[0].ToString());
            }
        }  
        #endregion
    }
}
