/*
 * Provides record classes built on ObjectBase: each binds to one table, sets IsCheckId, and
 * declares its field list in LoadFields. Each class has three constructors. One always loads data,
 * the others skip the load when is_empty is true, and one of them passes no_dm to the base; all
 * three finish with LoadFields, so FieldCollection is set even on empty instances.
 * Asm_MT_Ticket_Job_History can also query rows by parent key into the shared DataSet and then
 * call LoadOtherDm, which adds lookup tables to that DataSet only when they are absent.
 * Dm_Assets_Statistics declares only an empty constructor.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Working_Status : ObjectBase
    {
        /// <summary>
        /// Always loads the table's data before building the field list, so this form always
        /// queries the database.
        /// </summary>
        public Asm_Working_Status(GARRERIAMain ftsmain)
            : base(ftsmain, DatabaseFieldTable.WORKING_STATUS)
        {
            IsCheckId = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With is_empty set, only the field list is built and no rows are loaded; no_dm is handed
        /// to the base constructor, unlike the two-argument forms.
        /// </summary>
        public Asm_Working_Status(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, DatabaseFieldTable.WORKING_STATUS, no_dm)
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }
        public Asm_Working_Status(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, DatabaseFieldTable.WORKING_STATUS)
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it again does not
        /// duplicate entries; the entries keep the order in which they are added.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.STATUS_WORK_ID1, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.STATUS_WORK_ID2, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.ORD, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.CON_SUMARY, System.Data.DbType.Int16, false));
        }
    }

    /// <summary>
    /// Unlike the other two record classes, this one overrides LoadOtherDm and adds queries
    /// filtered by the parent key FR_KEY.
    /// </summary>
    public class Asm_MT_Ticket_Job_History : ObjectBase
    {
        public Asm_MT_Ticket_Job_History(GARRERIAMain ftsmain)
            : base(ftsmain, DatabaseFieldTable.MT_TICKET_JOB_HISTORY)
        {
            IsCheckId = true;
            LoadData();
            LoadFields();
        }

        public Asm_MT_Ticket_Job_History(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, DatabaseFieldTable.MT_TICKET_JOB_HISTORY, no_dm)
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }
        public Asm_MT_Ticket_Job_History(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, DatabaseFieldTable.MT_TICKET_JOB_HISTORY)
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch; the two date fields come first, then the rest in a
        /// fixed order.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.REPORT_CUSTOMER, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.UPDATE_PROBLEM, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.REPORTER, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.NAME, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.EMPLOYEE_ID, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.STATUS_ID, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.TYPE_UPDATE, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.WORKING_STATUS, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.NUMBER_TICKET_HISTORY, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.ORD, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.DESCRIPTIONS_REPORTER, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.DESCRIPTION, System.Data.DbType.Int16, false));
        }
        /// <summary>
        /// Adds each lookup table to the shared DataSet only when IndexOf returns a negative value,
        /// meaning the table is not yet present. Repeated loads by key therefore fetch each lookup
        /// table once, and tables already placed there by other code are reused.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf(DatabaseFieldTable.MT_TICKET) < 0)
            {
                // The returned table is kept in a local that is never read, so the call matters
                // only because it adds the table to DataSet.
                DataTable dtAsm_MtDm_Ticket = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DatabaseFieldTable.MT_TICKET, DatabaseFieldInfo.EID, DatabaseFieldInfo.TICKET_ID);
            }
            if (base.DataSet.Tables.IndexOf(DatabaseFieldTable.USERS) < 0)
            {
                DataTable dtAsm_MtDm_Users = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DatabaseFieldTable.USERS, DatabaseFieldInfo.REPORT_USER_ID, string.Empty);
            }
            if (base.DataSet.Tables.IndexOf(DatabaseFieldTable.EXT_LIST_VALUE) < 0)
            {
                DataTable dtAsm_MtDm_Ext_List_Value = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DatabaseFieldTable.EXT_LIST_VALUE, DatabaseFieldInfo.TTLV_ID, string.Empty);
            }
            if (base.DataSet.Tables.IndexOf(DatabaseFieldTable.MTDM_EXTLIST_INFO_TTLT) < 0)
            {
                // The row filter joins the organization filter with the PR organization filter
                // using "and". Every occurrence of "WHERE" in the second filter is removed, so a
                // value such as "WHERE X = 1" becomes " X = 1" and can sit inside the parentheses;
                // String.Replace is ordinal and case-sensitive, so "where" in lowercase is kept.
                DataTable dtAsm_MtDm_Mtdm_Extlist_Info_Ttlt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DatabaseFieldTable.MTDM_EXTLIST_INFO_TTLT, DatabaseFieldInfo.ROLE_ID_INPUT, string.Format(@"{0} and ({1})", this.GetOrganizationFilter(), this.GetPrOrganizationFilter().Replace("WHERE", "")));
            }
        }
        /// <summary>
        /// Fills the DataSet table named TableName with the rows whose FR_KEY matches, rebinds
        /// DataTable to that table, and then makes sure the lookup tables are present.
        /// </summary>
        public void LoadDataByFrkey(object fr_key)
        {
            string SQL = "SELECT * FROM " + base.TableName + " WHERE FR_KEY = @FR_KEY";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // fr_key is converted with ToString before binding, so a null key throws a
            // NullReferenceException before any query runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, DatabaseFieldInfo.FR_KEY, DbType.Int64, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Follows the same path as LoadDataByFrkey, except that the rows can also be narrowed to
        /// the current user's own reports.
        /// </summary>
        public void LoadDataByProcess(object fr_key, string Employee)
        {
            string SQL = "SELECT * FROM " + base.TableName + " WHERE FR_KEY = @FR_KEY";
            // The employee filter SQLString.REPORTER_DM is appended only when the given Employee
            // equals the current user's EmployeeId and that id is not empty; in every other case
            // the query returns all rows for the parent key.
            bool byReporter = false;
            // The string == operator compares by value; for example, with Employee "42" and a
            // current EmployeeId of "42", the reporter filter is applied.
            if (Employee == GARRERIAMain.UserInfo.EmployeeId)
            {
                if (Employee != string.Empty)
                {
                    SQL = SQL + SQLString.REPORTER_DM;
                    byReporter = true;
                }
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, DatabaseFieldInfo.FR_KEY, DbType.Int64, fr_key.ToString());
            // The EMPLOYEE_ID parameter is bound only when the reporter filter text was appended,
            // which keeps the command's parameters matched to its SQL. It binds
            // UserInfo.EmployeeId, which equals Employee whenever this branch runs.
            if (byReporter)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, DatabaseFieldInfo.EMPLOYEE_ID, DbType.Int64, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Unlike the two loaders above, returns a separate table from LoadDataTable and does not
        /// touch DataSet, DataTable or the lookup tables.
        /// </summary>
        public DataTable LoadDataById(object fr_key)
        {
            string SQL = "SELECT * FROM " + base.TableName + " WHERE FR_KEY = @FR_KEY";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, DatabaseFieldInfo.FR_KEY, DbType.Int64, fr_key.ToString());

            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, base.TableName);

        }
    }

    /// <summary>
    /// Supplier record class that follows the same constructor pattern; it has no extra queries and
    /// no lookup loading.
    /// </summary>
    public class As_MtDm_Supplier : ObjectBase
    {
        public As_MtDm_Supplier(GARRERIAMain ftsmain)
            : base(ftsmain, DatabaseFieldTable.MT_DM_SUPPLIER)
        {
            IsCheckId = true;
            LoadData();
            LoadFields();
        }

        public As_MtDm_Supplier(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, DatabaseFieldTable.MT_DM_SUPPLIER, no_dm)
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }
        public As_MtDm_Supplier(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, DatabaseFieldTable.MT_DM_SUPPLIER)
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Declares the eight supplier columns in a fixed order, ending with ORG_ID.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.NAME, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.ACTION, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.STATUS, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.ACT_MODULE, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.DES_Q, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.ORD, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.DES_STATUS, System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DatabaseFieldInfo.ORG_ID, System.Data.DbType.Int16, false));
        }
    }

    /// <summary>
    /// Has no fields or methods; constructing it has no effect.
    /// </summary>
    public class Dm_Assets_Statistics
    {
        public Dm_Assets_Statistics()
        {
        }
    }
}
