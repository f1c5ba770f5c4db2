/*
 * Wraps the ASM_MT_SCHEDULE_CONFIG_JOB table on top of ObjectBase. Each constructor sets
 * IsCheckId, may call LoadData, and then calls LoadFields to register column metadata. The FR_KEY
 * loads fill base.DataSet and base.DataTable, then call LoadOtherDm to bring the employee, job,
 * header and organization lookup tables into the same DataSet. LoadDataByProcess is the FR_KEY
 * load with an optional employee filter. LoadDataById returns a detached table and loads no
 * lookups.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_MT_Schedule_Config_Job : ObjectBase
    {
        /// <summary>
        /// IsCheckId becomes true only when EnumIsCheckId.IsTrue is nonzero; this overload always
        /// runs LoadData before building the field list.
        /// </summary>
        public Asm_MT_Schedule_Config_Job(GARRERIAMain ftsmain):base(ftsmain, "ASM_MT_SCHEDULE_CONFIG_JOB")
        {
            IsCheckId = EnumIsCheckId.IsTrue != 0 ? true : false;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Forwards no_dm to the base constructor; is_empty set to true skips LoadData so the
        /// object starts with no rows, and IsCheckId is derived from EnumIsCheckId.IsFalse rather
        /// than IsTrue.
        /// </summary>
        public Asm_MT_Schedule_Config_Job(GARRERIAMain ftsmain, bool is_empty, bool no_dm):base(ftsmain, "ASM_MT_SCHEDULE_CONFIG_JOB", no_dm)
        {
            IsCheckId = EnumIsCheckId.IsFalse != 0 ? true : false;

            if (!is_empty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Same as the overload above except that the base constructor receives only the table
        /// name, not no_dm.
        /// </summary>
        public Asm_MT_Schedule_Config_Job(GARRERIAMain ftsmain, bool is_empty):base(ftsmain, "ASM_MT_SCHEDULE_CONFIG_JOB")
        {
            IsCheckId = EnumIsCheckId.IsFalse != 0 ? true : false;

            if (!is_empty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so a repeated LoadFields call replaces the entries
            // instead of adding duplicates.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // FR_KEY's flag comes from EnumIsIdentity while every other column uses
            // EnumIsCheckKey; in each case the enum value becomes a bool that is true only when
            // nonzero.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.String, EnumIsIdentity.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_KEY", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOTE", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACTIVE", DbType.Int32, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_USER", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_DATE", DbType.DateTime, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INSERT_USER", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INSERT_DATE", DbType.DateTime, EnumIsCheckKey.IsFalse != 0 ? true : false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MT_SCHEDULE_CONFIG_JOB_KEY", DbType.String, EnumIsCheckKey.IsFalse != 0 ? true : false));
        }

        public override void LoadOtherDm()
        {
            // Tables.IndexOf gives -1 for a name not in the DataSet; each lookup below is
            // requested only when its index is under EnumIsIdentity.IsTrue, and base.DataSet is
            // passed in each time.
            if (base.DataSet.Tables.IndexOf("PR_HR_EMPLOYEE") < EnumIsIdentity.IsTrue)
            {
                DataTable DM_PR_HR_EMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "PR_HR_EMPLOYEE", "FIRST_NAME", "EMPLOYEE_ID");
            }
            if (base.DataSet.Tables.IndexOf("MT_SCHEDULE_CONFIG_JOB") < EnumIsIdentity.IsTrue)
            {
                DataTable DM_MT_SCHEDULE_CONFIG_JOB = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "MT_SCHEDULE_CONFIG_JOB", "CODE", "");
            }
            if (base.DataSet.Tables.IndexOf("MT_SCHEDULE_CONFIG_HEADER") < EnumIsIdentity.IsTrue)
            {
                DataTable DM_MT_SCHEDULE_CONFIG_HEADER = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "MT_SCHEDULE_CONFIG_HEADER", "DESCRIPTION", "");
            }
            if (base.DataSet.Tables.IndexOf("ML_GN_ORGANIZATION") < EnumIsIdentity.IsTrue)
            {
                // The filter joins GetOrganizationFilter with an IN clause built from
                // GetPrOrganizationFilter, renaming PR_ORGANIZATION_KEY to ORGANIZATION_KEY so the
                // subfilter matches this table's column name.
                DataTable DM_ML_GN_ORGANIZATION = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ML_GN_ORGANIZATION", "NAME", string.Concat(base.GetOrganizationFilter(), " AND (ORGANIZATION_KEY IN (", base.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_KEY", "ORGANIZATION_KEY"), "))"));
            }
        }

        public void LoadDataByFrkey(object fr_key)
        {
            // The key value is not written into the SQL text; it is bound afterwards as parameter
            // P0, and fr_key must be non-null because ToString is called on it.
            string str_select = string.Format(SqlCommandByFrKey, base.TableName, "FR_KEY");

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str_select);
            GARRERIAMain.DbMain.AddInParameter(cmd, "P0", DbType.String, fr_key.ToString());

            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // base.DataTable is re-pointed at the filled table so code that works on
            // base.DataTable sees these rows before the lookups are added.
            base.DataTable = base.DataSet.Tables[base.TableName];

            LoadOtherDm();
        }

		public void LoadDataByProcess(object fr_key, string Employee)
        {
            string str_select = string.Format(SqlCommandByFrKey, base.TableName, "FR_KEY");

            // The filter is appended only for a non-empty Employee that differs from the current
            // user's EmployeeId; with the user "E01", Employee "E02" adds it, while "E01" or ""
            // leaves the plain FR_KEY query.
            if (Employee != GARRERIAMain.UserInfo.EmployeeId && Employee != "")
            {
                if (Employee != string.Empty)
                {
                    str_select += string.Format(SqlCommandByEmployee, "EMPLOYEE_KEY");
                }
            }

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str_select);
            GARRERIAMain.DbMain.AddInParameter(cmd, "P0", DbType.String, fr_key.ToString());       
            // This parameter is added whether or not the filter text was appended, and its value
            // is always the current user's EmployeeId.
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_KEY", DbType.String, GARRERIAMain.UserInfo.EmployeeId);

            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];

            LoadOtherDm();
        }
		/// <summary>
		/// Uses LoadDataTable to return a separate table, leaving base.DataSet, base.DataTable and
		/// the lookup tables as they were.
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
