/*
 * Declares the system-variable columns with key, unique and required flags, and keeps two caches
 * in step with the table. The field cache is cleared once the definitions are built, and the
 * system-variable cache is reloaded after each save. The constructors load rows and then fields,
 * build fields only, or build fields over a supplied DataSet.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    public class Sys_SystemVar : ObjectBase
    {

        public Sys_SystemVar(GARRERIAMain ftsmain)
            : base(ftsmain, "syt")
        {
            LoadData();
            LoadFields();
        }

        public Sys_SystemVar(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "syt")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Sys_SystemVar(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "syt")
        {
            LoadFields();
        }  

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", System.Data.DbType.Int32, Convert.ToBoolean(PRIMARYKEY)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", System.Data.DbType.String, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STYLE", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUSC", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROMPT", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));

            // The cache is cleared on every LoadFields call, each constructor included, and only
            // after the new list is complete.
            GARRERIAMain.FieldManager.ClearCache();

        }

        public override void UpdateData()
        {
            base.UpdateData();
            // The reload comes after base.UpdateData so the cache picks up the values just saved;
            // if the save throws, the reload is skipped.
            GARRERIAMain.SystemVars.ReloadCache();
        }
    }
}
