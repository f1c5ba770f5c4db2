/*
 * Maintains the cabinet table through the ObjectBase machinery. Constructors either load rows
 * themselves or attach to a caller's DataSet, and then register the columns the object works with.
 * SetRole picks the permission key, LoadOtherDm and RefreshDm pull the localized cabinet table
 * into the shared DataSet, and UpdateData runs UpdateCabinetNo before the base save. Two static
 * helpers walk the parent_cabinet_id hierarchy in the database with one query per visited node,
 * building a semicolon-prefixed list of descendant ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Global.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Cabinet : ObjectBase
    {
        #region Contructor       
        public Dm_Cabinet(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAMainBase.cabinet_table_name)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are loaded, but the field list is still registered, so the
        /// object can be used to add new records.
        /// </summary>
        public Dm_Cabinet(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIAMainBase.cabinet_table_name)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Reuses the caller's DataSet instead of querying, so several objects can share one set of
        /// loaded tables.
        /// </summary>
        public Dm_Cabinet(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIAMainBase.cabinet_table_name)
        {
            LoadFields();
        }

        public Dm_Cabinet(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIAMainBase.cabinet_table_name)
        {
            LoadFields();
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so calling this again replaces the earlier list
            // instead of adding duplicate fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcabinet_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcabinet_code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcabinet_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldparent_cabinet_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldstatus_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldphoto_path, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcreated_by, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcreated_date, DbType.String, true));
        }

        public override void SetRole()
        {
            // Only one of the two permission fields is set, depending on which security scheme is
            // active.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_CABINET;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_CABINET;
        }

        public override void LoadOtherDm()
        {
            // The cabinet table is loaded only when the shared DataSet lacks it, so objects
            // sharing a DataSet do not reload it.
            if (DataSet.Tables.IndexOf(GARRERIAMainBase.cabinet_table_name) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMainBase.cabinet_table_name, idSQLSelect, idSQLKey);
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads the cabinet table without checking whether it is
            // already present.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMainBase.cabinet_table_name, idSQLSelect, idSQLKey);
           
        }

        public override void UpdateData()
        {
            // UpdateCabinetNo runs first, so the base save happens after it has done its work on
            // the rows.
            UpdateCabinetNo(); 
            base.UpdateData();
        }
        /// <summary>
        /// Recurses depth first, child before its own descendants. For example, if A has children B
        /// and C and B has child D, the call for A returns ";B;D;C". A node with no children yields
        /// an empty string.
        /// </summary>
        public static string GetIdNodeChild(GARRERIAMain ftsmain, Object parent_cabinet_id)
        {
            string SQL = $" SELECT cabinet_id FROM [cabinet] WHERE parent_cabinet_id = @parent_cabinet_id";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, "parent_cabinet_id", DbType.String, parent_cabinet_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, GARRERIAMainBase.cabinet_table_name);
            string id = "";
            foreach (DataRow dr in dt.Rows)
            {
                id += ";";
                id += $"{dr["cabinet_id"].ToString()}";
                id += GetIdNodeChild(ftsmain, dr["cabinet_id"].ToString());
            }
            return id;
        }
        /// <summary>
        /// Direct children are read here, and their descendants are gathered through
        /// GetIdNodeChild, so the result has the same ";id" form as that method.
        /// </summary>
        public static string GetIdNodeChild_Hr(GARRERIAMain ftsmain, Object parent_cabinet_id)
        {
            string SQL = $" SELECT cabinet_id FROM [cabinet] WHERE parent_cabinet_id = @parent_cabinet_id";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, "parent_cabinet_id", DbType.String, parent_cabinet_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "parent_cabinet_id");
            string id = "";
            foreach (DataRow dr in dt.Rows)
            {
                id += ";";
                id += $"{dr[GARRERIAMainBase.cabinet_id].ToString()}";
                id += GetIdNodeChild(ftsmain, dr[GARRERIAMainBase.cabinet_id].ToString());
            }
            return id;
        }
        #endregion
    }

}
