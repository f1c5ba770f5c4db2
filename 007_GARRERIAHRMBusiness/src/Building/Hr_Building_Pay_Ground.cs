/*
 * Maps the HR_BUILDING_PAY_GROUND table onto ObjectBase. Each constructor decides whether to query
 * the database, and then describes the table's columns in FieldCollection. LoadData reads the
 * whole table, or only one building's rows when a building key was set beforehand. LoadDataByFrkey
 * reads one building's rows sorted by code and hands the command to the base LoadDataByCommand.
 * RemoveEmptyRows throws away newly added rows whose code is blank.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Tools;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

#endregion

namespace GARRERIA.HRMBusiness.Building
{
    /// <summary>
    /// Class created for hr_building_pay_ground (ObjectBase).
    /// </summary>
    public class Hr_Building_Pay_Ground : ObjectBase
    {
        private string _temp_oid;
        /// <summary>
        /// Building key that filters LoadData. It stays Guid.Empty unless the key constructor sets
        /// it, and then LoadData reads every row of the table.
        /// </summary>
        private Guid _building_oid;
        /// <summary>
        /// Set only by the constructor that takes a manager.
        /// </summary>
        private Hr_Building_Manager _hrhuilding_manager;
        #region Constructor
        /// <summary>
        /// Constructor using ftsmain.
        /// </summary>
        public Hr_Building_Pay_Ground(GARRERIAMain ftsmain)
            : base(ftsmain, Hr_Building_MyTableNames.HR_BUILDING_PAY_GROUND)
        {

            // Here _building_oid is still Guid.Empty, so LoadData reads all rows before the fields
            // are described.
            LoadData();
            LoadFields();

        }

        /// <summary>
        /// Constructor using ftsmain and blank data
        /// </summary>
        public Hr_Building_Pay_Ground(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_Building_MyTableNames.HR_BUILDING_PAY_GROUND)
        {
            // When isempty is true no query runs, so the object starts with field definitions
            // only.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Constructor using ftsmain, dataset. Load to dataset after finish registering transactions.
        /// To be used by function explicitly.
        /// </summary>
        public Hr_Building_Pay_Ground(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Hr_Building_MyTableNames.HR_BUILDING_PAY_GROUND, Hr_Building_MyMenu.IsWriteAccountingHr_Building_Pay_Ground)
        {
            // No LoadData call here, so rows are expected to come through the supplied DataSet.
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but it passes the DW flag to the base and keeps the
        /// manager.
        /// </summary>
        public Hr_Building_Pay_Ground(GARRERIAMain ftsmain, DataSet ds, Hr_Building_Manager hr_huilding_manager)
            : base(ftsmain, ds, Hr_Building_MyTableNames.HR_BUILDING_PAY_GROUND, Hr_Building_MyMenu.IsWriteAccountingHr_Building_Pay_GroundDW)
        {
            _hrhuilding_manager = hr_huilding_manager;
            LoadFields();
        }

        /// <summary>
        /// Constructor using ftsmain and the key of the building.
        /// </summary>
        public Hr_Building_Pay_Ground(GARRERIAMain ftsmain, Guid mpr_key)
            : base(ftsmain, Hr_Building_MyTableNames.HR_BUILDING_PAY_GROUND)
        {

            // The key has to be set before LoadData, because LoadData reads it to decide whether
            // to add the WHERE clause.
            _building_oid = mpr_key;
            LoadData();
            LoadFields();

        }
        #endregion

        #region Overrides of ObjectBase

        /// <summary>
        /// Brings the Columns Name, Data Type and Length to the FieldCollection object
        /// </summary>
        public override void LoadFields()
        {
            // The list is built anew on each call, so calling LoadFields again does not create
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();

            // The key, building key and code fields pass false as the last argument, and every
            // other field passes true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.BUILDING_GROUND_OID, DbType.Guid,
                                                                  false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.BUILDING_OID, DbType.Guid,
                                                                  false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.BUILDING_GROUND_CODE, DbType.String,
                                                                  false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.BUILDING_GROUND_NAME, DbType.String,
                                                                  true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.CREATED_DATE, DbType.DateTime,
                                                                  true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.CREATED_BY, DbType.String,
                                                                  true));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.CHANGED_DATE, DbType.DateTime,
                                                                  true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.CHANGED_BY, DbType.String,
                                                                  true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.REMARK, DbType.String,
                                                                  true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.IS_ACTIVE, DbType.Boolean,
                                                                  true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Building_MyFields.TEMP_OID, DbType.String,
                                                                 true));
        }

        /// <summary>
        /// Retrieves data from the database and loads to DataTable.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Empty;

            // Boxed copy of the key, passed as the parameter value below.
            object ioid = _building_oid;

            string[] strParams = { "SELECT * FROM ", TableName, " hr_building_pay_ground" };

            strSql = string.Concat(strParams);
            // With Guid.Empty the SQL stays "SELECT * FROM <table> hr_building_pay_ground". With a
            // real key it also gets "WHERE hr_building_pay_ground.building_oid = " plus the
            // parameter placeholder.
            if (_building_oid != Guid.Empty)
            {
                strSql = string.Concat(strSql, " WHERE hr_building_pay_ground.building_oid = ", GARRERIAMain.BuildParameterName(Hr_Building_MyFields.BUILDING_OID));
            }

            // Clearing first means a reload does not keep rows from an earlier query.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The parameter is added under the same test as the WHERE clause, so a placeholder and
            // its value always come together.
            if (_building_oid != Guid.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcmd, Hr_Building_MyFields.BUILDING_OID, IdFieldType, ioid);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, TableName);
            // DataTable is null before the first load, so the reference is taken from the DataSet
            // after it is filled.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads rows by the key of the building.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string strSql = string.Empty;

            // Uses TableNameOrig without an alias, and sorts by building_ground_code so one
            // building's rows come back in code order.
            string[] strParams = { "SELECT * FROM ", TableNameOrig, " WHERE ", TableNameOrig, ".building_oid = ", GARRERIAMain.BuildParameterName(Hr_Building_MyFields.BUILDING_OID), " ORDER BY building_ground_code" };

            strSql = string.Concat(strParams);
            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, Hr_Building_MyFields.BUILDING_OID, IdFieldType, fr_key);

            // Running the command and storing the result are left to the base class.
            LoadDataByCommand(dbcmd);
        }

        public override void LoadOtherDm()
        {

        }

        /// <summary>
        /// Automatic Delete any added row WHERE building_ground_code is empty.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            // RejectChanges on an Added row removes it from Rows, which breaks the running
            // foreach. So the method restarts itself on the shorter collection and returns at
            // once. With three blank added rows it runs four scans. A DBNull code converts to an
            // empty string, so such rows are removed too.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    if (Convert.ToString(dr["building_ground_code"]).Equals(string.Empty))
                    {
                        dr.RejectChanges();
                        RemoveEmptyRows();
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// No role handling applies to this table.
        /// </summary>
        public override void SetRole()
        {
            return;
        }

        public override void CheckBusinessRules()
        {
            // Only the base rules are checked, with no checks specific to this table.
            base.CheckBusinessRules();


        }

        public override void RefreshDm()
        {

        }
        #endregion
    }
}
