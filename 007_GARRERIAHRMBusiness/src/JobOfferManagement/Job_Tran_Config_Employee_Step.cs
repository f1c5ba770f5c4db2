/*
 * Reads rows of the Job_Tran_Config_Employee_Step table into the inherited DataSet/DataTable, each
 * load method clearing and refilling the same table. The constructors register the column list
 * with LoadFields and, unless asked for an empty object, call LoadData at once. Filtering comes
 * from the public fields, so a caller sets Job_Tran_Id, Employee_Id, Pr_Org_Id or IsCurrent and
 * then calls LoadData again. LoadDataExpire and LoadDataByFrKeyStep take their filters as
 * arguments instead. The static GetManagerStep_ByOrder builds its own DataSet and leaves the
 * instance state untouched.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using System.Linq;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        /// <summary>
        /// LoadData runs while the filter fields still hold their empty defaults, so no filter
        /// condition is added to the query.
        /// </summary>
        public Job_Tran_Config_Employee_Step(GARRERIAMain ftsmain) :
            base(ftsmain, "Job_Tran_Config_Employee_Step")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isempty true, LoadData is skipped, so the caller can set the filter fields first
        /// and then call LoadData.
        /// </summary>
        public Job_Tran_Config_Employee_Step(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "Job_Tran_Config_Employee_Step")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm tests NoDanhmuc.
        /// </summary>
        public Job_Tran_Config_Employee_Step(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) :
            base(ftsmain, "Job_Tran_Config_Employee_Step", nodanhmuc)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        public const string Register = "Register";
        public const string Checker = "Checker";
        public const string Approver = "Approver";
        private static string PROC_GET_SELECT_BY_PRKEY = string.Empty;
        private static string PROC_GET_MANAGER_STEP_BY_FR_KEY = string.Empty;
        private static string PROC_GET_EMPLOYEE_MANAGER_APPROVE_BY_ORDER = string.Empty;
        private static string PROC_GET_EMPLOYEE_MANAGER_APPROVE_BY_ORDER_SAP = string.Empty;
        /// <summary>
        /// Copied once from the other class's static field when this type is initialised, so it
        /// does not follow later changes to that field.
        /// </summary>
        private static int SELECT_ALL = Job_Setup_ReportConfig_Employee.SELECT_ALL;

        /// <summary>
        /// Filters read by LoadData: each string is applied only when non-empty, and IsCurrent adds
        /// is_current = 1 only when true.
        /// </summary>
        public bool IsCurrent = false;
        public string Job_Tran_Id = string.Empty;
        public string Employee_Id = string.Empty;
        public string Pr_Org_Id = string.Empty;
        public string Position_Id = string.Empty;
        #region System Methods
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The order of fields here is the order in FieldCollection; each entry comes from the
            // field manager for this table.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_current", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "temp_cv_version_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "key_step", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "approve_cv_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key_step", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formcode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Config_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Config_Employee_Step_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "record_time", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "step", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "expire_time", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description_skiped", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_checker", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_done", DbType.Decimal, true));
            ExcludedFieldList = "Job_Tran_Config_Id";
        }
        public override void LoadData()
        {
            string r = PROC_GET_SELECT_BY_PRKEY;


            // Each non-empty filter adds one condition through UpdateWhereClause. For example,
            // Job_Tran_Id "J1", Employee_Id empty and IsCurrent true give the conditions
            // Job_Tran_Id = @Job_Tran_Id and is_current = 1.
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                r = SQLStringUtil.UpdateWhereClause(r, "Job_Tran_Id = @Job_Tran_Id");
            }
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                r = SQLStringUtil.UpdateWhereClause(r, "Employee_Id = @Employee_Id");
            }
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                r = SQLStringUtil.UpdateWhereClause(r, "Pr_Org_Id = @Pr_Org_Id");
            }
            if (IsCurrent)
            {
                r = SQLStringUtil.UpdateWhereClause(r, "is_current = 1");
            }
            // Newest record_time first, so row 0 is the latest step entry.
            r = SQLStringUtil.UpdateOrderByClause(r, "order by record_time desc");

            DbCommand wCommand = GARRERIAMain.DbMain.GetSqlStringCommand(r);
            // Clearing first keeps rows from an earlier load from mixing with the result of this
            // query.
            if (DataTable != null) { DataTable.Clear(); }

            // Job_Tran_Id and Employee_Id are bound even when empty and absent from the query
            // text; Pr_Org_Id is bound only when it is non-empty.
            GARRERIAMain.DbMain.AddInParameter(wCommand, "Job_Tran_Id", System.Data.DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(wCommand, "Employee_Id", System.Data.DbType.String, Employee_Id);
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(wCommand, "Pr_Org_Id", DbType.String, Pr_Org_Id);
            }
            GARRERIAMain.DbMain.LoadDataSet(wCommand, DataSet, TableName);
            // Re-points DataTable at the table filled in DataSet under TableName.
            DataTable = DataSet.Tables[TableName];
        }


        /// <summary>
        /// Loads rows whose expire_time is at or before the database server's current time and
        /// whose type_decision is 0, newest first. Each non-empty argument adds one equality
        /// filter, and IsExpire (true by default) restricts the result to is_current = 1 rows.
        /// </summary>
        public void LoadDataExpire(string IdTran, string IdEmployee, string IdPrOrg = "", bool IsExpire = true)
        {
            string Id_tran = string.IsNullOrEmpty(IdTran) ? string.Empty : "and job_tran_id = @job_tran_id";
            string Id_Employee = string.IsNullOrEmpty(IdEmployee) ? string.Empty : "and employee_id = @employee_id";
            string Id_PrOrg = string.IsNullOrEmpty(IdPrOrg) ? string.Empty : "and pr_org_id = @pr_org_id";
            string IsExpir = IsExpire ? "and is_current = 1" : string.Empty;

            // Every optional fragment starts with "and", so it can follow the fixed expire_time
            // condition; an empty fragment leaves only spare spaces. For IdTran "T1", IdEmployee
            // empty, IdPrOrg empty and IsExpire false, the conditions are expire_time <= GETDATE()
            // and job_tran_id = @job_tran_id and type_decision = 0.
            string r = "select * from [Job_Tran_Config_Employee_Step] where expire_time <= GETDATE() " + Id_tran + " " + Id_Employee + " " + Id_PrOrg + " and type_decision = 0 " + IsExpir + " order by record_time desc";

            DbCommand wCommand = GARRERIAMain.DbMain.GetSqlStringCommand(r);
            if (DataTable != null) { DataTable.Clear(); }

            // All three parameters are bound every time, including those whose fragment was left
            // out of the query.
            GARRERIAMain.DbMain.AddInParameter(wCommand, "@job_tran_id", System.Data.DbType.String, IdTran);
            GARRERIAMain.DbMain.AddInParameter(wCommand, "@employee_id", System.Data.DbType.String, IdEmployee);
            GARRERIAMain.DbMain.AddInParameter(wCommand, "@pr_org_id", System.Data.DbType.String, IdPrOrg);

            GARRERIAMain.DbMain.LoadDataSet(wCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // The condition 1 = 0 matches no row, so this fetches only the column schema, giving
            // an empty table ready for new rows.
            string r = @"select * from Job_Tran_Config_Employee_Step where 1 = 0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(r), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
            }
        }

        /// <summary>
        /// Loads every row whose fr_key_step matches, optionally narrowed to one job_tran_id,
        /// newest record_time first, using the same clear-then-fill pattern as LoadData.
        /// </summary>
        public void LoadDataByFrKeyStep(string fr_key_step, string job_tran_id = "")
        {
            string wSqlString = "select * from Job_Tran_Config_Employee_Step where fr_key_step = @fr_key_step";
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                wSqlString = SQLStringUtil.UpdateWhereClause(wSqlString, "job_tran_id = @job_tran_id");
            }

            wSqlString = SQLStringUtil.UpdateOrderByClause(wSqlString, "order by record_time desc");
            DbCommand _fr_key_stepCommand = GARRERIAMain.DbMain.GetSqlStringCommand(wSqlString);
            GARRERIAMain.DbMain.AddInParameter(_fr_key_stepCommand, "@fr_key_step", DbType.String, fr_key_step);
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                GARRERIAMain.DbMain.AddInParameter(_fr_key_stepCommand, "@job_tran_id", DbType.String, job_tran_id);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_fr_key_stepCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion
        /// <summary>
        /// Returns a DataSet with no tables at all when fr_key_step is null or empty, so callers
        /// have to check the table count before indexing. Otherwise it returns three tables:
        /// "table_all" with every row for the key, oldest first, then "table_manager" and
        /// "table_manager_sap".
        /// </summary>
        public static DataSet GetManagerStep_ByOrder(GARRERIAMain ftsmain, string fr_key_step)
        {
            DataSet ds = new DataSet();
            if (string.IsNullOrEmpty(fr_key_step))
            {
                return ds;
            }
            string wSqlString = "select * from Job_Tran_Config_Employee_Step where fr_key_step = @key_step order by record_time";
            DbCommand _SelectTheoPrkeyCommand = ftsmain.DbMain.GetSqlStringCommand(wSqlString);
            ftsmain.DbMain.AddInParameter(_SelectTheoPrkeyCommand, "@key_step", DbType.String, fr_key_step);
            // The filters below read is_current as bool and record_sap as int through Field<T>, so
            // every row needs non-null values in those columns. CopyToDataTable throws on an empty
            // sequence, which is why each filter checks Any() first and falls back to Clone(), a
            // table with the same columns and no rows. For example, 3 rows with one is_current
            // true and two record_sap 1 give table_manager 1 row and table_manager_sap 2 rows.
            DataTable ls_employee_with = ftsmain.DbMain.LoadDataTable(_SelectTheoPrkeyCommand, "table_all");

            //step current step manager.
            DataTable ls_employee_manager_approve = ls_employee_with
                .AsEnumerable().Where(r => r.Field<bool>("is_current") == true).Any()
                ? ls_employee_with.AsEnumerable().Where(r => r.Field<bool>("is_current") == true).CopyToDataTable()
                : ls_employee_with.Clone();

            //step current step employee in sap.
            DataTable ls_employee_manager_approve_sap = ls_employee_with
                .AsEnumerable().Where(r => r.Field<int>("record_sap") == 1).Any()
                ? ls_employee_with.AsEnumerable().Where(r => r.Field<int>("record_sap") == 1).CopyToDataTable()
                : ls_employee_with.Clone();
            //step all step manager
            ds.Tables.Add(ls_employee_with);
            //step current step manager
            ls_employee_manager_approve.TableName = "table_manager";
            // The filtered tables are new tables produced by CopyToDataTable or Clone, so they can
            // be added to ds beside the source table.
            ds.Tables.Add(ls_employee_manager_approve);
            //step current step manager sap
            ls_employee_manager_approve_sap.TableName = "table_manager_sap";
            ds.Tables.Add(ls_employee_manager_approve_sap);
            // Table order is fixed (all rows, current rows, record_sap rows), so callers can read
            // the tables by index or by name.
            return ds;
        }
    }
}
