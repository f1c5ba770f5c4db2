using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// The user groups (SEC_USER_GROUP) edited by FrmDm_User_Group_New_EditDetail, with the lookups
    /// that form picks from: Sec_UserGroup (the other groups) and Sec_User (the users).
    /// </summary>
    public class Sec_User_Group : ObjectBase
    {
        public const string TABLE_NAME = "SEC_USER_GROUP";

        /// <summary>The group the new group's permissions are copied from (set by the form).</summary>
        public string ModuleCopy = string.Empty;

        /// <summary>The modules the form offers.</summary>
        public List<ItemCombobox> ModuleList;

        public Sec_User_Group(GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }

        /// <summary>With isempty set only the fields are built and no row is read.</summary>
        public Sec_User_Group(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TABLE_NAME)
        {
            LoadFields();
            if (isempty)
                LoadEmptyData();
            else
                LoadData();
        }

        public override void LoadFields()
        {
            IdField = "User_Group_ID";
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Group_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Group_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Using_Days", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Count", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_List", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_List", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Task_Leader_List", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Active", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Upper_Code", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Custom1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Custom4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Custom5", DbType.String, true));
        }

        /// <summary>Loads the other groups (Sec_UserGroup) for the group picker.</summary>
        public override void LoadOtherDm()
        {
            LoadLookup("Sec_UserGroup", "SELECT User_Group_ID, User_Group_Name FROM " + TABLE_NAME);
        }

        /// <summary>Loads the named lookup; "Sec_User" is the user list of the user picker.</summary>
        public override void LoadOtherDm(string name)
        {
            if (name == "Sec_User")
                LoadLookup(name, "SELECT * FROM Sec_User");
            else
                LoadOtherDm();
        }

        private void LoadLookup(string name, string sql)
        {
            if (DataSet.Tables.IndexOf(name) >= 0)
                DataSet.Tables[name].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, name);
        }

        /// <summary>
        /// Saves the new group row and gives it the permissions (SEC_PERMISSION_NEW) of group
        /// copyFrom. False with the error in message when either step fails; nothing is kept then.
        /// </summary>
        public bool UpdateAddNew(DataRow row, string copyFrom, ref string message)
        {
            using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    UpdateData(tran);
                    const string columns = "NAME, USER_GROUP_NAME, GROUP_ID, GROUP_NAME, PROJECT_ID, PROJECT_NAME, MODULE_ID, COMMENTS, FUNC_TYPE, IS_COPY, TYPE, IS_ACTIVE";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(
                        "INSERT INTO " + Sec_Permission_New.TABLE_NAME + " (USER_GROUP_ID, " + columns + ") SELECT @NEW_GROUP, " + columns
                        + " FROM " + Sec_Permission_New.TABLE_NAME + " WHERE USER_GROUP_ID = @COPY_FROM");
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@NEW_GROUP", DbType.String, Convert.ToString(row["User_Group_ID"]));
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@COPY_FROM", DbType.String, copyFrom);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    message = ex.Message;
                    return false;
                }
            }
        }
    }
}
