/*
 * Reads and edits rows of HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL as an ObjectBase subclass,
 * filling a table of the same name in the shared DataSet and exposing it through DataTable.
 * LoadData builds its query and parameters from the public filter fields and the inherited
 * Condittion at call time, so callers must set those fields before calling it. LoadFields declares
 * the column list with types, and only the three key columns EMPLOYEE_ID, FR_KEY and
 * EVALUATION_KPI_ID are passed false as the last flag. LoadEmptyData and LoadDataByID fill the
 * same table and then bring in the employee lookup table. AddNew seeds new rows from the same
 * filter fields and the current user.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

using System;

using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Employee_Contract_Evaluation_Detail : ObjectBase
    {
        /// <summary>
        /// When true and Employee_Id is set, LoadData matches the employee against
        /// MODIFIED_BY_EMPLOYEE instead of EMPLOYEE_ID; with an empty Employee_Id it has no effect.
        /// </summary>
        public bool Is_History = false;
        /// <summary>
        /// Used as a LoadData filter and written into EMPLOYEE_ID by AddNew, even when it is still
        /// empty.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Used as a LoadData filter; AddNew copies it into FR_KEY only when it is not empty.
        /// </summary>
        public string Fr_key = string.Empty;
        /// <summary>
        /// Used only as a LoadData filter; AddNew does not copy it into new rows.
        /// </summary>
        public string Evaluation_Kpi_Id = string.Empty;

        /// <summary>
        /// With isempty false, LoadData runs inside the constructor, before a caller can set
        /// Fr_key, Employee_Id or Evaluation_Kpi_Id, so none of those filters apply to that first
        /// load. LoadFields runs in both cases.
        /// </summary>
        public Hr_Employee_Contract_Evaluation_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        /// <summary>
        /// Same as the other constructor, but also hands NoDanhMuc to the base constructor.
        /// </summary>
        public Hr_Employee_Contract_Evaluation_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL", NoDanhMuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again rebuilds the columns
            // instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDICATORS_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MANUAL_EVALUATION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE5", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_CONFIRM", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE13", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE14", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE15", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE16", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE17", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE18", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE19", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE20", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE21", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE22", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE23", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE24", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE25", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE26", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE27", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE28", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE29", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_EMPLOYEE30", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY_ALL", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_EMPLOYEE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "V_TARGET_CONFIRM", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "V_WEIGHT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_MONTH_TARGET", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN_YEAR_MONTH_TARGET", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SELECT_APPROACH_L2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SELECT_APPROACH_L3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT_IN_YEAR_MONTH_TARGET", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT_LASTMONTH_TARGET", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT_LASTMONTH_TARGET_NEW", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SELECT_APPROACH_EMPLOYEE_L2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SELECT_APPROACH_EMPLOYEE_L3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SELECT_APPROACH_CONFIRM_L2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SELECT_APPROACH_CONFIRM_L3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "V_RESULT_CONFIRM_L2", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "V_RESULT_CONFIRM_L3", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "V_TARGET_EMPLOYEE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY_EMPLOYEE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_EMPLOYEE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_KPI_ID", DbType.String, false));
            // Pipe-delimited with a pipe at both ends, so every listed name is wrapped in
            // delimiters. It also names CREATED_DATE and AUTOID, which are not in FieldCollection.
            this.ExcludedFieldList = "|MODIFIED_DATE|CREATED_DATE|AUTOID|CREATED_BY_NAME|MODIFIED_BY_NAME|MODIFIED_EMPLOYEE_NAME|";
        }
        public override void LoadData()
        {
            string sql = "SELECT * FROM HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL";
            // The first clause depends on Fr_key: either the FR_KEY condition or the parameterless
            // AddWhere. Every later clause is appended with AND.
            if (!string.IsNullOrEmpty(Fr_key))
            {
                sql = sql.AddWhere("FR_KEY = @FR_KEY", " AND ");
            }
            else
            {
                sql = sql.AddWhere();
            }
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                // Both branches use the same @EMPLOYEE_ID placeholder, so the single
                // AddInParameter below serves either column.
                if(Is_History)
                    sql = sql.AddWhere("MODIFIED_BY_EMPLOYEE = @EMPLOYEE_ID" , " AND ");
                else
                    sql = sql.AddWhere("EMPLOYEE_ID = @EMPLOYEE_ID" , " AND ");

            }
            if (!string.IsNullOrEmpty(Evaluation_Kpi_Id))
            {
                sql = sql.AddWhere("EVALUATION_KPI_ID = @EVALUATION_KPI_ID", " AND ");
            }
            // Every @ in Condittion becomes a single quote, so callers write @ in place of quotes.
            // For example, STATUS = @A@ becomes STATUS = 'A'. The text goes into the SQL as-is,
            // and it cannot carry @-parameters.
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql = sql.AddWhere(Condittion.Replace("@", "'"), " AND ");
            }

            // Always added last. It drops any row whose UID has a matching row in the _Temp table
            // with Status 0 or 3. NOLOCK lets that lookup read without taking shared locks.
            sql = sql.AddWhere("NOT EXISTS(SELECT TOP 1 1 FROM HR_Employee_Contract_Evaluation_Detail_Temp WITH (NOLOCK) WHERE Uid = HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL.UID AND Status IN (0,3))");

            DbCommand DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Parameters are added under exactly the same tests as their clauses, so every
            // placeholder in the SQL has a value and no unused parameter is sent.
            if (!string.IsNullOrEmpty(Fr_key))
            {
                this.GARRERIAMain.DbMain.AddInParameter(DbCommand, "@FR_KEY", DbType.String, Fr_key);
            }
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                this.GARRERIAMain.DbMain.AddInParameter(DbCommand, "@EMPLOYEE_ID", DbType.String, Employee_Id);
            }
            if (!string.IsNullOrEmpty(Evaluation_Kpi_Id))
            {
                this.GARRERIAMain.DbMain.AddInParameter(DbCommand, "@EVALUATION_KPI_ID", DbType.String, Evaluation_Kpi_Id);
            }
            // DataTableCollection returns null for a missing name, so the first load skips this
            // step. Later loads empty the old rows so that LoadDataSet fills a clean table instead
            // of mixing in earlier results.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet
                (
                    DbCommand, this.DataSet, this.TableName
                );
            // The reference is read again after filling, because on the first load the table only
            // exists once LoadDataSet has created it. Unlike the two loaders below, LoadData does
            // not call LoadOtherDm.
            this.DataTable = this.DataSet.Tables[this.TableName];

        }
        public override void LoadEmptyData()
        {
            // 1=2 is never true, so the query returns the table's columns with zero rows, which
            // gives a blank table ready for AddNew.
            string sql = "SELECT * FROM " + this.TableName + " WHERE 1=2";
            DbCommand DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet
                (
                    DbCommand, this.DataSet, this.TableName
                );

            this.DataTable = this.DataSet.Tables[this.TableName];

            //Load Danh muc & Lookup edit khac can thiet
            this.LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id is matched through the @AUTO_ID parameter, not spliced into the text; only
            // the table name is substituted.
            string sql = SQLAutoString.Trim("SELECT * FROM $TABLE_NAME WHERE AUTO_ID = @AUTO_ID".Replace("$TABLE_NAME", this.TableName));
            DbCommand DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The id is always sent as a string through ToString, so a null idvalue throws here
            // before any query runs.
            this.GARRERIAMain.DbMain.AddInParameter(DbCommand, "@AUTO_ID", DbType.String, idvalue.ToString());
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet
                (
                    DbCommand, this.DataSet, this.TableName
                );

            this.DataTable = this.DataSet.Tables[this.TableName];

            //Load Danh muc & Lookup edit khac can thiet
            this.LoadOtherDm();

        }
        /// <summary>
        /// Loads the HR_EMPLOYEE table (EMPLOYEE_ID, EMPLOYEE_NAME) into the same DataSet only when
        /// NoDanhmuc is false. IndexOf returns -1 for an absent table, so an HR_EMPLOYEE table
        /// already in the DataSet is reused and not loaded again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    DataTable db = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID", "EMPLOYEE_NAME");
                }

            }
        }
        /// <summary>
        /// Builds on the base row, then sets EMPLOYEE_ID from Employee_Id. FR_KEY is set only when
        /// Fr_key is not empty. Both timestamps come from the local clock and MODIFIED_BY from the
        /// current user. EVALUATION_KPI_ID is left for the caller to fill.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            dr["EMPLOYEE_ID"] = this.Employee_Id;

            if (!string.IsNullOrEmpty(Fr_key))
            {
                dr["FR_KEY"] = Fr_key;
            }
            dr["CREATED_DATE"] = DateTime.Now;
            dr["MODIFIED_DATE"] = DateTime.Now;
            dr["MODIFIED_BY"] = this.GARRERIAMain.UserInfo.UserID;

            return dr;
        }

        /// <summary>
        /// Binds this object to its own CRUD entry in MIRORIAFunctionCollection.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_EVALUATION_DETAIL;
        }
    }
}
