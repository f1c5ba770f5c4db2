/*
 * Builds or refreshes timesheet rows in the object's own DataTable for one work date and one unit,
 * and looks up names and piece prices in tables held in its DataSet. Creat_TimeSheet first sets up
 * a query on the Hr_TimeSheet_Sp table function. If setting up that command throws, it builds an
 * inline query over salary, employee and unit tables instead. Result rows for unit
 * cc90128dac88f8dc34074cc89f920ab87 are matched by date and employee and either added or
 * overwritten. The price methods read pr_item_price_spTable and pick a night, special or regular
 * price from IsNightShift and, in one overload, from the employee's contract.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Tiền công chi tiết từng nhân viên
    /// </summary>
    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        public void Creat_TimeSheet()
        {
            // cmd stays null until a command is built, and the load step below runs only when it
            // is set.
            DbCommand cmd = null;
            var strSql = string.Empty;

            try
            {
                // The four parameters below are bound by name to the placeholders in this call.
                strSql = @"SELECT * FROM [dbo].[Hr_TimeSheet_Sp]
                               (
                                 @status,
                                 @employee_status,
                                 @date_work,
                                 @organization
                               )";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                cmd.CommandType = CommandType.Text;

                var parameter = cmd.CreateParameter();
                parameter.ParameterName = "@status";
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = Hr_Employee_Accept_Status.Approved;
                var status = cmd.Parameters.Add(parameter);

                parameter = cmd.CreateParameter();
                parameter.ParameterName = "@employee_status";
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                var employee_status = cmd.Parameters.Add(parameter);

                parameter = cmd.CreateParameter();
                parameter.ParameterName = "@date_work";
                parameter.DbType = DbType.DateTime;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = Date_Work;
                var date_work = cmd.Parameters.Add(parameter);

                parameter = cmd.CreateParameter();
                parameter.ParameterName = "@organization";
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                // The user's unit list is passed as one string value.
                parameter.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                var organization = cmd.Parameters.Add(parameter);
            }
            catch
            {
                // Reached only when building the table-function command throws; this replaces cmd
                // with an inline query that takes only three parameters and no unit filter.
                var parts = new string[10];
                // Each employee's rows are numbered by pr_organization_id, highest first, in
                // number_tb, and only number 1 is kept, so an employee with salary rows in
                // several units comes back once.
                parts[0] = @"SELECT * FROM (
	                                SELECT *, ROW_NUMBER() OVER(PARTITION BY hr_employee_id ORDER BY pr_organization_id DESC) AS number_tb 	
	                                FROM
	                                (
		                            SELECT a.*, c.code as code_sd, c.name as name_sd 
		                             FROM pr_employee_salary a
	                                INNER JOIN hr_employee b ON b.hr_employee_id=a.hr_employee_id
	                                INNER JOIN pr_organization c ON c.pr_organization_id=a.pr_organization_id
		                             WHERE a.date_from <= ";
                // BuildParameterName gives the provider's marker for each name, so these must
                // match the names passed to AddInParameter below.
                parts[1] = GARRERIAMain.BuildParameterName("date_work");
                parts[2] = @" AND (a.date_end IS NULL OR a.date_end >= ";
                parts[3] = GARRERIAMain.BuildParameterName("date_work");
                parts[4] = @") AND b.date_in <= ";
                parts[5] = GARRERIAMain.BuildParameterName("date_work");
                parts[6] = @" AND b.status=";
                parts[7] = GARRERIAMain.BuildParameterName("employee_status");
                parts[8] = @" AND a.accept_status=";
                parts[9] = GARRERIAMain.BuildParameterName("status");
                // Joined, the filter reads a.date_from <= p AND (a.date_end IS NULL OR a.date_end
                // >= p) AND b.date_in <= p, where p is date_work. A salary row counts only if its
                // period covers the date and the employee had started by then.
                strSql = string.Concat(parts);
                // Only units whose code contains SX or VP are kept.
                strSql = strSql + @" AND (c.code LIKE '%SX%' OR c.code LIKE '%VP%')
                                    )aa) bb WHERE bb.number_tb = 1";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "status", DbType.String, Hr_Employee_Accept_Status.Approved);
                GARRERIAMain.DbMain.AddInParameter(cmd, "employee_status", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                // The one date_work value feeds all three references to that marker in the text.
                GARRERIAMain.DbMain.AddInParameter(cmd, "date_work", DbType.DateTime, c30e3bd642768c90a4d08b3844ce16685);
            }

            DataTable data = null;
            if (cmd != null)
            {
                data = GARRERIAMain.DbMain.LoadDataTable(cmd, "TableName");
                // Keying on hr_employee_id throws if the result holds one employee twice; the
                // inline query prevents this by keeping number_tb = 1.
                data.PrimaryKey = new[] { data.Columns["hr_employee_id"] };
            }

            DataRow record = null;
            if (data != null)
            {
                foreach (DataRow row in data.Rows)
                {
                    // Rows of other units are skipped. The match compares the column's string
                    // form.
                    if (row["pr_organization_id"].ToString() == cc90128dac88f8dc34074cc89f920ab87)
                    {
                        // Rows.Find needs exactly as many values as the primary key has columns,
                        // and in the same order. The object's DataTable must therefore be keyed on
                        // the date value first and the employee id second.
                        var key = new object[2];
                        key[0] = c30e3bd642768c90a4d08b3844ce16685;
                        key[1] = row[data.Columns["hr_employee_id"]].ToString();

                        record = DataTable.Rows.Find(key);

                        // With no row for this date and employee, a new one is added. Otherwise
                        // the existing row is overwritten in place further down.
                        if (record == null)
                        {
                            // Any exception while filling the new row is swallowed, and the loop
                            // moves on to the next result row.
                            try
                            {
                                var newRecord = AddNew();
                                newRecord["hr_employee_id"] = row["hr_employee_id"];
                                newRecord["employee_name"] = row["employee_name"];
                                newRecord["date_from"] = Convert.ToDateTime(row["date_from"]);
                                newRecord["pr_organization_id"] = cc90128dac88f8dc34074cc89f920ab87;
                                // month_year and date_to are both taken from the month and year of
                                // c30e3bd642768c90a4d08b3844ce16685, so every row for that date
                                // gets the same month span.
                                newRecord["month_year"] = Functions.DayStartOfMonth(c30e3bd642768c90a4d08b3844ce16685.Month, c30e3bd642768c90a4d08b3844ce16685.Year);
                                newRecord["date_to"] = Functions.DayEndOfMonth(c30e3bd642768c90a4d08b3844ce16685.Month, c30e3bd642768c90a4d08b3844ce16685.Year);
                                newRecord["work_date"] = c30e3bd642768c90a4d08b3844ce16685;
                                newRecord["shift_id"] = ccd280f88b4a12db4546de7d42cc47412;
                                newRecord["item_id"] = c4555bab9772e9527d7ea648da9a97aae;
                                newRecord["description"] = row["description"];
                                newRecord.EndEdit();
                            }
                            catch (Exception)
                            {
                            }
                            continue;
                        }

                        // An existing row gets every field reassigned, so values from an earlier
                        // run are replaced, not merged.
                        record[DataTable.Columns["hr_employee_id"]] = row[data.Columns["hr_employee_id"]];
                        record[DataTable.Columns["employee_name"]] = row[data.Columns["employee_name"]];
                        record["date_from"] = Convert.ToDateTime(row["date_from"]);
                        record[DataTable.Columns["pr_organization_id"]] = cc90128dac88f8dc34074cc89f920ab87;
                        record["work_date"] = c30e3bd642768c90a4d08b3844ce16685;
                        record[DataTable.Columns["month_year"]] = Functions.DayStartOfMonth(c30e3bd642768c90a4d08b3844ce16685.Month, c30e3bd642768c90a4d08b3844ce16685.Year);
                        record["date_to"] = Functions.DayEndOfMonth(c30e3bd642768c90a4d08b3844ce16685.Month, c30e3bd642768c90a4d08b3844ce16685.Year);
                        record["shift_id"] = ccd280f88b4a12db4546de7d42cc47412;
                        record["item_id"] = c4555bab9772e9527d7ea648da9a97aae;
                        record["description"] = row["description"];
                        record.EndEdit();
                    }
                }
            }
        }
        #region "lấy tên"
        public string GetOrganizationName()
        {
            // Rows.Find throws MissingPrimaryKeyException unless pr_organization_spTable already
            // has a primary key. The result is "id - name", or empty when the unit is not found.
            var organizationRow = DataSet.Tables["pr_organization_spTable"].Rows.Find(cc90128dac88f8dc34074cc89f920ab87);

            if (organizationRow != null)
                return string.Concat(cc90128dac88f8dc34074cc89f920ab87, " - ", organizationRow["name"].ToString());

            return string.Empty;
        }
        public string GetItemName()
        {
            var table = DataSet.Tables["item_spTable"];
            // The key is set on every call, so Find works even if the table was loaded without
            // one.
            table.PrimaryKey = new[] { DataSet.Tables["item_spTable"].Columns["item_id"] };

            var itemRow = DataSet.Tables["item_spTable"].Rows.Find(c4555bab9772e9527d7ea648da9a97aae);

            if (itemRow != null)
                return string.Concat(c4555bab9772e9527d7ea648da9a97aae, " - ", itemRow["desc_item_name"].ToString());

            return string.Empty;
        }
        public string GetItem_Name(string item_id)
        {
            // This relies on a key already set on item_spTable, for example by GetItemName. It
            // returns an empty string when the id is unknown.
            var itemRow = DataSet.Tables["item_spTable"].Rows.Find(item_id);

            if (itemRow != null)
                return itemRow["desc_item_name"].ToString();

            return "";
        }
        public string GetProduction_Step_Name(string production_step_id)
        {
            // Pr_Production_Step_SpTable must already have a primary key on the step id for this
            // lookup.
            var stepRow = DataSet.Tables["Pr_Production_Step_SpTable"].Rows.Find(production_step_id);

            if (stepRow != null)
                return stepRow["pr_step_name"].ToString();

            return "";
        }
        public string GetProduction_Step_NamebyField(string field_sa)
        {
            var name = string.Empty;
            // Every row is scanned, so when several rows share field_sa, the last one wins. Empty
            // is returned if none match.
            foreach (DataRow row in DataSet.Tables["Pr_Production_Step_SpTable"].Rows)
            {
                if (row["production_step_field_sa"].ToString() == field_sa)
                {
                    name = row["pr_step_name"].ToString();
                }
            }
            return name;
        }
        public string GetProduction_Step_IdbyField(string field_sa)
        {
            var name = string.Empty;
            // Maps a field value to a step id the same way: last match wins, and empty means none.
            // GetPriceStepItem(step_id, employee_id) relies on this mapping.
            foreach (DataRow row in DataSet.Tables["Pr_Production_Step_SpTable"].Rows)
            {
                if (row["production_step_field_sa"].ToString() == field_sa)
                {
                    name = row["pr_step_id"].ToString();
                }
            }
            return name;
        }

        public decimal GetPriceStepItem(string step_id)
        {
            // The first matching row with a positive price for the shift decides. A row whose
            // price is zero is passed over for the next row. Convert.ToDecimal throws on a DBNull
            // price.
            decimal price = decimal.Zero;
            foreach (DataRow row in DataSet.Tables["pr_item_price_spTable"].Rows)
            {
                if (row["pr_step_id"].ToString() == step_id)
                {
                    if (IsNightShift(ccd280f88b4a12db4546de7d42cc47412))
                    {
                        if (System.Convert.ToDecimal(row["item_price_night"]) > decimal.Zero)
                        {
                            return System.Convert.ToDecimal(row["item_price_night"]);
                        }
                    }
                    else
                    {
                        // On a day shift, item_price_sp takes precedence. A row with item_price_sp
                        // 0 and item_price 1500 returns 1500.
                        if (System.Convert.ToDecimal(row["item_price_sp"]) > decimal.Zero)
                        {
                            return System.Convert.ToDecimal(row["item_price_sp"]);
                        }
                        if (System.Convert.ToDecimal(row["item_price"]) > decimal.Zero)
                        {
                            return System.Convert.ToDecimal(row["item_price"]);
                        }
                    }
                }
            }
            return price;
        }
        /// <summary>
        /// lấy giá của công việc
        /// </summary>
        public decimal GetPriceStepItem(string step_id, string employee_id)
        {
            // step_id is a production_step_field_sa value, turned into a step id first. The first
            // row for that step returns at once with no positive-price check, so a zero stored
            // there comes back as zero. Zero is also returned when no row matches.
            decimal price = decimal.Zero;
            string pr_step_id = GetProduction_Step_IdbyField(step_id);
            foreach (DataRow row in DataSet.Tables["pr_item_price_spTable"].Rows)
            {
                if (row["pr_step_id"].ToString() == pr_step_id)
                {
                    if (IsNightShift(ccd280f88b4a12db4546de7d42cc47412))
                    {
                        return System.Convert.ToDecimal(row["item_price_night"]);
                    }
                    // When GetContractProbationEmployee is true the regular item_price applies;
                    // otherwise item_price_sp does.
                    if (GetContractProbationEmployee(employee_id))
                    {
                        return System.Convert.ToDecimal(row["item_price"]);
                    }
                    return System.Convert.ToDecimal(row["item_price_sp"]);
                }
            }
            return price;
        }
        public decimal GetPriceNoStepItem(string employee_id)
        {
            decimal price = decimal.Zero;
            // Returns item_price_sp of the first row in the table, or zero when the table is
            // empty.
            foreach (DataRow row in DataSet.Tables["pr_item_price_spTable"].Rows)
            {
                return System.Convert.ToDecimal(row["item_price_sp"]);
            }
            return price;
        }
        public bool GetContractProbationEmployee(string employee_id)
        {
            var result = false;
            // The contract is looked up with c30e3bd642768c90a4d08b3844ce16685 as both date
            // arguments. The result is true exactly when GetContract_Is_Official returns true for
            // that contract id.
            var contractId = Hr_Employee_Contract.GetContractId(GARRERIAMain, employee_id, c30e3bd642768c90a4d08b3844ce16685, c30e3bd642768c90a4d08b3844ce16685).ToString();
            if (GetContract_Is_Official(contractId))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion
    }
}
