/*
 * Binds a business object to the web template settings table and describes its columns for the
 * base class. Each constructor hands the table name to ObjectBase and then builds the field list.
 * The default constructor loads the table's data before building that list. SetRole gives the
 * object a fixed permission value.
 */
namespace GARRERIA.HRMBusiness.TempHtml
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Tools;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using GARRERIA.Global;

    public class Sys_Templates_Config_Web : ObjectBase
    {
        public Sys_Templates_Config_Web(GARRERIAMain ftsmain)
            : base(ftsmain, SysTableInfo.Sys_Templates_Config_Web.TableName)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips LoadData, so the object starts without rows. The field
        /// list is still built, so the column layout is known either way.
        /// </summary>
        public Sys_Templates_Config_Web(GARRERIAMain ftsmain , bool isempty)
            : base(ftsmain, SysTableInfo.Sys_Templates_Config_Web.TableName)
        {
            if (!isempty)
				this.LoadData();
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the
            // previous field descriptions instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // Each entry asks the FieldManager for one column's info. The last argument is true
            // only when that column's name equals SysTableInfo.TableKey.ID, which marks it as the
            // key field. All other columns pass false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.ID, DbType.Boolean, (SysTableInfo.Sys_Templates_Config_Web.ID == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Homepage, DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Homepage == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Template, DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Template == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Title, DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Title == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Favicon , DbType.Boolean, (SysTableInfo.Sys_Templates_Config_Web.Favicon == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Email , DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Email == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Address , DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Address == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Introduce , DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Introduce == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Tel , DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Tel == SysTableInfo.TableKey.ID)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SysTableInfo.Sys_Templates_Config_Web.Fax , DbType.String, (SysTableInfo.Sys_Templates_Config_Web.Fax == SysTableInfo.TableKey.ID)));
		}

        /// <summary>
        /// The permission is set to one constant and does not depend on the loaded data, the fields
        /// or any argument.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
