/*
 * Business object for data source definitions: a name, a type, a query SQL text and a description.
 * The constructors load all rows, start empty, or wrap a given DataSet, and each one then declares
 * the columns in LoadFields. Access always maps to CRUD_SYS_DATASOURCE, and CheckBusinessRules
 * rejects any change from a user who is not an admin before the base rules run.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.DirectoryServices;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;

namespace GARRERIA.Base.Business
{
    public sealed class Sys_Datasource : ObjectBase
    {
        public string parenttablename = string.Empty;
        #region[Constructor]

        // Khởi tạo mặc định
        public Sys_Datasource(Systems.GARRERIAMain ftsmain)
            : base(ftsmain, AD.SYS_DATASOURCE)
        {
            // Loads the data before the field list is declared, in the same order as the bool
            // constructor.
            LoadData();
            LoadFields();
        }

        public Sys_Datasource(Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, AD.SYS_DATASOURCE)
        {
            // isempty true skips the query entirely, so the object holds no rows until something
            // loads them.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Sys_Datasource(Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, AD.SYS_DATASOURCE)
        {
            // The given DataSet is used without a query, so only the fields are declared.
            LoadFields();
        }


        #endregion

        #region Base Functions

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_DATASOURCE_QUERY_SQL, SqlDbType.NVarChar, typeof(String)));
            // Of the fields listed here, only the name passes the extra true argument to
            // GetFieldInfo.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_DATASOURCE_DATASOURCE_NAME, SqlDbType.NVarChar, typeof(String), true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_DATASOURCE_DATASOURCE_TYPE, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SQL_STRING_EMPTY, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_DATASOURCE_DES, SqlDbType.NVarChar, typeof(String)));

        }


        public override void SetRole()
        {
            // Unlike Sys_Comments, IsCheckSecurityNew is not consulted, so the new function
            // collection is used in every case.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_DATASOURCE;
        }

        public override void CheckBusinessRules()
        {
            // The admin check comes first, so a non-admin gets this exception and the base rules
            // are never evaluated for that call.
            if (!Functions.IsAdmin(GARRERIAMain)) throw new GARRERIAException("Chỉ có người quản trị mới được thay đổi, thêm hoặc xóa nguồn dữ liệu!");

            base.CheckBusinessRules();
        }
       
        #endregion
    }
}
