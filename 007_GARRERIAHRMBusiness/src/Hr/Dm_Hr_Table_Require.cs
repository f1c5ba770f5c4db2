/*
 * Describes the hr_table_register_employee table as a data object with thirteen columns. Among
 * them, salary_start and salary_end are typed Currency, age_min and experience are strings, and
 * quantity is Int32. Construction follows the same order as the other data objects, with LoadData,
 * when requested, run before LoadFields. SetRole, unlike the empty ones elsewhere, assigns a fixed
 * function value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Table_Require : ObjectBase
    {
        /// <summary>
        /// Always loads data, then builds the field list.
        /// </summary>
        public Dm_Hr_Table_Require(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_table_register_employee")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// NoDanhMuc is passed straight through to the base constructor; isempty true skips
        /// LoadData while LoadFields still runs.
        /// </summary>
        public Dm_Hr_Table_Require(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "hr_table_register_employee", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"id_request_employee", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"record_status", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"age_min", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_by", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"quantity", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"experience", System.Data.DbType.String, false));
        // Only id is passed true as the last argument of GetFieldInfo.
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"id", System.Data.DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"certificate", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"salary_end", System.Data.DbType.Currency, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"salary_start", System.Data.DbType.Currency, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"request_description", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_date", System.Data.DbType.DateTime, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"sex", System.Data.DbType.String, false));

        }
        /// <summary>
        /// Adds nothing to the base behaviour and only forwards to base.LoadData.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
        }
        public override void SetRole()
        {
            // Sets the function to MIRORIA_NOT_PERMISSION, where the other data objects here leave
            // SetRole empty.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
