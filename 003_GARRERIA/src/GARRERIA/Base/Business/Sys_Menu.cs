/*
 * Loads SYS_MENU rows into the DataSet under this object's table name, rewrites each row's
 * RUNTYPEC with translated or localized text, and declares the columns with key, unique and
 * required flags. Each constructor takes one of three paths: it loads rows and then the field
 * list, builds only the field list when isempty is true, or builds the field list over a DataSet
 * the caller supplies. SetRole picks the security function according to which security mode is
 * active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
namespace GARRERIA.Base.Business
{
    public class Sys_Menu : ObjectBase
    {
        public Sys_Menu(GARRERIAMain ftsmain)
            : base(ftsmain, "mnu")
        {
            // Rows are fetched before the field list is built; the DataSet constructor runs no
            // query and uses what the supplied DataSet already holds.
            LoadData();
            LoadFields();
        }

        public Sys_Menu(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "mnu")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Sys_Menu(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "mnu")
        {
            LoadFields();
        }
       
        public override void LoadFields()
        {

            // Each call makes a new list, so calling LoadFields again replaces the definitions
            // instead of adding duplicates.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNU_ID", System.Data.DbType.Int32, Convert.ToBoolean(PRIMARYKEY)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", System.Data.DbType.String, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABEL", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROGRAM_ID", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RUNTYPEC", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PATH", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_ID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTERNALID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDORDER", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_ID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APP_ICON_ID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYS_PARM_ID", System.Data.DbType.Int32, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUMSORT", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));

            // CODE is the only name placed in the excluded field list, even though it is also
            // declared above as the unique field.
            ExcludedFieldList = "CODE";
        }

        public override void LoadData()
        {
            // MNU_ID and PARENT_ID are cast to CHAR(4000), so both come back as text columns; the
            // 1=1 condition matches every row of SYS_MENU.
            string sql = " select cast(sm.MNU_ID as CHAR(4000)) as MNU_ID,sm.CODE,sm.DESCRIPTION,sm.LABEL,"
                        + " sm.PROGRAM_ID,sm.RUNTYPEC,sm.PATH,cast(sm.PARENT_ID as CHAR(4000)) as PARENT_ID,"
                        + " sm.INTERNALID,sm.RECORDORDER,sm.FORM_ID,sm.APP_ICON_ID,sm.SYS_PARM_ID ,sm.NUMSORT "
                        + " from SYS_MENU sm where 1=1 ";

            if (DataTable != null)
            {
                // Old rows are cleared first so that a reload does not append to rows the table
                // already holds.
                DataTable.Clear(); 
            }
         
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
      
            foreach (DataRow row in DataSet.Tables[TableName].Rows)
            {
                // A row whose trimmed, upper-cased CODE equals the literal gets a translation of
                // its own current RUNTYPEC. Every other row gets localized text looked up by the
                // fixed prefix joined to the menu id, so id 12 looks up the prefix followed by 12.
                if (row["CODE"].ToString().Trim().ToUpper() == "FTSAD")
                    row["RUNTYPEC"] = GARRERIAMain.TableManager.GetTranslatedGARRERIA(row["RUNTYPEC"].ToString().Trim());
                else
                    row["RUNTYPEC"] = GARRERIAMain.MsgManager.Localize("ECT4130-3029" + (row["MNU_ID"] == null ? "" : row["MNU_ID"].ToString()));
            }

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

            // Acceptance runs last, after both the RUNTYPEC rewrite and LoadOtherDm.
            AcceptChanges();
        }

        public override void LoadEmptyData()
        {
            // The columns match LoadData, but 1=0 matches no rows and yields only the schema. With
            // no rows there is nothing to rewrite, and no AcceptChanges call follows.
            string sql = " select cast(sm.MNU_ID as CHAR(4000)) as MNU_ID,sm.CODE,sm.DESCRIPTION,sm.LABEL,"
                       + " sm.PROGRAM_ID,sm.RUNTYPEC,sm.PATH,cast(sm.PARENT_ID as CHAR(4000)) as PARENT_ID,"
                       + " sm.INTERNALID,sm.RECORDORDER,sm.FORM_ID,sm.APP_ICON_ID,sm.SYS_PARM_ID,sm.NUMSORT "
                       + " from SYS_MENU sm "
                       + " where 1=0 ";

            if (DataTable != null)
            {
                DataTable.Clear();
            }
         
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Under the newer security check the CRUD menu function is set and the method returns,
            // so GARRERIAFunction stays untouched; otherwise only the older function is set.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_MENU;
                return;
            }

            GARRERIAFunction = GARRERIAFunctionCollection.SYS_MENU;
        }
    }
}
