using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// File-folder roles (SYS_FILE_ROLE_PERMISSION): a role's server folder and what its members may
    /// do with the files there; the columns FrmSys_File_Role_Permission_EditDetail binds.
    /// </summary>
    public class Sys_File_Role_Permission : ObjectBase
    {
        public const string TABLE_NAME = "SYS_FILE_ROLE_PERMISSION";

        public Sys_File_Role_Permission(GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }

        /// <summary>With isempty set only the fields are built and no row is read.</summary>
        public Sys_File_Role_Permission(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TABLE_NAME)
        {
            LoadFields();
            if (isempty)
                LoadEmptyData();
            else
                LoadData();
        }

        /// <summary>Works on the caller's DataSet, which already holds the rows.</summary>
        public Sys_File_Role_Permission(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, TABLE_NAME)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            IdField = "Role_Code";
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Role_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Role_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Server_File_Folder", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Folder", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Publish", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edit_All_File", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edit_Own_File", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Read_All_File", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Download", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Can_Approve", DbType.Boolean, true));
        }
    }
}
