/*
 * Declares the sixteen columns of this table record and selects the security function that guards
 * it. ID is a string primary key, and DIC_ID, DIC_PARENT_ID and DICTYPE are flagged unique. No
 * LoadData override exists here, so loading comes from the inherited method. The constructors load
 * rows and then fields, build fields only when isempty is true, or attach to a DataSet the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// The class is sealed, so the LoadFields and SetRole overrides here are final for this type.
    /// </summary>
    public sealed class Sys_Table : ObjectBase
    {

        public string parenttablename = string.Empty;

        public Sys_Table(GARRERIAMain ftsmain)
            : base(ftsmain, "sts")
        {
            LoadData();
            LoadFields();
        }

        public Sys_Table(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "sts")
        {
            // With isempty true no rows are fetched, but the field list is still built, so the
            // object can describe its columns before any load.
            if(!isempty)
                LoadData();
            LoadFields();
        }

        public Sys_Table(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "sts")
        {
            // The supplied DataSet goes to the base constructor, and no query runs here.
            LoadFields();
        }

        public override void LoadFields()
        {

            // Each call starts a fresh list, so repeated calls replace the definitions instead of
            // extending them.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // ID is typed as a string key, unlike the Int32 DIC_ID, DIC_PARENT_ID, TABLE_ID and
            // TABLEPARENT_ID columns declared after it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", System.Data.DbType.String, Convert.ToBoolean(PRIMARYKEY)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIC_ID", System.Data.DbType.Int32, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DICTIONARY", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIC_PARENT_ID", System.Data.DbType.Int32, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DICPARENT", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DICTYPE", System.Data.DbType.String, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DICTYPEDESC", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOURCE", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLE_ID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLENAME", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLEPARENT_ID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLEPARENT", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATECOND", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERTCOND", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETECOND", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISCONFIG", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
        }

        public override void SetRole()
        {

            // In the newer security mode the CRUD table function is set and the method returns
            // early, leaving GARRERIAFunction unchanged; otherwise SYS_DM_TABLE from the older
            // collection is used.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_TABLE;
                return;
            }

            GARRERIAFunction = GARRERIAFunctionCollection.SYS_DM_TABLE;
        }



    }
}
