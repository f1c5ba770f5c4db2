/*
 * Reads and holds DT_VIOLATOR rows in the shared DataSet inherited from ObjectBase, under the
 * table's own name. Each constructor optionally loads data and then registers the column
 * descriptions. LoadData, LoadDataByFrkey and LoadDataByEmployeeId clear any current table before
 * refilling it. LoadData and LoadEmptyData also attach lookup tables through LoadOtherDm.
 * LoadOtherDm adds each lookup table to the DataSet only when no table of that name is already
 * there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public class Dt_Violator : ObjectBase
    {
        /// <summary>
        /// Loads every row first, then registers the fields, so the object is ready for use right
        /// away.
        /// </summary>
        public Dt_Violator(GARRERIAMain ftsmain) : base(ftsmain, "DT_VIOLATOR")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true the database read is skipped, but LoadFields still runs, so the field
        /// list exists even with no rows.
        /// </summary>
        public Dt_Violator(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DT_VIOLATOR")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// The third flag goes to the base constructor; when NoDanhmuc ends up true, LoadOtherDm
        /// adds no lookup tables.
        /// </summary>
        public Dt_Violator(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "DT_VIOLATOR", nodanhmuc)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the fields
            // rather than adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIOLATOR_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIOLATION_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIOLATION_CAUSES_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIOLATION_CAUSES_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIOLATION_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIOLATION_LOCATION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WITNESS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOSSES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONEY_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUNISHMENT_LEVEL", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUNISHMENT_LEVEL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUNISHMENT_STATUS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED", DbType.Int32, false));
            // The list names only VIOLATOR_ID, with a comma on each side of it.
            ExcludedFieldList = ",VIOLATOR_ID,";
        }
        public override void LoadData()
        {
            string strSql = "SELECT * FROM " + TableName + "";
            // Clearing first matters because LoadDataSet fills an existing table of the same name,
            // so rows from an earlier load would otherwise stay next to the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
            LoadOtherDm();
            RefreshDm();
        }
        public override void LoadEmptyData()
        {
            // 1 <> 1 is never true, so the query returns the columns and zero rows, which gives an
            // empty table with the right shape.
            string strSql = "SELECT * FROM " + TableName + " WHERE 1 <> 1";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
            // Points DataTable at the filled table so later edits and adds go to the DataSet's
            // copy.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The key is passed through ToString; for example, 42 becomes "42" and is bound as an
            // Int32 parameter. A null key throws before the query runs.
            string strSql = "SELECT * FROM " + TableName + " WHERE VIOLATOR_ID = @VIOLATOR_ID";
            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, "VIOLATOR_ID", DbType.Int32, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataByEmployeeId(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // DELETED = 0 leaves out rows flagged as deleted; a row is returned only when both its
            // VIOLATOR_ID and EMPLOYEE_ID match.
            string strSql = "SELECT * FROM " + TableName + " WHERE DELETED = 0 AND VIOLATOR_ID = @VIOLATOR_ID AND EMPLOYEE_ID = @EMPLOYEE_ID";

            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, "VIOLATOR_ID", DbType.Int32, fr_key.ToString());
            // Uses the logged-in user's EmployeeId, or an empty string when that is null.
            GARRERIAMain.DbMain.AddInParameter(dbcom, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId ?? string.Empty);
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }


        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false) //Bỏ qua nếu không cho load các bảng Danh mục
            {
                // IndexOf returns -1 for a missing table, so each lookup table is loaded at most
                // once per DataSet, however often LoadData runs.
                if (DataSet.Tables.IndexOf("DM_PUNISHMENT_LEVEL") < 0)
                {
                    System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PUNISHMENT_LEVEL", "DT_PUNISH_FORM_GROUP", "PUNISHMENT_LEVEL_FORM");
                }
                if (DataSet.Tables.IndexOf("HR_VIOLATION_CAUSE") < 0)
                {
                    System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_VIOLATION_CAUSE", "VIOLATION_FORM", "VIOLATION_CAUSE");
                }
                if (DataSet.Tables.IndexOf("DM_PUNISHMENT_STATUS") < 0)
                {
                    // This table is built in memory by Dt_Statistic rather than loaded through
                    // TableManager.
                    DataSet.Tables.Add(Dt_Statistic.Dm_Punishment_Status(GARRERIAMain));
                }
            }
        }
    }
}
