/*
 * Loads one customer's monthly staging rows of employee salary data into a DataTable keyed by
 * employee_id, each row joined with its employee, department, area, position, union,
 * seniority-criteria values, absence, overtime and night totals. The rows of pr_seniority_criteria
 * in the shared DataSet drive both the SQL select list and the extra decimal entries in
 * FieldCollection, so that table has to be in the DataSet before LoadData or LoadFields reads it.
 * LoadOtherDm adds it and the other lookup tables only when they are absent. LoadData runs three
 * queries in a fixed order, copies per-criterion values from the second result into the main rows,
 * then accepts changes. LoadEmptyData builds a similar column set with no rows, while UpdateData
 * and SetRole do nothing and ImportData and AcceptChanges defer to ObjectBase.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Employee_Salary_Base_Temp : Base.Classes.ObjectBase
    {
        public string UniformList = String.Empty;
        #region Contructor
        /// <summary>
        /// Loads the rows before the field list, because LoadData's call to LoadOtherDm is what
        /// guarantees the pr_seniority_criteria table that LoadFields walks.
        /// </summary>
        public Pr_Employee_Salary_Base_Temp(GARRERIAMain garreriaMain)
            : base(garreriaMain, "Pr_Employee_Salary_Base_Temp")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs and LoadOtherDm is not called from here, so
        /// LoadFields only works if pr_seniority_criteria is already in the DataSet.
        /// </summary>
        public Pr_Employee_Salary_Base_Temp(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "Pr_Employee_Salary_Base_Temp")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Builds only the field list and runs no query, so the instance starts without a main
        /// DataTable from this class.
        /// </summary>
        public Pr_Employee_Salary_Base_Temp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Pr_Employee_Salary_Base_Temp")
        {
            LoadFields();
        }
        #endregion
        #region Load Fields
        /// <summary>
        /// The fixed fields come first, followed by one Decimal field per seniority criterion that
        /// is not deleted, named by its seniority_criteria_id, so the field count changes with the
        /// criteria table.
        /// </summary>
        public override void LoadFields()
        {
            // Builds a new list on every call rather than appending, so calling LoadFields again
            // after the criteria change gives a fresh set without duplicates from an earlier call.
            FieldCollection = new List<FieldInfo>();
            //Define field information
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "able_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "able_salary_real", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "able_sal_at_end_month", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "able_salary_cal", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "at_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "january", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_insurance_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_advance", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_salary_real", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_day_acc", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_day_calendar", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_month", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_year", DbType.Decimal, false));
            // Collects the same criterion ids as text in the form ", id1, id2", each with a
            // leading comma, so it can be joined straight onto the fixed exclusion list below.
            string str = string.Empty;
            foreach (DataRow row in this.DataSet.Tables["pr_seniority_criteria"].Rows)
            {
                // Deleted rows are skipped here because reading a column of a deleted DataRow
                // throws, and a deleted criterion should produce no field.
                if (row.RowState != DataRowState.Deleted)
                {
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row["seniority_criteria_id"].ToString(), DbType.Decimal, false));
                    str = str + ", " + row["seniority_criteria_id"].ToString();
                }
            }
            // The fixed names are followed by the criterion ids from str, so every dynamic
            // criterion field added above also ends up in ExcludedFieldList.
            this.ExcludedFieldList = Functions.StringAdd(",customer_id,employee_id,salary_id,department_id, date_effect, date_effect_end, date_hiring, division_id, resigns_date,    working_id, position_id, area_id, employee_type_id, absent_work_id, bank_id, date_insurance, pay_bank, is_parttime, union_code, division_code, at_work_day, work_day_payment, work_day_acc, work_day_calendar, since_month, work_year, work_month_ac, work_month_total, work_day_company, work_day_total, reason, able_salary_at_day, able_salary_at_month, date_import, deactive_form, vacation_date, night_total, ot_total, ot_salary_cal, night_salary_cal, allowance_food_total, leave_tax_year, ot_salary_acc, night_salary_acc, able_salary_cal, day_of_maternity, zalo_id, viber_id, line_id, google_id", str);
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Runs three queries in order: the main grid into TableName, then a result stored as
        /// pr_seniority_criteria_value, then dm_pr_employee_salary_base_temp. It then writes
        /// criterion values from the second into matching columns of the main rows and calls
        /// AcceptChanges, so those copied values are not left as pending edits.
        /// </summary>
        public override void LoadData()
        {
            string str_total_flag = "";
            // Builds a text piece of the form ", 'id1', 'id2'" with one quoted literal per
            // criterion that is not deleted, which is placed in the select list right after
            // hr_employee.division_code.
            string str_seniority_criteria = string.Empty;
            foreach (DataRow row in this.DataSet.Tables["pr_seniority_criteria"].Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                str_seniority_criteria = Functions.StringAdd(str_seniority_criteria, ", '", row["seniority_criteria_id"].ToString() + "'");
            }
            // The text is passed as it stands to GetSqlStringCommand with its {0}, {1}, {2},
            // {year}, {month} and {manager} markers; the WHERE clause filters by {0} as customer,
            // {1} as month and {2} as year. The inner join on hr_employee drops staging rows that
            // have no employee. The other joins are left joins, so missing lookups give nulls.
            // Criterion values are joined only for criteria whose pay flag is 1. Absence rows
            // match on year*100+month, so with a year Y and month 3 both sides give Y*100+3.
            str_total_flag = Functions.StringAdd(@"SELECT pr_employee_salary_base_temp.*, hr_employee.division_code", str_seniority_criteria, @", hr_employee.staff_type_id, hr_employee.employee_id, hr_employee.customer_id, hr_employee.employee_code, hr_employee.employee_cardid,  
                    supperior_employee_code, force_no,   
                    case WHEN

                    pr_employee_salary_base_temp.resigns_date IS NULL OR
                    year(pr_employee_salary_base_temp.resigns_date) < {year} OR ( MONTH(cast(pr_employee_salary_base_temp.resigns_date as datetime)) < {month} AND year(pr_employee_salary_base_temp.resigns_date) = {year}  ) then '01/' + cast({month} as varchar) + '/' + cast({year} as varchar) else substring(convert(varchar, pr_employee_salary_base_temp.resigns_date,103),1,10) END as today,

                       work_day_payment today_paid,
                        'D' staff_flag, pr_seniority_criteria_value . *, pr_absent_work.absent_work_id,  
                        hr_employee.sex_id,  
                        (select top 1 pr_re_salary_employee.total_salary from pr_re_salary_employee where exists(select * from pr_re_salary where pr_re_salary.customer_id=pr_re_salary_employee.customer_id and pr_re_salary.salary_id= pr_re_salary_employee.salary_id and date_effect<pr_re_salary.date_effect  and pr_re_salary.customer_id={0}) and pr_re_salary_employee.customer_id={0} and pr_re_salary_employee.employee_id= pr_employee_salary_base_temp.employee_id and pr_re_salary_employee.salary_id={1} order by pr_re_salary_employee.customer_id desc , pr_re_salary_employee.employee_id desc, pr_re_salary_employee.salary_id desc, pr_re_salary_employee.date_effect desc ) - case when hr_employee.resigns_date is null OR substring(convert(varchar,hr_employee.resigns_date,103),3,10)<>'/'+cast({month} as varchar) + '/' + cast({year} as varchar) then isnull(hr_employee.unpay_total,0) else 0 end  real_sal,   
                        isnull(hr_employee.unpay_total,0) pr_unpay_total,
                  hr_employee.employee_id, employee_name + ' (' + employee_code + ')' employee_name, employee_name employee_name_short, hr_employee.employee_code, hr_employee.resigns_date,

                 hr_employee.sex_id,   
                    case when hr_employee.resigns_date is null OR substring(convert(varchar,hr_employee.resigns_date,103),3,10)<>'/'+cast({month} as varchar) + '/' + cast({year} as varchar) then isnull(hr_employee.anchuong_total,0) else 0 end  pr_anchuong_total,
                    hr_employee.department_id, pr_employee_salary_base_temp.area_id, pr_employee_salary_base_temp.position_id, pr_employee_salary_base_temp.working_id,
                    employee_type_id staff_type_id,
                    hr_department.department_code,
                    hr_position.position_code,
                    hr_employee.bank_id bankid,  
                    hr_employee.division_id, isnull(pr_employee_salary_base_temp.union_code,hr_union.union_code) union_code, hr_employee.absent_work_id, hr_employee.is_parttime, hr_employee.bank_id, hr_employee.date_insurance, hr_employee.pay_bank, staff_type_id customer_code,
                    hr_employee_area.area_name area_name_short, hr_employee_area.area_name,
                    hr_employee_position.position_name,
                    hr_employee_position.position_name position_name_short,  
                    hr_department.department_name,
                    hr_department.department_name department_name_short,
                 hr_employee_type.employee_type = '{manager}' flag_manager,
                 allow_overtime  flag_allow_overtime,
                    isnull((select sum(ot_total) from pr_ot_list where pr_ot_list.customer_id = pr_employee_salary_base_temp.customer_id and pr_ot_list.month = pr_employee_salary_base_temp.month and pr_ot_list.year = pr_employee_salary_base_temp.year and pr_ot_list.employee_id = pr_employee_salary_base_temp.employee_id  ),0) pr_ot,
                    isnull((select sum(night_total) from pr_night_list where pr_night_list.customer_id = pr_employee_salary_base_temp.customer_id and pr_night_list.month = pr_employee_salary_base_temp.month and pr_night_list.year = pr_employee_salary_base_temp.year and pr_night_list.employee_id = pr_employee_salary_base_temp.employee_id  ),0) pr_night
                    FROM pr_employee_salary_base_temp    
                    INNER JOIN hr_employee ON pr_employee_salary_base_temp.customer_id = hr_employee.customer_id AND pr_employee_salary_base_temp.employee_id = hr_employee.employee_id
                  left join hr_department on pr_employee_salary_base_temp.customer_id =  hr_department.customer_id and pr_employee_salary_base_temp.department_id =  hr_department.department_id
                  left join hr_employee_area on pr_employee_salary_base_temp.customer_id =  hr_employee_area.customer_id and pr_employee_salary_base_temp.area_id =  hr_employee_area.area_id
                  left join hr_employee_position on pr_employee_salary_base_temp.customer_id =  hr_employee_position.customer_id and pr_employee_salary_base_temp.position_id =  hr_employee_position.position_id
                  left join hr_employee_type on hr_employee.customer_id =  hr_employee_type.customer_id and hr_employee.employee_type_id =  hr_employee_type.employee_type_id
                  left join hr_union on pr_employee_salary_base_temp.customer_id =  hr_union.customer_id and pr_employee_salary_base_temp.union_code =  hr_union.union_id
                           LEFT OUTER JOIN pr_seniority_criteria_value ON pr_employee_salary_base_temp.customer_id = pr_seniority_criteria_value.customer_id  
                           AND pr_employee_salary_base_temp.year = pr_seniority_criteria_value.year AND pr_employee_salary_base_temp.month = pr_seniority_criteria_value.month  
                           AND pr_seniority_criteria_value.salary_id = pr_employee_salary_base_temp.salary_id AND pr_seniority_criteria_value.employee_id = pr_employee_salary_base_temp.employee_id  
                           AND pr_seniority_criteria_value.seniority_criteria_id IN (SELECT DISTINCT pr_seniority_criteria.seniority_criteria_id FROM pr_seniority_criteria WHERE pr_seniority_criteria.pay=1)  
                           left join pr_absent_work on  pr_absent_work.customer_id = pr_employee_salary_base_temp.customer_id and pr_absent_work.year*100+pr_absent_work.month={2}*100+pr_employee_salary_base_temp.month and pr_employee_salary_base_temp.employee_id= pr_absent_work.employee_id 
                           WHERE  pr_employee_salary_base_temp.customer_id={0} AND  pr_employee_salary_base_temp.month={1} and pr_employee_salary_base_temp.year={2}

                              ");

            DbCommand com;
            com = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_total_flag);
            // Clears existing rows before the reload so that LoadDataSet fills an empty table and
            // old rows from an earlier call do not remain.
            if ((this.DataTable != null))
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(com, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // employee_id becomes the key that the per-criterion loop and Rows.Find rely on. Each
            // employee_id must appear once in the result, because a DataTable refuses a primary
            // key over duplicate values.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["employee_id"] };

            // Runs after the main load and before the criterion copy below, which reads
            // pr_seniority_criteria rows.
            LoadOtherDm();
            DateTime now = Functions.GetShortDateTimeServer(this.GARRERIAMain);

            // Despite the name of the target table, this reads hr_vacation_list rows of type
            // 'Start' whose trans_date falls in the 30 days up to @now, for @customer_id.
            str_total_flag = "select * from hr_vacation_list where customer_id = @customer_id and trans_date >= dateadd(day,-30,@now) and type='Start'";
            com = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_total_flag);
            if ((this.DataSet.Tables.IndexOf("pr_seniority_criteria_value") >= 0))
            {
                this.DataSet.Tables["pr_seniority_criteria_value"].Clear();
            }
            // The result replaces the rows of the pr_seniority_criteria_value table in the
            // DataSet, which the copy loop below searches.
            this.GARRERIAMain.DbMain.LoadDataSet(com, this.DataSet, "pr_seniority_criteria_value");
            DataTable dtbl = this.DataSet.Tables["pr_seniority_criteria_value"];
            // The two-column key lets Rows.Find below look up a value by employee and criterion;
            // both columns must exist in the loaded result for this to succeed.
            dtbl.PrimaryKey = new DataColumn[] { this.DataSet.Tables["pr_seniority_criteria_value"].Columns["employee_id"], this.DataSet.Tables["pr_seniority_criteria_value"].Columns["seniority_criteria_id"] };


            //dm_pr_employee_salary_base_temp
            str_total_flag = "select pr_employee_salary_base_temp.*, true isread  from pr_employee_salary_base_temp where  customer_id=@customer_id and month=@month and year=@year";
            com = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_total_flag);
            if ((this.DataSet.Tables.IndexOf("dm_pr_employee_salary_base_temp") >= 0))
            {
                this.DataSet.Tables["dm_pr_employee_salary_base_temp"].Clear();
            }
            // Loads the same staging rows for the period with a constant isread column into a
            // separate table, cleared first if it already exists, leaving the main grid untouched.
            this.GARRERIAMain.DbMain.LoadDataSet(com, this.DataSet, "dm_pr_employee_salary_base_temp");
            DataTable dt_pr = this.DataSet.Tables["dm_pr_employee_salary_base_temp"];
            // Keys this copy on employee_id plus seniority_criteria_id, so both columns must be
            // present in pr_employee_salary_base_temp.* for the key to be set.
            dt_pr.PrimaryKey = new DataColumn[] { this.DataSet.Tables["dm_pr_employee_salary_base_temp"].Columns["employee_id"], this.DataSet.Tables["dm_pr_employee_salary_base_temp"].Columns["seniority_criteria_id"] };

            // For each main row and each criterion, both not deleted, where the grid has a column
            // named after the criterion id, the value row is looked up. For example, employee E1
            // and criterion C1 call Find with (E1, C1), and a hit writes its
            // seniority_criteria_value into row["C1"]. A miss leaves the cell unchanged.
            foreach (DataRow dataRow in this.DataTable.Rows)
            {
                foreach (DataRow customerParamColumnRow in this.DataSet.Tables["pr_seniority_criteria"].Rows)
                {
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        if (customerParamColumnRow.RowState != DataRowState.Deleted)
                        {
                            if (this.DataTable.Columns.Contains(customerParamColumnRow["seniority_criteria_id"].ToString()))
                            {
                                DataRowCollection rowCollection = this.DataSet.Tables["pr_seniority_criteria_value"].Rows;
                                DataRow dr = rowCollection.Find(new object[] { dataRow["employee_id"], customerParamColumnRow["seniority_criteria_id"] });
                                if (dr != null)
                                {
                                    dataRow[customerParamColumnRow["seniority_criteria_id"].ToString()] = dr["seniority_criteria_value"];
                                }
                            }
                        }
                    }
                    // Ends any edit on the row after each criterion pass. This call sits outside
                    // the RowState checks, so it is also reached for deleted rows.
                    dataRow.EndEdit();
                }
            }
            // Marks the copied criterion values and loaded rows as unchanged, so later change
            // tracking sees only edits made after loading.
            AcceptChanges();
        }
        #endregion
        /// <summary>
        /// Calls LoadOtherDm first, so the criterion loop below has pr_seniority_criteria to read.
        /// The trailing "1=2" in the WHERE clause makes the query return no rows, so the result
        /// only supplies a column set: constant '' and 'false' columns and empty_date() create
        /// named columns without values. The same {0} and {1} markers are left in the text, with
        /// {0} also standing in the year positions.
        /// </summary>
        public override void LoadEmptyData()
        {
            this.LoadOtherDm();

            string cms_total_flag = "";
            string str_seniority_criteria = string.Empty;

            foreach (DataRow row in this.DataSet.Tables["pr_seniority_criteria"].Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                // Builds the same ", 'id'" list as LoadData, so the quoted criterion literals sit
                // in the same place in this select list.
                str_seniority_criteria = Functions.StringAdd(str_seniority_criteria, ", '", row["seniority_criteria_id"].ToString() + "'");
            }
            cms_total_flag = Functions.StringAdd("select pr_employee_salary_base_temp.*, hr_employee.division_code", str_seniority_criteria,
                @", pr_employee_salary_base_temp.employee_id, '' pr_unpay_total, '' pr_anchuong_total, employee_code, '' employee_cardid, '' staff_flag, '' decenter_flag, '' pr_discipline_total, '' pr_insurance_total, '' manager_flag, '' able_day,  
                      supperior_employee_code,
                        force_no, 
                        'false' flag_manager,
                     'false' flag_allow_overtime,
                        empty_date() today, empty_date() today_paid, real_sal,  pr_seniority_criteria_value . *, pr_absent_work.absent_work_id,  
                        hr_employee.sex_id,company_id ,
(select top 1 pr_re_salary_employee.total_salary from pr_re_salary_employee where exists(select * from pr_re_salary where pr_re_salary.customer_id=pr_re_salary_employee.customer_id and pr_re_salary.salary_id= pr_re_salary_employee.salary_id and date_effect<pr_re_salary.date_effect  and pr_re_salary.customer_id={0}) and pr_re_salary_employee.customer_id={0} and pr_re_salary_employee.employee_id= pr_employee_salary_base_temp.employee_id and pr_re_salary_employee.working_id= pr_employee_salary_base_temp.working_id and pr_re_salary_employee.area_id= pr_employee_salary_base_temp.area_id and pr_re_salary_employee.department_id= pr_employee_salary_base_temp.department_id and pr_re_salary_employee.position_id= pr_employee_salary_base_temp.position_id and pr_re_salary_employee.salary_id={1} order by pr_re_salary_employee.customer_id desc , pr_re_salary_employee.employee_id desc, pr_re_salary_employee.salary_id desc, pr_re_salary_employee.date_effect desc ) real_sal1,
                       real_salary,real_ability_salary,tax_salary_real,able_salary_real, 
                    '' pr_ot, '' pr_night,
                  hr_employee.employee_id, employee_name + ' (' + employee_code + ')' employee_name, employee_name employee_name_short, hr_employee.employee_code, hr_employee.resigns_date,
                    hr_employee.department_id, pr_employee_salary_base_temp.area_id, pr_employee_salary_base_temp.position_id, pr_employee_salary_base_temp.working_id,
                    employee_type_id staff_type_id,
                    hr_department.department_code,
                    hr_position.position_code,
                    hr_employee.bank_id bankid,  
                    hr_employee.division_id, hr_union.union_code union_code, hr_employee.absent_work_id, hr_employee.is_parttime, hr_employee.bank_id, hr_employee.date_insurance, hr_employee.pay_bank, staff_type_id customer_code,
                    hr_employee_area.area_name area_name_short, hr_employee_area.area_name,
                    hr_employee_position.position_name,
                    hr_employee_position.position_name position_name_short,  
                    hr_department.department_name,
                    hr_department.department_name department_name_short,
                  '' ot_time, '' ot_week, '' ot_holiday, '' year_day, '' zalo_flag, '' viber_flag, '' sms_flag, '' line_flag, '' google_flag, '' able_hour, '' tax_hour, '' able_salary_before_change
                  
                    FROM pr_employee_salary_base_temp    
                    INNER JOIN hr_employee ON pr_employee_salary_base_temp.customer_id = hr_employee.customer_id AND pr_employee_salary_base_temp.employee_id = hr_employee.employee_id
                  left join hr_department on pr_employee_salary_base_temp.customer_id =  hr_department.customer_id and pr_employee_salary_base_temp.department_id =  hr_department.department_id
                  left join hr_employee_area on pr_employee_salary_base_temp.customer_id =  hr_employee_area.customer_id and pr_employee_salary_base_temp.area_id =  hr_employee_area.area_id
                  left join hr_employee_position on pr_employee_salary_base_temp.customer_id =  hr_employee_position.customer_id and pr_employee_salary_base_temp.position_id =  hr_employee_position.position_id
                  left join hr_union on pr_employee_salary_base_temp.customer_id =  hr_union.customer_id and pr_employee_salary_base_temp.union_code =  hr_union.union_id
                           LEFT OUTER JOIN pr_seniority_criteria_value ON pr_employee_salary_base_temp.customer_id = pr_seniority_criteria_value.customer_id  
                           AND pr_employee_salary_base_temp.year = pr_seniority_criteria_value.year AND pr_employee_salary_base_temp.month = pr_seniority_criteria_value.month  
                           AND pr_seniority_criteria_value.salary_id = pr_employee_salary_base_temp.salary_id AND pr_seniority_criteria_value.employee_id = pr_employee_salary_base_temp.employee_id  
                           AND pr_seniority_criteria_value.seniority_criteria_id IN (SELECT DISTINCT pr_seniority_criteria.seniority_criteria_id FROM pr_seniority_criteria WHERE pr_seniority_criteria.pay=1)    AND pr_seniority_criteria_value.seniority_criteria_id IN (SELECT DISTINCT pr_seniority_criteria.seniority_criteria_id FROM pr_seniority_criteria WHERE pr_seniority_criteria.pay=1)
                            left join pr_absent_work on pr_absent_work.customer_id = pr_employee_salary_base_temp.customer_id  and pr_absent_work.customer_id = pr_employee_salary_base_temp.customer_id and pr_absent_work.year*100+pr_absent_work.month={0}*100+pr_employee_salary_base_temp.month and pr_employee_salary_base_temp.employee_id= pr_absent_work.employee_id where pr_employee_salary_base_temp.customer_id={0} and pr_employee_salary_base_temp.month ={1} and pr_employee_salary_base_temp.year = {0} and 1=2 ");

            // Loads the empty result into TableName without clearing first. With no rows returned,
            // the table gains the column set but keeps any existing rows and columns.
            DbCommand com = this.GARRERIAMain.DbMain.GetSqlStringCommand(cms_total_flag);
            this.GARRERIAMain.DbMain.LoadDataSet(com, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Sets the same employee_id key as LoadData, so later code can call Rows.Find on the
            // main table whichever load ran.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["employee_id"] };
        }

        /// <summary>
        /// Left empty, so this object applies no role-based restrictions of its own.
        /// </summary>
        public override void SetRole()
        {

        }

        /// <summary>
        /// Only forwards to ObjectBase; LoadData ends by calling this override.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
        }


        #region LoadOtherDM
        /// <summary>
        /// Each lookup table is added only when the DataSet lacks it, so repeated calls from
        /// LoadData or LoadEmptyData do not reload or duplicate tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if ((this.DataSet.Tables.IndexOf("pr_seniority_criteria") < 0))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "pr_seniority_criteria", "employee_id", "employee_name");

            // hr_department is first loaded by filter on department_id. The localized load of
            // hr_department further down runs only when this one did not add the table.
            if ((this.DataSet.Tables.IndexOf("hr_department") < 0))
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_department", "department_id");

            if ((this.DataSet.Tables.IndexOf("hr_employee_position") < 0))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_employee_position", "position_id", "position_name");

            if ((this.DataSet.Tables.IndexOf("hr_department") < 0))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_department", "department_id", "department_name");

            if ((this.DataSet.Tables.IndexOf("hr_company") < 0))
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_company", "company_id");

            if ((this.DataSet.Tables.IndexOf("hr_employee_area") < 0))
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_employee_area", "area_id");

            if ((this.DataSet.Tables.IndexOf("hr_personnel_name") < 0))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_personnel_name", "employee_id", "employee_name");

            if ((this.DataSet.Tables.IndexOf("pr_absent_work") < 0))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "pr_absent_work", "absent_work_id", "absent_work_name");
        }

        #endregion
        #region Refresh Dm
        /// <summary>
        /// Unlike LoadOtherDm, this reloads position, department and seniority-criteria tables
        /// whether or not they are present. The returned tables are kept in dtbl but not used after
        /// that.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_employee_position", "position_id", "position_name");
            dtbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_department", "department_id", "department_name");
            dtbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "pr_seniority_criteria", "employee_id", "employee_name");
        }
        #endregion
        /// <summary>
        /// Passes the Excel rows and template detail straight to ObjectBase with no extra mapping
        /// for criterion columns.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            base.ImportData(excelData, dm_template_detail);
        }

        /// <summary>
        /// Has an empty body, so calling UpdateData through this class writes nothing.
        /// </summary>
        public override void UpdateData()
        {
        }

        #region Support Function
        /// <summary>
        /// Rows.Find with a single value needs pr_seniority_criteria to carry a one-column primary
        /// key. A match returns its criteria_name_short as text, and no match returns an empty
        /// string.
        /// </summary>
        public string GetCriteria_Name_Short(string critteria_id)
        {
            DataRow drow = this.DataSet.Tables["pr_seniority_criteria"].Rows.Find(critteria_id);
            if (drow != null)
                return drow["criteria_name_short"].ToString();
            return string.Empty;
        }
        /// <summary>
        /// When a criterion with this id exists, the seniority_criteria_id column of that row is
        /// returned, so the result is the id itself. An unknown id gives an empty string.
        /// </summary>
        public string GetCriteria_Name(string critteria_id)
        {
            DataRow drow = this.DataSet.Tables["pr_seniority_criteria"].Rows.Find(critteria_id);
            if (drow != null)
                return drow["seniority_criteria_id"].ToString();
            return string.Empty;
        }

        #endregion
    }
}
