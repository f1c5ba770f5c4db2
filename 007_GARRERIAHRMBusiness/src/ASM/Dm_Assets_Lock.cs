/*
 * Manages rows of the DM_ASSETS_LOCK table through the ObjectBase data layer. It declares the
 * table's columns, opens lock periods and sets Status to 2 on them, keyed by table name, type and
 * date range, and stamps new rows with who added them, when and from where. AddNewLock and
 * DisableLock first ask the SP_CHECKLOCK stored procedure whether a lock exists for the current
 * user's organization. Depending on the answer, they either append a row or reload the cached
 * DataTable, change Status on matching rows and write back with UpdateData.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASM
{

    public class Dm_Assets_Lock : ObjectBase
    {

        /// <summary>
        /// Loads the table's rows before declaring its fields, so the instance starts with current
        /// data.
        /// </summary>
        public Dm_Assets_Lock(GARRERIAMain ftsmain): base(ftsmain,"DM_ASSETS_LOCK")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Assets_Lock(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "DM_ASSETS_LOCK")
        {
            // Passing isempty as true skips the database load, leaving an empty table that has
            // only the field list.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a caller-supplied DataSet instead of querying; LoadData is not called here.
        /// </summary>
        public Dm_Assets_Lock(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ASSETS_LOCK")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the previous constructor, but reads rows from the named table inside the
        /// DataSet.
        /// </summary>
        public Dm_Assets_Lock(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename,"DM_ASSETS_LOCK")
        {
            LoadFields();
        }

        // nap danh sach cac truong
        public override void LoadFields()
        {
            // Rebuilds the column list on every call, replacing any earlier list;
            // CheckBusinessRules and the lock methods read and write rows by these column names.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLENAME", DbType.String,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.String,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAYSTART", DbType.DateTime,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAYEND", DbType.DateTime,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATIONID", DbType.Int32,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int32,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANGUAGEUSERCREATE", DbType.Int32,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSYNCAFIS", DbType.Int32,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERID", DbType.Int32,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATELOCK", DbType.DateTime,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MACADDRESS", DbType.String,true)
            };
        }


        // gan vai tro (quan the can thiep)
        public override void SetRole()
        {
            // Ties CRUD permissions for this object to the DM_ASSETS_LOCK function entry.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_LOCK;
        }


        /// <summary>
        /// Kiểm tra có che do mo khoa cho bang nhap vào không 
        /// </summary>
        private bool CheckLockStatus(DateTime dayStart, DateTime dayEnd, string tableName, string type)
        {
            // Reloads so the filter sees current rows; returns true when at least one row matches
            // all four values, whatever its Status.
            LoadData();
            DataTable tdb = DataTable;
            var dr = tdb.Select(" TABLENAME = '" + tableName + "' and DAYSTART = '" + dayStart + "'" +
                " and DAYEND = '" + dayEnd + "' and TYPE = '" + type + "'");
            if (dr.Count() > 0)
                return true;
            else
                return false;

        }
       
        // kiem tra neu da ton tai thi ko cho nhap

        private bool CheckLockStatusLock(DateTime dayStart, DateTime dayEnd, string ma_nv, string tableName)
        {
            string sqlstr = "SP_CHECKLOCK";
            // Existence is decided by the scalar result alone: null or DBNull means no lock, any
            // other value means one exists.
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetStoredProcCommand(sqlstr);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_NV", DbType.String, ma_nv);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TABLENAME", DbType.String, tableName);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DAYSTART", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DAYEND", DbType.DateTime, dayEnd);
            // The organization comes from the logged-in user, so the check is limited to that
            // organization.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATIONID", DbType.Int32, GARRERIAMain.UserInfo.OrganizationID);
            object existingLock = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (existingLock != null && existingLock != System.DBNull.Value)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Mở phong bị khoa den thoi điem này
        /// </summary>
        public bool DisableLock(DateTime dayStart, DateTime dayEnd, string tableName, string type)
        {
            // Callers pass type as the third argument, so it reaches SP_CHECKLOCK as @MA_NV. Only
            // when the procedure reports a lock are cached rows changed; otherwise false is
            // returned and no data is touched.
            if (CheckLockStatusLock(dayStart, dayEnd, type, tableName))
            {
                LoadData();
                DataTable tdb = DataTable;
                var dr = tdb.Select(" TABLENAME = '" + tableName + "' and DAYSTART = '" + dayStart + "'" +
                    " and DAYEND = '" + dayEnd + "' and TYPE = '" + type + "'");
                if (dr != null)
                {
                    foreach (var dd in dr)
                    {
                        // Sets Status to 2 on every matching row regardless of its current Status,
                        // unlike AddNewLock, which only changes rows still at 1.
                        dd["Status"] = 2;
                    }
                }

                // Saves only when at least one row matched; with none, nothing is written and
                // false is returned.
                if (dr.Count() > 0)
                {
                    UpdateData();
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// tao mới 1 bản ghi lock
        /// </summary>
        public bool AddNewLock(DateTime dayStart, DateTime dayEnd, string tableName, string type)
        {
            // When no lock is reported, a new row is appended with the current organization and
            // saved. Status is not set here, and USERID, DATELOCK and MACADDRESS are filled for
            // added rows by CheckBusinessRules.
            if (!CheckLockStatusLock(dayStart, dayEnd, type, tableName))
            {
                DataRow dr = AddNew();
                dr["TABLENAME"] = tableName;
                dr["TYPE"] = type;
                dr["DAYSTART"] = dayStart;
                dr["DAYEND"] = dayEnd;
                dr["ORGANIZATIONID"] = GARRERIAMain.UserInfo.OrganizationID;
                UpdateData();
                return true;
            }
            else
            {
                LoadData();
                DataTable tdb = DataTable;
                // When a lock exists, only rows still at Status 1 are switched to 2. For example,
                // two matching rows with Status 1 and 2 lead to one change and a save, while rows
                // that are all at 2 give false.
                var dr = tdb.Select(" TABLENAME = '" + tableName + "' and DAYSTART = '" + dayStart + "'" +
                    " and DAYEND = '" + dayEnd + "' and TYPE = '" + type + "' and Status = " + 1 + "");
                if (dr != null)
                {
                    foreach (var dd in dr)
                    {
                        dd["Status"] = 2;
                    }
                }
                if (dr.Count() > 0)
                {
                    UpdateData();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// gan nguoi khoa, ngay khoa va may khoa cho cac ban ghi moi
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Server time is read once, so every row added in this pass gets the same DATELOCK.
            DateTime ngaychot = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            string mname = GARRERIAMain.UserInfo.Local_network;
            // Deleted rows are skipped before their columns are touched, since writing to a
            // deleted DataRow throws; modified and unchanged rows keep their existing stamps.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    switch (dr.RowState)
                    {
                        case DataRowState.Added:
                            dr["USERID"] = GARRERIAMain.UserInfo.UserID;
                            dr["DATELOCK"] = ngaychot;
                            dr["MACADDRESS"] = mname;
                            break;
                    }
                }
            }
        }
    }
}
