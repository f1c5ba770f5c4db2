/*
 * Holds rows of the Ofm_Locker_Assignment_History table in a DataSet and declares the columns that
 * the base object works with. The constructors either run a query or wrap a DataSet the caller
 * passes in, and each one then builds the field list. LoadData and LoadEmptyData fetch only the
 * table's column layout, with no rows. GetHistoryByLocker refills the same table with the rows for
 * one locker ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.VM
{
    public class Ofm_Locker_Assignment_History : GARRERIA.Base.Classes.ObjectBase
    {
        public bool is_select;
        public Guid fr_key = Guid.Empty;

        /// <summary>
        /// Runs LoadData before LoadFields, so a new instance has the empty table and any extra
        /// data from LoadOtherDm in place before its field list is built.
        /// </summary>
        public Ofm_Locker_Assignment_History(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Locker_Assignment_History")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, no query runs and only the field list is built.
        /// </summary>
        public Ofm_Locker_Assignment_History(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Locker_Assignment_History")
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Wraps the DataSet the caller passes in and runs no query here.
        /// </summary>
        public Ofm_Locker_Assignment_History(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Ofm_Locker_Assignment_History")
        {
            LoadFields();
        }
        public Ofm_Locker_Assignment_History(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Ofm_Locker_Assignment_History")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is made on each call, so calling this again rebuilds the fields and does
            // not add duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ofm_locker_assignment_history_key", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "locker_key", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "transaction_type_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "locker_issue_remarks_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assignment_start_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assignment_end_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payroll_key", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "recordstatus", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "version_number", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "legacy_key", DbType.Guid, false));

            // Only legacy_key is named in ExcludedFieldList, though it is still added to
            // FieldCollection above.
            ExcludedFieldList = "legacy_key";
        }

        public override void LoadData()
        {
            // The condition 1=2 is never true, so the query returns the table's columns with zero
            // rows.
            string sqlcmd = @"select * from Ofm_Locker_Assignment_History where 1=2";

            DbCommand sqlcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);

            // Clears rows already held, so the reload does not start from the previous rows.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(sqlcommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Unlike LoadEmptyData, this also calls LoadOtherDm after the table is set.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Does the same schema-only load as LoadData, but it does not clear existing rows or
            // call LoadOtherDm.
            string sqlcmd = @"select * from Ofm_Locker_Assignment_History where 1=2";

            DbCommand sqlcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);

            GARRERIAMain.DbMain.LoadDataSet(sqlcommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

        public void GetHistoryByLocker(string lockerID)
        {
            // The stored query text is followed by a space and TableNameOrig, so the loaded text
            // must be written to accept a table name at its end.
            string sqlcmd = $"{Common.MasterNSOfm.LoadOfmRawSql("Ofm_Locker_Assignment_History_Q01")} {TableNameOrig} ";

            DbCommand sqlcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);

            // The loaded query must refer to @locker_ID, which is bound here to the lockerID
            // argument.
            GARRERIAMain.DbMain.AddInParameter(sqlcommand, "@locker_ID", DbType.String, lockerID);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sqlcommand, DataSet, TableName);

            // Takes the table back from DataSet after the load, so DataTable points at the filled
            // table.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
