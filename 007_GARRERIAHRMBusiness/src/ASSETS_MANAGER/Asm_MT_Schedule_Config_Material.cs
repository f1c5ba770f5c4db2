/*
 * Wraps the ASM_MT_SCHEDULE_CONFIG_MATERIAL table on top of ObjectBase, with the same constructor,
 * field and load pattern as the schedule job class. Its field list adds MATERIAL_KEY and
 * MATERIAL_ID next to MT_SCHEDULE_CONFIG_JOB_KEY. LoadOtherDm fetches the employee, schedule job
 * and material lookups. LoadDataByFrkey fills the shared DataSet and then the lookups, while
 * LoadDataById returns a standalone table.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_MT_Schedule_Config_Material : ObjectBase
    {
        /// <summary>
        /// This overload always loads data; IsCheckId is true only if EnumIsCheckId.IsTrue is
        /// nonzero.
        /// </summary>
        public Asm_MT_Schedule_Config_Material(GARRERIAMain ftsmain):base(ftsmain, "ASM_MT_SCHEDULE_CONFIG_MATERIAL")
        {
            IsCheckId = EnumIsCheckId.IsTrue != 0 ? true : false;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// is_empty set to true leaves the object without rows; no_dm goes to the base constructor,
        /// and IsCheckId is taken from EnumIsCheckId.IsFalse.
        /// </summary>
        public Asm_MT_Schedule_Config_Material(GARRERIAMain ftsmain, bool is_empty, bool no_dm):base(ftsmain, "ASM_MT_SCHEDULE_CONFIG_MATERIAL", no_dm)
        {
            IsCheckId = EnumIsCheckId.IsFalse != 0 ? true : false;

            if (!is_empty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Identical to the previous overload except that no no_dm value reaches the base.
        /// </summary>
        public Asm_MT_Schedule_Config_Material(GARRERIAMain ftsmain, bool is_empty):base(ftsmain, "ASM_MT_SCHEDULE_CONFIG_MATERIAL")
        {
            IsCheckId = EnumIsCheckId.IsFalse != 0 ? true : false;

            if (!is_empty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list on every call keeps repeated LoadFields calls from stacking duplicate
            // field entries.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Only FR_KEY takes its flag from EnumIsIdentity; the other columns use
            // EnumIsCheckKey, each turned into true only when the enum value is nonzero.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.String, EnumIsIdentity.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_KEY", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACTIVE", DbType.Int32, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_USER", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_DATE", DbType.DateTime, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INSERT_USER", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INSERT_DATE", DbType.DateTime, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MATERIAL_KEY", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MATERIAL_ID", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MT_SCHEDULE_CONFIG_JOB_KEY", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
        }

        public override void LoadOtherDm()
        {
            // A table that is absent gives IndexOf -1; each lookup is loaded only when its index
            // falls below EnumIsIdentity.IsTrue.
            if (base.DataSet.Tables.IndexOf("PR_HR_EMPLOYEE") < EnumIsIdentity.IsTrue)
            {
                DataTable DM_PR_HR_EMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "PR_HR_EMPLOYEE", "FIRST_NAME", "EMPLOYEE_ID");
            }
            if (base.DataSet.Tables.IndexOf("MT_SCHEDULE_CONFIG_JOB") < EnumIsIdentity.IsTrue)
            {
                DataTable DM_MT_SCHEDULE_CONFIG_JOB = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "MT_SCHEDULE_CONFIG_JOB", "CODE", "");
            }
            if (base.DataSet.Tables.IndexOf("ML_AM_MATERIAL") < EnumIsIdentity.IsTrue)
            {
                // The material lookup passes MATERIAL_ID where the job lookup passes CODE, with an
                // empty final argument.
                DataTable DM_ML_AM_MATERIAL = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ML_AM_MATERIAL", "MATERIAL_ID", "");
            }
        }

        public void LoadDataByFrkey(object fr_key)
        {
            // The table name and key column go into the command text, and the fr_key value is
            // bound as P0; a null fr_key throws at ToString.
            string str_select = string.Format(SqlCommandByFrKey, base.TableName, "FR_KEY");

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str_select);
            GARRERIAMain.DbMain.AddInParameter(cmd, "P0", DbType.String, fr_key.ToString());

            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // base.DataTable is pointed at the rows just filled before LoadOtherDm adds lookup
            // tables to the same DataSet.
            base.DataTable = base.DataSet.Tables[base.TableName];

            LoadOtherDm();
        }
		/// <summary>
		/// Runs the same FR_KEY query but returns the result through LoadDataTable, so
		/// base.DataSet, base.DataTable and the lookups stay unchanged.
		/// </summary>
		public DataTable LoadDataById(object fr_key)
        {
            string str_select = string.Format(SqlCommandByFrKey, base.TableName, "FR_KEY");
           
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str_select);
            GARRERIAMain.DbMain.AddInParameter(cmd, "P0", DbType.String, fr_key.ToString());
            return GARRERIAMain.DbMain.LoadDataTable(cmd, base.TableName);
        }
       
    }
}
