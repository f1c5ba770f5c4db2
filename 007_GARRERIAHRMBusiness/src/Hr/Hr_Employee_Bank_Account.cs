/*
 * Loads, checks and edits employee bank accounts that are valid on the server date, joined with
 * employee, organization and bank names for display. The constructors set pEmployee_ID and call
 * LoadFields and LoadData, which fill DataTable for one employee or for all of them and key it by
 * employee, bank and account number. AddNew and CheckBusinessRules work on those rows, and
 * Employee_ID_Change fills names from the HR_EMPLOYEE lookup table. That table must first be
 * loaded and keyed by LoadOtherDm, because Rows.Find needs a primary key. GetBank_Acc is a static
 * single-value query that needs no instance.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Bank_Account : GARRERIA.Base.Classes.ObjectBase
    {
        #region ==== ENUM ====

        #endregion
        #region ==== CONSTANT ====

        #endregion

        #region ==== VARIABLE ====
        /// <summary>
        /// LoadData runs its all-employees query only while this is empty; the code shown only
        /// reads it.
        /// </summary>
        private string whereClause = string.Empty;
        /// <summary>
        /// Filters LoadData and is written into each row that AddNew creates; empty means no
        /// employee filter, and new rows then get an empty EMPLOYEE_ID.
        /// </summary>
        public string pEmployee_ID = string.Empty;

        #endregion

        #region ==== Contructor ====
        /// <summary>
        /// Queries before LoadFields runs; the employee constructor below builds the fields first.
        /// </summary>
        public Hr_Employee_Bank_Account(GARRERIAMain ftsmain)
            :
            base(ftsmain, GARRERIA.Base.Business.Database.HR_EMPLOYEE_BANK_ACCOUNT)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty set to true no query runs, so DataTable is left as the base class set it.
        /// </summary>
        public Hr_Employee_Bank_Account(GARRERIAMain ftsmain,bool isempty)
            :
            base(ftsmain, GARRERIA.Base.Business.Database.HR_EMPLOYEE_BANK_ACCOUNT)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Builds only the field list; no query runs here.
        /// </summary>
        public Hr_Employee_Bank_Account(GARRERIAMain ftsmain,DataSet ds)
            :
            base(ftsmain, GARRERIA.Base.Business.Database.HR_EMPLOYEE_BANK_ACCOUNT)
        {
            LoadFields();
        }

        /// <summary>
        /// The ID is stored before LoadData runs, so the first query is already filtered to this
        /// employee.
        /// </summary>
        public Hr_Employee_Bank_Account(GARRERIAMain ftsmain, string employee_id)
            :
            base(ftsmain, GARRERIA.Base.Business.Database.HR_EMPLOYEE_BANK_ACCOUNT)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        #endregion

        #region ==== Property ====
        public string EMPLOYEE_ID
        {
            get { return pEmployee_ID; }
            set { pEmployee_ID = value; }
        }       

        #endregion

        #region ==== Public Method ====
        public override void LoadFields()
        {

            // One FieldInfo per column with its database type; IS_MAIN_ACC is the only Boolean,
            // and the name columns here come from the joins in LoadData, not from the account
            // table.
            this.FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.EMPLOYEE_ID, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.EMPLOYEE_FULL_NAME, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.EMPLOYEE_SHORT_NAME, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.ORGANIZATION_ID, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.ORGANIZATION_NAME, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.ORGANIZATION_SHORT_NAME, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.BANK_ID, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.BANK_NAME, System.Data.DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.NOTE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.ACCOUNT_NAME, System.Data.DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.ACCOUNT_NO, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.Business.Database.IS_MAIN_ACC, DbType.Boolean, false)
            };
            // These are the columns that LoadData adds through its left joins, so they exist in
            // the loaded rows but not in Hr_Employee_Bank_Account itself.
            this.ExcludedFieldList = "EMPLOYEE_FULL_NAME,EMPLOYEE_SHORT_NAME,ORGANIZATION_NAME,ORGANIZATION_SHORT_NAME,BANK_NAME";
        }
        public override void LoadData()
        {
           
            string sql = string.Empty;
            DbCommand cmd = null;
            // One server timestamp feeds every date parameter, so a row is kept only if
            // VALID_FROM_DATE <= now <= VALID_TO_DATE; with a server date of 10 March, a row valid
            // 1 January to 31 December is returned, and one ending 28 February is not.
            DateTime date_server = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
          
            // With both whereClause and pEmployee_ID empty, the unfiltered query below loads every
            // employee's currently valid accounts.
            if (string.Compare(this.whereClause, string.Empty) == 0)
            {
                if (this.pEmployee_ID.Length == 0)
                {
                    // The same date goes in under two parameter names, @Date and @Date2, so each
                    // placeholder in the WHERE text has its own parameter.
                    string[] strsql = { "SELECT second.*, Hr_Employee.EMPLOYEE_FULL_NAME,Hr_Employee.EMPLOYEE_SHORT_NAME",
                                        ",Dm_HR_Organization.ORGANIZATION_NAME,Dm_HR_Organization.ORGANIZATION_SHORT_NAME" ,
                                       ",Dm_HR_Bank.BANK_NAME" ,
                                       " FROM [Hr_Employee_Bank_Account] As second" ,
                                       " left join Hr_Employee on second.EMPLOYEE_ID = Hr_Employee.EMPLOYEE_ID",
                                       " left join Dm_HR_Organization on second.ORGANIZATION_ID = Dm_HR_Organization.ORGANIZATION_ID" ,
                                       " left join Dm_HR_Bank on second.BANK_ID = Dm_HR_Bank.BANK_ID " , " WHERE " , "second.VALID_FROM_DATE <= " ,
                                       this.GARRERIAMain.BuildParameterName("@Date") , " AND " , this.GARRERIAMain.BuildParameterName("@Date2") , " <= second.VALID_TO_DATE" };
                    sql = string.Concat(strsql);
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Date", DbType.DateTime, date_server);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Date2", DbType.DateTime, date_server);
                    // Clearing the existing table first means a reload replaces earlier rows
                    // rather than adding to them.
                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                    // The table is looked up again by name because LoadDataSet may have created it
                    // in the DataSet.
                    this.DataTable = this.DataSet.Tables[this.TableName];
                }
            }
            // This is not an else branch: any non-empty employee ID reaches this filtered query,
            // whatever whereClause holds.
            if (this.pEmployee_ID.Length > 0)
            {
               
                string[] strsql = { "SELECT second.*, Hr_Employee.EMPLOYEE_FULL_NAME,Hr_Employee.EMPLOYEE_SHORT_NAME",
                                    ",Dm_HR_Organization.ORGANIZATION_NAME,Dm_HR_Organization.ORGANIZATION_SHORT_NAME" ,
                                   ",Dm_HR_Bank.BANK_NAME" ,
                                    " FROM [Hr_Employee_Bank_Account] As second" ,
                                    " left join Hr_Employee on second.EMPLOYEE_ID = Hr_Employee.EMPLOYEE_ID",
                                    " left join Dm_HR_Organization on second.ORGANIZATION_ID = Dm_HR_Organization.ORGANIZATION_ID" ,
                                    " left join Dm_HR_Bank on second.BANK_ID = Dm_HR_Bank.BANK_ID " , " WHERE " , "second.VALID_FROM_DATE <= " ,
                                    this.GARRERIAMain.BuildParameterName("@Date") , " AND " , this.GARRERIAMain.BuildParameterName("@Date2") , " <= second.VALID_TO_DATE" ,
                                    " AND second.EMPLOYEE_ID = " , this.GARRERIAMain.BuildParameterName("@Employee_ID") };
                sql = string.Concat(strsql);
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Date", DbType.DateTime, date_server);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Date2", DbType.DateTime, date_server);
                // The employee filter is passed as a parameter, not joined into the SQL text.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_ID", DbType.String, this.pEmployee_ID);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }

            // Both queries return one row per account valid on the server date, keyed here by
            // employee, bank and account number, so one employee may hold several valid accounts.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[GARRERIA.Base.Business.Database.EMPLOYEE_ID], this.DataTable.Columns[GARRERIA.Base.Business.Database.BANK_ID], this.DataTable.Columns[GARRERIA.Base.Business.Database.ACCOUNT_NO] };
            
        }
        /// <summary>
        /// The base class creates the row, and the current employee ID is stamped on it; EndEdit
        /// commits that value so it is visible at once.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow nRow = base.AddNew();
            nRow[GARRERIA.Base.Business.Database.EMPLOYEE_ID] = this.pEmployee_ID;
            nRow.EndEdit();
            return nRow;
        }
        
        /// <summary>
        /// IsCheckSecurityNew chooses which permission set applies: the newer CRUD function code or
        /// the older function code.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_BANK_ACCOUNT;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_BANK_ACCOUNT;
            }
        }

        /// <summary>
        /// The base checks run first, then each row that is not deleted must have a non-blank
        /// employee ID and account number; the first failure throws and stops the loop.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Row numbers in error messages are 1-based and count deleted rows too, so if rows 1
            // and 2 are deleted and row 3 has no account number, the error reports row 3.
            int i = 1;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Trim makes an ID of only spaces count as missing.
                    if (string.Compare(row[GARRERIA.Base.Business.Database.EMPLOYEE_ID].ToString().Trim(), string.Empty) == 0)
                    {
                        throw new GARRERIAException(null, GARRERIA.Base.Business.ExceptionMessages.DATA_ERROR3, TableName, GARRERIA.Base.Business.Database.EMPLOYEE_ID, i);
                    }
                    bool isMainACC = Convert.ToBoolean(row[GARRERIA.Base.Business.Database.IS_MAIN_ACC]);
                    if(string.Compare(row[GARRERIA.Base.Business.Database.ACCOUNT_NO].ToString().Trim(), string.Empty) == 0)
                    {
                        throw new GARRERIAException(null, GARRERIA.Base.Business.ExceptionMessages.Acc_NoDataError, TableName, GARRERIA.Base.Business.Database.ACCOUNT_NO, i);
                    }
                    
                }
                i = i + 1;
            }
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold a table with that
        /// name, so calling this more than once does not load a second copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(GARRERIA.Base.Business.Database.DM_ORGANIZATION) < 0)
            {
                DataTable dmOrg = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIA.Base.Business.Database.DM_ORGANIZATION, GARRERIA.Base.Business.Database.ORGANIZATION_ID);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.Base.Business.Database.HR_EMPLOYEE) < 0)
            {
                DataTable hremp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.Base.Business.Database.HR_EMPLOYEE, GARRERIA.Base.Business.Database.EMPLOYEE_ID, GARRERIA.Base.Business.Database.EMPLOYEE_FULL_NAME);
                // Employee_ID_Change looks up employees with Rows.Find, which needs this primary
                // key on EMPLOYEE_ID.
                this.DataSet.Tables[GARRERIA.Base.Business.Database.HR_EMPLOYEE].PrimaryKey = new DataColumn[] { this.DataSet.Tables[GARRERIA.Base.Business.Database.HR_EMPLOYEE].Columns[GARRERIA.Base.Business.Database.EMPLOYEE_ID] };
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.Base.Business.Database.Dm_HR_ORGANIZATION) < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and adding
                // the shared instance would throw.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
              
            }

        }
        /// <summary>
        /// Reloads the organization and employee lookups with no check for existing tables; the
        /// primary key on HR_EMPLOYEE is set only in LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmOrg = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIA.Base.Business.Database.DM_ORGANIZATION, GARRERIA.Base.Business.Database.ORGANIZATION_ID);
            DataTable hremp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.Base.Business.Database.HR_EMPLOYEE, GARRERIA.Base.Business.Database.EMPLOYEE_ID, GARRERIA.Base.Business.Database.EMPLOYEE_FULL_NAME);
        }

        public override void LoadEmptyData()
        {
            // The condition 0=1 matches no rows, so only the table's columns load, giving an empty
            // table to add new rows to.
            string sqlempty = "SELECT * FROM Hr_Employee_Bank_Account where 0=1";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlempty);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, GARRERIA.Base.Business.Database.HR_EMPLOYEE_BANK_ACCOUNT);
            this.DataTable = this.DataSet.Tables[GARRERIA.Base.Business.Database.HR_EMPLOYEE_BANK_ACCOUNT];
            // The lookups are loaded straight after the empty table so that name columns can be
            // filled as rows are edited.
            this.LoadOtherDm();
        }
        /// <summary>
        /// Saving is left wholly to the base class.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }
        #endregion
        #region ==== Private Method ====       
        
        /// <summary>
        /// Fills the name columns of a row after its employee changes; the organization comes from
        /// organ_id as passed in by the caller, not from the employee record.
        /// </summary>
        public void Employee_ID_Change(DataRow row, string organ_id)
        {
            // If DataTable has no rows, nothing is looked up, the row is left as is and EndEdit is
            // not called.
            if (this.DataTable.Rows.Count > 0)
            {
               
                // The lookup uses the EMPLOYEE_ID already stored in the row, so that column must
                // be set before this method is called.
                DataRow row_Emp = this.DataSet.Tables[GARRERIA.Base.Business.Database.HR_EMPLOYEE].Rows.Find(row[GARRERIA.Base.Business.Database.EMPLOYEE_ID]);
                if (row_Emp != null)
                {
                    row[GARRERIA.Base.Business.Database.EMPLOYEE_FULL_NAME] = row_Emp[GARRERIA.Base.Business.Database.EMPLOYEE_FULL_NAME].ToString();
                    row[GARRERIA.Base.Business.Database.EMPLOYEE_SHORT_NAME] = row_Emp[GARRERIA.Base.Business.Database.EMPLOYEE_SHORT_NAME].ToString();
                    row[GARRERIA.Base.Business.Database.ORGANIZATION_ID] = organ_id;
                    row[GARRERIA.Base.Business.Database.ORGANIZATION_NAME] = GARRERIA.Base.Business.Dm_HR_Organization.GetOrganizationName(GARRERIAMain, organ_id);
                }
                // Runs whether or not the employee was found, so an unknown ID still commits the
                // row with its name columns left unchanged.
                row.EndEdit();
               
            }
        }
        #endregion
        #region ==== Static Method ====

        /// <summary>
        /// Returns one value for an employee, or an empty string when the query returns no row or a
        /// null.
        /// </summary>
        public static string GetBank_Acc(GARRERIAMain ftsmain, string employee_id)
        {
            string strSQL = GARRERIA.Base.Utilities.SQLString.GetValueBy(GARRERIA.Base.Business.Database.HR_BANK_ACC, ftsmain.BuildParameterName(GARRERIA.Base.Business.Database.EMPLOYEE_ID), "Order By VALID_FORM_DATE asc");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.Base.Business.Database.EMPLOYEE_ID, DbType.String, employee_id);
            // ExecuteScalar keeps only the first column of the first row, so when an employee has
            // several rows only one value comes back.
            object oResult = ftsmain.DbMain.ExecuteScalar(cmd);
            if (oResult != null)
            {
                // A row that exists but holds a database null comes back as DBNull rather than
                // null, so both cases are checked.
                if (oResult != System.DBNull.Value)
                {
                    return oResult.ToString();
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
