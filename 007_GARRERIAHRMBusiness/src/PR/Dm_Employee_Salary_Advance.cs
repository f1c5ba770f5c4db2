/*
 * Keeps per-employee salary-advance settings in this object's DataTable, keyed by employee_id, and
 * sends them to a remote employee-registration API. The constructors either query the rows or wrap
 * a supplied DataSet, then register the field list. LoadOtherDm adds lookup tables to the same
 * DataSet, and FindS_A1 reads one of them to fill s_a2 on rows built by AddRowBySelected or by
 * UpdateDataByListEmployee, which applies one set of values to every employee in listEmployee.
 * RegEmployeeToWeway registers or updates every loaded row remotely, records the response codes
 * and saves. The static UpdateEmployeeStatusToWeway sends status "3" updates for employees chosen
 * by end date.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public class Dm_Employee_Salary_Advance : GARRERIA.Base.Classes.ObjectBase
	{
        /// <summary>
        /// Employees the caller has picked for a bulk update; UpdateDataByListEmployee reads only
        /// employee_id from each row, so rows from any table with that column will do.
        /// </summary>
        public List<DataRow> listEmployee = new List<DataRow>();
        /// <summary>
        /// This field and the four below are copied unchanged into every row that
        /// UpdateDataByListEmployee creates.
        /// </summary>
        public decimal OneTimeLimit;
        public decimal AmountMoney;
        public string Comment = string.Empty;
        public int EnumDataExt;
        public int Active;
        /// <summary>
        /// Created on the first call to RegEmployeeToWeway and then reused, but its data is
        /// reloaded on every call.
        /// </summary>
        Ixvilia_Econtract.Hr_Bussiness_Api _Bussiness_Api;
        /// <summary>
        /// Also created lazily and reloaded by id on each RegEmployeeToWeway call.
        /// </summary>
        GARRERIA.HRMBusiness.Common.Weway_Registration_Info _Weway_Registration_Info;
        /// <summary>
        /// Queries the advance rows through LoadData and then registers the field list.
        /// </summary>
        public Dm_Employee_Salary_Advance(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, Ixvilia.Sys.GARRERIATableName.Pr_Employee_Salary_Advance)
		{
			this.LoadData();
            this.LoadFields();
		}
        /// <summary>
        /// Passing true skips the query, so only the field list is set up and the caller must load
        /// rows itself, for example through LoadEmptyData or LoadDataByID.
        /// </summary>
        public Dm_Employee_Salary_Advance(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Ixvilia.Sys.GARRERIATableName.Pr_Employee_Salary_Advance)
		{
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
		/// <summary>
		/// Wraps a DataSet the caller already holds and runs no query.
		/// </summary>
		public Dm_Employee_Salary_Advance(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, Ixvilia.Sys.GARRERIATableName.Pr_Employee_Salary_Advance)
		{
            this.LoadFields();
        }
		public Dm_Employee_Salary_Advance(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, Ixvilia.Sys.GARRERIATableName.Pr_Employee_Salary_Advance)
		{
            this.LoadFields();
        }

        /// <summary>
        /// Registers each column with its DbType for the base class. ExcludedFieldList is a
        /// comma-separated string handed to the base class; of the registered columns it leaves out
        /// only employee_id, s_a1 and active, and it also names d_a1, d_d1, d_d2 and d_d3, which
        /// are not registered here.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "s_a1", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "s_a2", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "limit_one_time", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "amount_money", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "comment", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "enum_data_ext", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "enum_unit", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "active", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "first_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "personal_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "personal_email", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_email", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_account", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_target", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_account_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mobile", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "d_a3", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_id", DbType.Decimal, false));
            this.ExcludedFieldList = "limit_one_time,amount_money,comment,d_a1,enum_data_ext,d_d2,d_d1,d_d3,bank_target,bank_account_name,employee_code,first_name,bank_account,mobile,personal_id,personal_email,work_email,d_a3,s_a2,enum_unit,pr_organization_id";
        }
        /// <summary>
        /// Does nothing while listEmployee is empty. Example: the table holds employees 5 and 7 and
        /// the list holds 7 and 9. Row 5 is detached, row 7 is marked deleted, and new rows for 7
        /// and 9 are added with the shared values. UpdateData then runs, because the deleted row 7
        /// still counts in Rows.Count.
        /// </summary>
        public void UpdateDataByListEmployee()
        {
            if(listEmployee.Count > 0)
            {
                // Rows of listed employees are deleted so the save replaces their old records and
                // the Rows.Find-based primary key does not reject them; other rows are only
                // dropped from the table.
                foreach (DataRow drOld in DataTable.Select())
                    if (listEmployee.Exists(x => Convert.ToString(x["employee_id"]) == Convert.ToString(drOld["employee_id"])))
                        drOld.Delete();
                    else
                        DataTable.Rows.Remove(drOld);
                // Each new row gets s_a2 from FindS_A1. LoadOtherDm must already have loaded the
                // employee lookup, or s_a2 becomes 0, which CheckBusinessRules rejects.
                foreach (DataRow drChosen in listEmployee)
                {
                    DataRow nrow = this.AddNew();
                    nrow["employee_id"] = drChosen["employee_id"];
                    nrow["limit_one_time"] = this.OneTimeLimit;
                    nrow["amount_money"] = this.AmountMoney;
                    nrow["comment"] = this.Comment;
                    nrow["enum_data_ext"] = this.EnumDataExt;
                    // enum_unit is always 0 here, whatever the caller has set.
                    nrow["enum_unit"] = 0;
                    nrow["s_a2"] = this.FindS_A1(drChosen["employee_id"]);
                    nrow["active"] = this.Active;
                    nrow.EndEdit();
                }
                if (DataTable.Rows.Count > 0)
                {
                    this.UpdateData();
                }
            }
        }

        /// <summary>
        /// Returns d_d3 of the employee from the Dm_Employee lookup table. The ?. operator turns a
        /// missing table into null, so a missing table, an unknown employee and a DBNull value all
        /// yield 0. Rows.Find needs that table's primary key, which LoadOtherDm sets; without a key
        /// it throws MissingPrimaryKeyException.
        /// </summary>
        public decimal FindS_A1(object employee_id)
        {
            object obj_s_a1;
            DataRow dr_employee = DataSet.Tables[Ixvilia.Sys.GARRERIATableName.Dm_Employee]?.Rows.Find(employee_id);
            if (dr_employee == null)
                obj_s_a1 = null;
            else     
                obj_s_a1 = dr_employee["d_d3"];
            if (obj_s_a1 == null || obj_s_a1 == DBNull.Value)
                obj_s_a1 = 0;
            return Convert.ToDecimal(obj_s_a1);
        }

        public override void LoadEmptyData()
		{
            // 0<>0 is never true, so the query returns the column layout and no rows.
            string sqlCommand = "SELECT * FROM " + this.TableName + " WHERE 0<>0";

			this.LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand));
            // The key on employee_id lets Rows.Find in AddRowBySelected look rows up, and it
            // rejects a second live row for the same employee.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["employee_id"] };
		}
		public override void LoadData()
		{
            // The view template takes one placeholder. Here it is filled with the organization
            // filter, with the hv. prefix from GetPrOrganizationFilter rewritten to vesa. before
            // it is inserted.
            string sqlCommand = string.Format(Ixvilia.Sys.GARRERIATableName.Z__View_Emp_Salary_Advance, this.GetPrOrganizationFilter().Replace("hv.", "vesa."));
			this.LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand));
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["employee_id"] };
        }
        /// <summary>
        /// Fills the same template's placeholder with a parameter name instead of a filter, so it
        /// loads the single employee bound below.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sqlCommand = string.Format(Ixvilia.Sys.GARRERIATableName.Z__View_Emp_Salary_Advance, GARRERIAMain.BuildParameterName("employee_id"));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.Decimal, idvalue);
            // Clearing first means the table holds only this employee's rows afterwards.
            // UpdateEmployeeStatusToWeway depends on that, because it reuses one instance and
            // writes to Rows[0] for each employee.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["employee_id"] };
        }
		/// <summary>
		/// Each lookup table is added only if the DataSet lacks it, so repeated calls neither
		/// reload nor duplicate tables.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf(Ixvilia.Sys.GARRERIATableName.Pr_Organization) < 0)
			{
                DataTable dtTempOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Ixvilia.Sys.GARRERIATableName.Pr_Organization, "id", "Name");
			}
            if (DataSet.Tables.IndexOf(Ixvilia.Sys.GARRERIATableName.Pr_Organization_Extend) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf(Ixvilia.Sys.GARRERIATableName.TabProperty) < 0)
            {
                DataTable dtTempTabProperty = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Ixvilia.Sys.GARRERIATableName.TabProperty, "tab_property");
            }

            if (DataSet.Tables.IndexOf(Ixvilia.Sys.GARRERIATableName.Dm_Employee) < 0)
            {
                // Only the employee id and d_d3 are loaded, which is all that FindS_A1 reads.
                string sqlCmd = "SELECT id as employee_id,d_d3 FROM v_Employee_ity";
                DataTable dtTempEmployee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Ixvilia.Sys.GARRERIATableName.Dm_Employee, "employee_id", "d_d3", sqlCmd);
                // FindS_A1 calls Rows.Find on this table, and that needs this primary key.
                DataSet.Tables[Ixvilia.Sys.GARRERIATableName.Dm_Employee].PrimaryKey = new DataColumn[1] { DataSet.Tables[Ixvilia.Sys.GARRERIATableName.Dm_Employee].Columns["employee_id"] };
            }
        }
        public override void SetRole()
        {
            // Ties this object to the CRUD permission for employee salary advances.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_SALARY_ADVANCE;
        }
        /// <summary>
        /// Runs the base checks first, then tests each live row. line counts every row, deleted
        /// ones included, so the reported number is the row's position in Rows plus one. Values
        /// pass through ToString before Convert.ToDecimal, so a DBNull becomes an empty string and
        /// raises a FormatException instead of the business error.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int line = 1;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToDecimal(dr["amount_money"].ToString().Trim()) == 0)
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, ErrorCode.AmountAdvanceEqualZero, this.TableName, "amount_money", line);
                    if (Convert.ToDecimal(dr["limit_one_time"].ToString().Trim()) == 0)
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, ErrorCode.OneTimeLimitAdvanceEqualZero, this.TableName, "limit_one_time", line);
                    // s_a2 holds the amount FindS_A1 read. An employee missing from the lookup
                    // table, or one with no d_d3 value, stops validation at this check.
                    if (Convert.ToDecimal(dr["s_a2"].ToString().Trim()) == 0)
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, ErrorCode.AdvanceLoneEqualZero, this.TableName, "s_a2", line);
                }
                line++;
            }
        }
        /// <summary>
        /// Merges rows picked in another grid into this table by employee_id, skipping deleted
        /// picks. The table needs its employee_id primary key, which every Load method here sets.
        /// </summary>
        public void AddRowBySelected(DataTable dtselected)
        {
            string expressionstring = string.Empty;
            DataRow dr = null;
            foreach (DataRow drselected in dtselected.Rows)
            {
                if (drselected.RowState != DataRowState.Deleted)
                {
                    dr = this.DataTable.Rows.Find(drselected["employee_id"]);
                        if (dr == null)
                        {
                            // A new row gets a one-time limit of 10000000, an amount of 0 and
                            // active 1. Its zero amount fails CheckBusinessRules until the user
                            // enters one.
                            DataRow nrow = this.AddNew();
                            nrow["employee_id"] = drselected["employee_id"];
                            nrow["limit_one_time"] = 10000000;
                            nrow["amount_money"] = 0;
                            nrow["comment"] = string.Empty;
                            nrow["enum_data_ext"] = 0;
                            nrow["enum_unit"] = 0;
                            nrow["s_a2"] = this.FindS_A1(drselected["employee_id"]);
                            nrow["active"] = 1;
                            nrow["first_name"] = drselected["first_name"];
                            nrow["personal_id"] = drselected["personal_id"];
                            nrow["personal_email"] = drselected["personal_email"];
                            nrow["work_email"] = drselected["work_email"];
                            nrow["bank_account"] = drselected["bank_account"];
                            nrow.EndEdit();
                        }
                        else
                        {
                            // An existing row keeps its limit, amount, comment and flags; only
                            // s_a2 and the contact and bank columns are refreshed from the pick.
                            dr["s_a2"] = this.FindS_A1(drselected["employee_id"]);
                            dr["first_name"] = drselected["first_name"];
                            dr["personal_id"] = drselected["personal_id"];
                            dr["personal_email"] = drselected["personal_email"];
                            dr["work_email"] = drselected["work_email"];
                            dr["bank_account"] = drselected["bank_account"];
                            dr.EndEdit();
                        }
                    
                }
            }
        }
        /// <summary>
        /// Returns the number of rows the API rejected when the configuration is present. It
        /// returns ErrorAdvanceNum.No_APIWeway when no API row is loaded,
        /// ErrorAdvanceNum.No_CompanyCode when the company code is empty, and -3 after reporting
        /// any exception, in which case nothing is saved.
        /// </summary>
        public int RegEmployeeToWeway(bool is_update)
        {
            try
            {
                if (_Bussiness_Api == null)
                    _Bussiness_Api = new Ixvilia_Econtract.Hr_Bussiness_Api(this.GARRERIAMain, true);
                if (_Weway_Registration_Info == null)
                    _Weway_Registration_Info = new Weway_Registration_Info(this.GARRERIAMain);
                // Reloads the API settings on every call; only the current row's
                // wr_registration_info_id and api_link are read.
                _Bussiness_Api.LoadDataWeway();
                string company_code = string.Empty;
                Dictionary<string, object> ResponseContent = null;
                if (_Bussiness_Api.DataTable.Rows.Count > 0)
                {
                    _Weway_Registration_Info.LoadDataByID(_Bussiness_Api.GetValue("wr_registration_info_id"));
                    // The company code comes from the registration record linked to the API
                    // settings, and it is sent in both the register and the update requests.
                    company_code = _Weway_Registration_Info.GetValue("company_code").ToString();
                    if (company_code.Length > 0)
                    {
                        Weway_API _weway_api = new Weway_API(this.GARRERIAMain, _Bussiness_Api.GetValue("api_link").ToString());
                        _weway_api.Company_Code = company_code;
                        EmployeeRegInfo regEmployee = new EmployeeRegInfo();
                        regEmployee.company_code = company_code;
                        EmployeeUpdateInfo updateEmployee = new EmployeeUpdateInfo();
                        updateEmployee.company_code = company_code;
                        List<EmployeeRegInfoData> listdata = new List<EmployeeRegInfoData>();
                        List<EmployeeUpdateInfoData> listdata2 = new List<EmployeeUpdateInfoData>();
                        EmployeeRegInfoData item_data = new EmployeeRegInfoData();
                        EmployeeUpdateInfoData item_data2 = new EmployeeUpdateInfoData();

                        decimal net_salary_org = 0;
                        string employee_code_reg = string.Empty;
                        string employee_name_reg = string.Empty;
                        string cellphone_reg = string.Empty;
                        string emailaddress_reg = string.Empty;
                        string bank_account_number_reg = string.Empty;
                        string bank_account_bank_code_reg = string.Empty;

                        string bank_account_holder_reg = string.Empty;
                        string net_salary_str_reg = string.Empty;
                        string contract_salary_str_reg = string.Empty;
                        string response_code_reg = string.Empty;
                        int cou_index_error = 0;
                        bool worker_reg_is_can_active = false;
                        bool worker_reg_is_api_weway = false;
                        bool employment_status_reg = false;
                        // The lists and per-row values are reset at the top of each pass, so
                        // nothing from the previous row leaks into the next request, and each
                        // request carries exactly one employee.
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            listdata.Clear();
                            listdata2.Clear();
                            item_data = new EmployeeRegInfoData();
                            net_salary_org = 0;
                            employee_code_reg = string.Empty;
                            employee_name_reg = string.Empty;
                            cellphone_reg = string.Empty;
                            emailaddress_reg = string.Empty;
                            bank_account_number_reg = string.Empty;
                            bank_account_bank_code_reg = string.Empty;

                            bank_account_holder_reg = string.Empty;
                            net_salary_str_reg = string.Empty;
                            contract_salary_str_reg = string.Empty;
                            response_code_reg = string.Empty;
                            worker_reg_is_can_active = false;
                            worker_reg_is_api_weway = false;
                            employment_status_reg = false;
                            // Deleted rows are reset but never sent.
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                employee_code_reg = dr["employee_code"].ToString();
                                net_salary_org = Convert.ToDecimal(dr["amount_money"]);
                                employee_name_reg = dr["first_name"].ToString();
                                cellphone_reg = dr["mobile"].ToString();
                                emailaddress_reg = dr["work_email"].ToString();
                                bank_account_number_reg = dr["bank_account"].ToString();
                                bank_account_bank_code_reg = dr["bank_target"].ToString();
                                // Convert.ToBoolean treats any nonzero number as true; a DBNull in
                                // these columns throws, which ends the whole method with -3.
                                worker_reg_is_can_active = Convert.ToBoolean(dr["active"]);
                                worker_reg_is_api_weway = Convert.ToBoolean(dr["is_api_weway"]);
                                employment_status_reg = Convert.ToBoolean(dr["employment_status"]);

                                // The account holder name is first_name passed through
                                // ConvertStringVNtoEN.
                                bank_account_holder_reg = Functions.ConvertStringVNtoEN(dr["first_name"].ToString());
                                // Only rows already flagged is_api_weway and with a nonzero amount
                                // are sent; all other rows are left as they are.
                                if (worker_reg_is_api_weway)
                                {
                                    if (net_salary_org != 0)
                                    {
                                        try
                                        {
                                            // A rounding failure leaves the string empty, and the
                                            // request is still sent with that empty value.
                                            net_salary_str_reg = Functions.MathRoundInteger(net_salary_org, 3).ToString();
                                        }
                                        catch
                                        {
                                            net_salary_str_reg = string.Empty;
                                        }
                                        try
                                        {
                                            contract_salary_str_reg = Functions.MathRoundInteger(Convert.ToDecimal(dr["amount_money"]), 2).ToString();
                                        }
                                        catch
                                        {
                                            contract_salary_str_reg = string.Empty;
                                        }
                                        // A row with no employee_code is registered unless
                                        // is_update is set. Every other row goes through the
                                        // update branch, including one with an empty code when
                                        // is_update is true.
                                        if (employee_code_reg.Length == 0 && !is_update)
                                        {
                                            item_data = new EmployeeRegInfoData();
                                            item_data.name = employee_name_reg;
                                            item_data.mobile = cellphone_reg;
                                            item_data.work_email = emailaddress_reg;
                                            item_data.bank_account = bank_account_number_reg;
                                            item_data.bank_target = bank_account_bank_code_reg;
                                            item_data.bank_account_name = bank_account_holder_reg;
                                            item_data.net_salary = net_salary_str_reg;
                                            item_data.contract_salary = contract_salary_str_reg;
                                            listdata.Add(item_data);
                                            regEmployee.data = listdata;
                                            // On SUCCESS with non-empty data, the returned data
                                            // becomes the row's employee_code and is_api_weway is
                                            // set to 1. Any other status, or empty data, counts as
                                            // an error and clears is_api_weway to 0. A null
                                            // response changes nothing and is not counted.
                                            ResponseContent = _weway_api.RegisterEmployee(regEmployee, true);
                                            if (ResponseContent != null)
                                            {
                                                if (Functions.CompareStringIgnoreCase(ResponseContent["status"].ToString(), "SUCCESS"))
                                                {
                                                    if (ResponseContent["data"].ToString().Trim().Length > 0)
                                                    {
                                                        dr["employee_code"] = ResponseContent["data"].ToString();
                                                        dr["response_code"] = ResponseContent["code"].ToString();
                                                        dr["is_api_weway"] = 1;
                                                    }
                                                    else
                                                    {
                                                        cou_index_error++;
                                                        dr["is_api_weway"] = 0;
                                                        dr["response_code"] = ResponseContent["code"].ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    cou_index_error++;
                                                    dr["is_api_weway"] = 0;
                                                    dr["response_code"] = ResponseContent["code"].ToString();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            item_data2 = new EmployeeUpdateInfoData();
                                            item_data2.employee_code = employee_code_reg;
                                            item_data2.name = employee_name_reg;
                                            item_data2.mobile = cellphone_reg;
                                            item_data2.work_email = emailaddress_reg;
                                            item_data2.bank_account = bank_account_number_reg;
                                            item_data2.bank_target = bank_account_bank_code_reg;
                                            item_data2.bank_account_name = bank_account_holder_reg;
                                            item_data2.net_salary = net_salary_str_reg;
                                            item_data2.contract_salary = contract_salary_str_reg;
                                            // Status mapping: active and employed sends "1",
                                            // active but not employed sends "2", and inactive
                                            // sends "3".
                                            if (worker_reg_is_can_active)
                                            {
                                                if (employment_status_reg)
                                                    item_data2.status = "1";
                                                else
                                                    item_data2.status = "2";
                                            }
                                            else
                                                item_data2.status = "3";
                                            listdata2.Add(item_data2);
                                            updateEmployee.data = listdata2;
                                            // Updates go through the same RegisterEmployee call,
                                            // with an EmployeeUpdateInfo payload.
                                            ResponseContent = _weway_api.RegisterEmployee(updateEmployee, true);
                                            if (ResponseContent != null)
                                            {
                                                // A response with empty data is neither counted as
                                                // an error nor recorded in response_code.
                                                if (ResponseContent["data"].ToString().Trim().Length > 0)
                                                {
                                                    if (!Functions.CompareStringIgnoreCase(ResponseContent["status"].ToString(), "SUCCESS"))
                                                    {
                                                        cou_index_error++;
                                                    }
                                                    dr["response_code"] = ResponseContent["code"].ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // All codes and flags written in the loop are saved in one UpdateData
                        // after every row has been sent.
                        this.UpdateData();
                        return Convert.ToInt32(cou_index_error);
                    }
                    else
                        return ErrorAdvanceNum.No_CompanyCode;
                }
                else
                    return ErrorAdvanceNum.No_APIWeway;
            }
            catch (Exception e)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
                return -3;
            }
        }
        /// <summary>
        /// Sends status "3" updates for employees in hr_employee that have d_a3 set, no
        /// employee_code, an end_date between start_date and end_date, and the pr_organization_id
        /// bound below. Returns 1 once the loop finishes, whatever the API answers. Returns an
        /// ErrorAdvanceNum code when the API settings or the company code are missing, and -1 after
        /// reporting an exception.
        /// </summary>
        public static int UpdateEmployeeStatusToWeway(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DateTime start_date,DateTime end_date)
        {
            int rs = 0;
            try
            {
                // Passing false means LoadData runs here; each employee is then loaded in turn
                // through LoadDataByID.
                Dm_Employee_Salary_Advance _Dm_Employee_Salary_Advance = new Dm_Employee_Salary_Advance(ftsmain, false);
                string sqlCommand = string.Empty;
                DbCommand cmd;
                sqlCommand += @"SELECT id,d_a3,first_name,personal_id,personal_email,work_email,bank_account,mobile,employment_status,bank_target,bank_account_name
                                        ,is_can_active,is_api_weway FROM hr_employee where d_a3 IS NOT NULL AND employee_code IS NULL AND {0}<=end_date and {1}>=end_date and pr_organization_id = {2}";
                sqlCommand = string.Format(sqlCommand, ftsmain.BuildParameterName("start_date"), ftsmain.BuildParameterName("end_date"), ftsmain.BuildParameterName("pr_organization_id"));
                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlCommand);
                ftsmain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                ftsmain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                // The organization parameter is bound to the value GetEmployee_Status_Default
                // returns.
                ftsmain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.Decimal, HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(ftsmain));
                DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, Ixvilia.Sys.GARRERIATableName.Hr_Employee);
                string employee_code_reg = string.Empty;
                Dictionary<string, object> ResponseContent = null;
                EmployeeUpdateInfoData item_data = new EmployeeUpdateInfoData();
                EmployeeUpdateInfo updateEmployee = new EmployeeUpdateInfo();
                decimal net_salary_org = 0;
                string employee_name_reg = string.Empty;
                string cellphone_reg = string.Empty;
                string emailaddress_reg = string.Empty;
                string bank_account_number_reg = string.Empty;
                string bank_account_bank_code_reg = string.Empty;

                string bank_account_holder_reg = string.Empty;
                string net_salary_str_reg = string.Empty;
                string contract_salary_str_reg = string.Empty;
                string response_code_reg = string.Empty;
                int cou_index_error = 0;
                string company_code = string.Empty;
                List<EmployeeUpdateInfoData> listdata2 = new List<EmployeeUpdateInfoData>();
                // Loads the API settings for the advance signature type; only the first row's
                // api_link is used.
                DataTable dt_api_weway_table = GARRERIA.HRMBusiness.Ixvilia_Econtract.Hr_Bussiness_Api.LoadDataTable(ftsmain, Ixvilia_Econtract.GARRERIAHrmBussinessApi.Weway_Advance, Ixvilia_Econtract.Type_Signature.Hrm_Advance);
                if (dt_api_weway_table == null || dt_api_weway_table.Rows.Count < 1)
                {
                    return ErrorAdvanceNum.No_APIWeway;
                }
                else
                {
                    DataTable table_weway_table = Common.Weway_Registration_Info.LoadDataTable(ftsmain, Ixvilia_Econtract.GARRERIAHrmBussinessApi.Weway_Advance);
                    if (table_weway_table == null || table_weway_table.Rows.Count < 1)
                    {
                        return ErrorAdvanceNum.No_APIWeway;
                    }
                    else
                    {
                        // Only the first registration row supplies company_code.
                        company_code = table_weway_table.Rows[0]["company_code"].ToString();
                        string server_ip = table_weway_table.Rows[0]["server_ip"].ToString();
                        if (string.IsNullOrEmpty(company_code))
                        {
                            return ErrorAdvanceNum.No_CompanyCode;
                        }
                        else
                        {
                            Weway_API _weway_api = new Weway_API(ftsmain, dt_api_weway_table.Rows[0]["api_link"].ToString());
                            _weway_api.Company_Code = company_code;
                            updateEmployee.company_code = company_code;
                            // An employee with no salary-advance row is not sent, but UpdateData
                            // still runs for the empty table.
                            foreach (DataRow dr in dt.Rows)
                            {
                                string employee_code = dr["id"].ToString();
                                if (dr["id"] != null)
                                {
                                    _Dm_Employee_Salary_Advance.LoadDataByID(dr["id"]);
                                    if (_Dm_Employee_Salary_Advance.DataTable.Rows.Count > 0)
                                    {
                                        item_data = new EmployeeUpdateInfoData();
                                        employee_code_reg = dr["id"].ToString();
                                        // d_a3 supplies both salaries. The query excludes NULL,
                                        // but a value that is not numeric throws and ends the
                                        // method with -1.
                                        net_salary_org = Convert.ToDecimal(dr["d_a3"]);
                                        employee_name_reg = dr["first_name"].ToString();
                                        cellphone_reg = dr["mobile"].ToString();
                                        emailaddress_reg = dr["work_email"].ToString();
                                        bank_account_number_reg = dr["bank_account"].ToString();
                                        bank_account_bank_code_reg = dr["bank_target"].ToString();
                                        bool worker_reg_is_api_weway = Convert.ToBoolean(dr["is_api_weway"]);
                                        bank_account_holder_reg = Functions.ConvertStringVNtoEN(dr["first_name"].ToString());
                                        try
                                        {
                                            net_salary_str_reg = Functions.MathRoundInteger(net_salary_org, 3).ToString();
                                        }
                                        catch
                                        {
                                            net_salary_str_reg = string.Empty;
                                        }
                                        try
                                        {
                                            contract_salary_str_reg = Functions.MathRoundInteger(net_salary_org, 2).ToString();
                                        }
                                        catch
                                        {
                                            contract_salary_str_reg = string.Empty;
                                        }
                                        item_data.employee_code = employee_code_reg;
                                        item_data.name = employee_name_reg;
                                        item_data.mobile = cellphone_reg;
                                        item_data.work_email = emailaddress_reg;
                                        item_data.bank_account = bank_account_number_reg;
                                        item_data.bank_target = bank_account_bank_code_reg;
                                        item_data.bank_account_name = bank_account_holder_reg;
                                        item_data.net_salary = net_salary_str_reg;
                                        item_data.contract_salary = contract_salary_str_reg;
                                        // Every employee is sent as status "3", the same code
                                        // RegEmployeeToWeway uses for an inactive row.
                                        item_data.status = "3";
                                        // listdata2 is never cleared in this loop, so each request
                                        // also carries every earlier employee; the third request
                                        // holds three items.
                                        listdata2.Add(item_data);
                                        updateEmployee.data = listdata2;
                                        ResponseContent = _weway_api.RegisterEmployee(updateEmployee, true);
                                        if (ResponseContent != null)
                                        {
                                            if (ResponseContent["data"].ToString().Trim().Length > 0)
                                            {
                                                if (!Functions.CompareStringIgnoreCase(ResponseContent["status"].ToString(), "SUCCESS"))
                                                {
                                                    cou_index_error++;
                                                }
                                                // Rows[0] is the single row that LoadDataByID just
                                                // loaded for this employee.
                                                _Dm_Employee_Salary_Advance.DataTable.Rows[0]["response_code"] = ResponseContent["code"].ToString();
                                            }
                                        }
                                    }
                                    // Saves each employee separately, so rows already saved stay
                                    // saved if a later employee throws.
                                    _Dm_Employee_Salary_Advance.UpdateData();
                                }
                            }
                        }
                    }
                }
                rs = 1;
            }
            catch (Exception e)
            {
                ftsmain.ExceptionManager.BackgroundProcessException(e);
                rs = -1;
            }
            return rs;
        }
        /// <summary>
        /// Adds up the select column over live rows. Convert.ToInt16 turns true into 1 and false
        /// into 0, so the sum is the number of ticked rows; a DBNull throws.
        /// </summary>
        public int GetNumEmployeeSelected()
        {
            int rs = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                    rs += Convert.ToInt16(dr["select"]);
            }
            return rs;
        }
    }
}
