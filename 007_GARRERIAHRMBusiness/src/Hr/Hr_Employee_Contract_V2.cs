/*
 * Loads, holds and describes employee contract rows for the HR module on top of ObjectBase,
 * working against the "_tmp_hr_employee_contract_v2" table name. The constructors fill the shared
 * DataSet with a one-row template when asked and then register the field list. LoadData builds a
 * contract query filtered by the user's organizations and by a start-date or end-date clause,
 * binding Start_day and End_day as parameters. After every load, LoadOtherDm makes sure the
 * organization, area and salary lookup tables are also present in the same DataSet.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Contract_V2 : ObjectBase
    {
        /// <summary>
        /// Chooses the date clause LoadData appends: true uses the start-date formula, false (the
        /// default) the end-date formula.
        /// </summary>
        public bool Is_Find_StartDate = false;
        /// <summary>
        /// Bound as p_start_date on every LoadData call, whichever clause is chosen; both dates
        /// default to today.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;

        public Hr_Employee_Contract_V2(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "_tmp_hr_employee_contract_v2")
        {
            // The template row is loaded only when isempty is false; with true, the DataSet gets
            // no rows here.
            if (!isempty)
            {
                LoadEmptyData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a caller-supplied DataSet and table name, and always loads the template row
        /// before registering fields.
        /// </summary>
        public Hr_Employee_Contract_V2(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "_tmp_hr_employee_contract_v2")
        {
            LoadEmptyData();
            LoadFields();
        }

        #region empty data
        public override void LoadFields()
        {
            // Rebuilt from scratch on each call, so calling it twice does not duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_contract_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_active", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sl_area_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_organization_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bu_shop_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bu_photo_studio_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_salary_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_percent", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "medical_insurance", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_number", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_idcard_no", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_idcard_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_idcard_loc", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_dob", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_effective_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bu_shop_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_organization_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sl_area_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_salary_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bu_photo_studio_name", DbType.String, true));
            // Twelve of the twenty-three registered columns go into ExcludedFieldList: the
            // employee details and the shop, organization, area, salary and studio names. The
            // eleven left are the ids, note, is_active, salary_percent and medical_insurance.
            ExcludedFieldList = "hr_employee_number,hr_employee_name,hr_employee_idcard_no,hr_employee_idcard_date,hr_employee_idcard_loc,hr_employee_dob,hr_employee_effective_date,bu_shop_name,hr_organization_name,sl_area_name,hr_salary_name,bu_photo_studio_name";
        }

        public override void LoadData()
        {
            // The organization filter is written against the generic table alias, so its "alias."
            // prefix is swapped for the employee alias prefix before being appended to the
            // contract query.
            var p_str_condition = UtilityHelper.StringHelper.AppendWithToken(GARRERIAConstant.QUERY_HR_EMPLOYEE_CONTRACT, GetPrOrganizationFilter().Replace(GARRERIAConstant.TABLE_ALIAS + ".", GARRERIAConstant.EMPLOYEE_TABLE_ALIAS_PREFIX));
            if (Is_Find_StartDate)
            {
                p_str_condition = StringHelper.AppendWithToken(p_str_condition, DbConstant.VIEW_FIELD_EMPLOYEE_CONTRACT_ADVANCED_FORMULA_START);
            } else
            {
                p_str_condition = StringHelper.AppendWithToken(p_str_condition, DbConstant.VIEW_FIELD_EMPLOYEE_CONTRACT_ADVANCED_FORMULA_END);
            }
            // Both date parameters are added even though only one of the two formula clauses is
            // appended.
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(p_str_condition);            
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_start_date", DbType.DateTime, Start_day);            
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_end_date", DbType.DateTime, End_day);
            // Clearing first makes the loaded rows replace the previous result instead of being
            // added to it; DataTable is then re-read from the DataSet by name.
            if (DataTable != null) DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            if (DataTable != null) DataTable.Clear();
            // OFFSET 0 with FETCH NEXT 1 returns at most one row, the one with the lowest contract
            // id, which serves as the template.
            string p_str_condition = "select * from v_hr_employee_contract_empty x ORDER BY x.hr_employee_contract_id OFFSET 0 ROWS FETCH NEXT 1 ROWS ONLY";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(p_str_condition);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Ties this object to the contract CRUD function, which the base class uses for
            // permission checks.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT;
        }

        private const string DM_HR_ORGANIZATION = "dm_hr_organization";
        private const string DM_SL_AREA = "dm_sl_area";
        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
            // Each lookup table is fetched only when the DataSet does not hold it yet, so repeated
            // loads reuse the tables already there.
            if (DataSet.Tables.IndexOf(DM_HR_ORGANIZATION) < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, DM_HR_ORGANIZATION, DbConstant.CONDITION_ALL);
            }
            if (DataSet.Tables.IndexOf(DM_SL_AREA) < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, DM_SL_AREA, DbConstant.CONDITION_ALL);
            }

            if (DataSet.Tables.IndexOf(DbConstant.TABLE_HR_SALARY) < 0)
            {
                // Unlike the two tables above, which load every row, the salary table is loaded
                // localized and limited to active rows.
                var dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DbConstant.TABLE_HR_SALARY, DbConstant.TABLE_ALIAS, DbConstant.CONDITION_ALL_ACTIVE);
            }

        }
        #endregion
    }
}
