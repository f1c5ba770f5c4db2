/*
 * Builds the dataset behind a yearly employee salary report for one organization tree or one
 * employee over a date range. The constructor stores the filters, then runs LoadData,
 * SetDataSource and SetParameter in that order. LoadData fills three tables from SQL: pay per
 * employee, meal-insurance regime rows and overtime counts by coefficient. It links the two detail
 * tables to the main table by employee_id and then copies leave figures onto the main rows.
 * GetParameter and GetPrarameterList supply the header text fields, read from system variables and
 * localized words.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness;
using GARRERIA.IIBusiness.HR;

namespace GARRERIA.IIBusiness.PR
{
	public class Rpt_Pr_Employee_Salary_1_Year : TransactionOutput
	{	
		/// <summary>
		/// Created on the first LoadData call and reused afterwards; SetDataSource hands this same
		/// instance to the report.
		/// </summary>
		DataSet _ds = null;
        /// <summary>
        /// Both dates default to today but are always overwritten by the constructor; they bound
        /// every timesheet and regime query.
        /// </summary>
        DateTime _daystart = DateTime.Today;
        DateTime _dayend = DateTime.Today;
        /// <summary>
        /// When non-empty this filter takes precedence and _employee_id is ignored in every query.
        /// </summary>
        string _pr_organization_id = string.Empty;
        string _employee_id = string.Empty;

        public Rpt_Pr_Employee_Salary_1_Year(GARRERIAMain garreriaMain, string filename, int numberblank,
            string Pr_organization_id, string employee_id, DateTime daystart, DateTime dayend )
            : base(garreriaMain, null, null, "Rpt_Pr_Employee_Salary_1_Year", filename, numberblank)
        {
            _daystart = daystart;
            _dayend = dayend;
            _pr_organization_id = Pr_organization_id;
            _employee_id = employee_id;
			// LoadData must run before SetDataSource, because _ds is still null until LoadData
			// creates it and the report would bind to nothing.
			LoadData();
			SetDataSource();
			SetParameter();
		}

		public override void SetDataSource()
		{
			// Binds the whole DataSet, while DataMember picks the main pay table by the base
			// class's tablename, so the two linked detail tables stay reachable through relations.
			DataSource =_ds;
			DataMember = tablename; 
		}

		public void LoadData()
		{ 
            // On a repeat call the existing DataSet is kept and each table is cleared before
            // reloading, so rows are not appended twice.
            if (_ds == null) _ds = new DataSet( "Rpt_Pr_Employee_Salary_1_Year");
            string sqlComand = string.Empty;
            DbCommand commandSql = null;

            string hr_organization_ids = string.Empty;
            // The organization id is expanded into its child organizations once, and that text is
            // reused by all three queries below.
            if (_pr_organization_id.Trim().Length > 0)
            {
                // The returned text is placed straight inside each IN (...) list, so it must
                // already be a comma-separated list of ids the SQL can read.
                hr_organization_ids = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, _pr_organization_id);
            }
            

            // Returns one row per employee that has any non-zero figure in salary detail p; h sums
            // timesheet items inside the date range. Hours become days at eight per day, so 16
            // hours on an HO day give hol_workday_trans 2. The ISNULL defaults turn missing pay
            // fields into 0 for the report.
            sqlComand = @"select e.id as employee_id, e.name as employee_name, o.name as organization_name, 
                        p.workday_standard, p.workday, p.hol_workday, p.salary,p.salary_coefficient,p.total_salary_coefficient,
                        d.name as region_name,d.coefficient,
                        h.hol_workday_trans, h.workday_trans,h.hourot100,h.hourot150,h.hourot200,h.hourot300,h.hourot390,
                        h.salarytrans,h.houradd,h.pc_add,ISNULL ( p.total_mistakes , 0 ) as total_mistakes,ISNULL ( p.other_fees , 0 ) as other_fees,
                        ISNULL ( p.total_salary_add , 0 ) as total_salary_add,ISNULL ( p.total_income , 0 ) as total_income,
                        ISNULL ( p.total_ss_company , 0 ) as total_ss_company,ISNULL ( p.total_ss_employee , 0 ) as total_ss_employee,
                        ISNULL ( p.total_hi_company , 0 ) as total_hi_company,ISNULL ( p.total_hi_employee , 0 ) as total_hi_employee,
                        ISNULL ( p.total_ui_company , 0 ) as total_ui_company,ISNULL ( p.total_ui_employee , 0 ) as total_ui_employee,
                        ISNULL ( p.total_union_company , 0 ) as total_union_company,ISNULL ( p.total_union_employee , 0 ) as total_union_employee,
                        ISNULL ( p.income_tax , 0 ) as income_tax,
                        ISNULL ( p.total_payment , 0 ) as total_payment,ISNULL ( p.total_salary_reduce , 0 ) as total_salary_reduce,                                                                        
		                ISNULL(h.total_overtime,0) as total_overtime
                    from Pr_Org_Employee e
		                left join Pr_Org_Salary_Form f on e.pr_org_salary_form_id=f.id
		                left join Hr_Organization o on e.hr_organization_id=o.id
                        left join PR_Org_EmployeeSalaryDetail p on e.id=p.pr_org_employee_id
                        left join Dm_Dif_Region d on p.dif_region_id=d.id
                        left join (
                            select pr_org_employee_id,
                            sum(case when daytype='HO' then hours/8 else 0 end) hol_workday_trans,
                            sum(case when daytype<>'HO' then hours/8 else 0 end) workday_trans,
                            sum(case when salarycoefficient='100' then hours else 0 end) as hourot100,
                            sum(case when salarycoefficient='150' then hours else 0 end) as hourot150,
                            sum(case when salarycoefficient='200' then hours else 0 end) as hourot200,
                            sum(case when salarycoefficient='300' then hours else 0 end) as hourot300,
                            sum(case when salarycoefficient='390' then hours else 0 end) as hourot390,
                            sum(total_timesheet) as salarytrans,
                            sum(salary) as houradd,
                            sum(pc) as pc_add,
                            sum(hours) as total_overtime                            
                            from Hr_Timesheet_Item
                            where timesheet_date>=@daystart and timesheet_date<=@dayend
                            group by pr_org_employee_id
                        ) h on e.id=h.pr_org_employee_id
                        where (convert(int,ISNULL ( p.workday , 0 ) + ISNULL ( p.hol_workday , 0 ) + ISNULL( p.workday_trans , 0 ) + ISNULL ( p.hol_workday_trans , 0 ) + ISNULL( p.salarytrans , 0 ) +
                             ISNULL ( p.coefficientsalary_accumulate , 0 ) + ISNULL ( p.coefficientsalary_other , 0 ) ) > 0   
                         or ISNULL ( p.hourot100 , 0 ) + ISNULL ( p.hourot150 , 0 )+ISNULL ( p.hourot200 , 0 )+ISNULL ( p.hourot300 , 0 )+ISNULL ( p.hourot390 , 0 )>0 
                            or ISNULL ( p.pc_add , 0 ) > 0 or ISNULL ( p.houradd , 0 ) > 0 or ISNULL ( p.total_salary_add , 0 ) > 0 or ISNULL ( p.total_income , 0 ) > 0 or 
                            ISNULL ( p.total_ss_company , 0 )  > 0 or ISNULL ( p.total_ss_employee , 0 )  > 0 or ISNULL ( p.total_hi_company , 0 )  > 0 or ISNULL ( p.total_hi_employee , 0 )  > 0 or
                             ISNULL ( p.total_ui_company , 0 )  > 0 or ISNULL ( p.total_ui_employee , 0 )  > 0 or ISNULL ( p.total_union_company , 0 )  > 0 or ISNULL ( p.total_union_employee , 0 )  > 0 or
                              ISNULL ( p.income_tax , 0 )  > 0 or ISNULL ( p.total_payment , 0 )  > 0 or ISNULL ( p.total_salary_reduce , 0 )  > 0  or ISNULL ( p.total_mistakes , 0 )  > 0  or ISNULL ( p.other_fees , 0 )  > 0  or ISNULL ( p.total_salary_add , 0 )  > 0)
		                 ";
			
		    // These conditions are appended after the closing parenthesis of the WHERE clause, so
		    // they are ANDed with the whole activity test.
		    if (_pr_organization_id.Trim().Length > 0)
            {
                // The organization filter also keeps only employees with hr_is_working=1, which
                // the single-employee filter does not require.
                sqlComand = string.Concat(sqlComand, " and o.id in (", hr_organization_ids, ") and e.hr_is_working=1");
            }
            else if (_employee_id.Trim().Length > 0)
            {
                sqlComand = string.Concat(sqlComand, " and e.id=", "@employee_id");
			}
		 
			// Each of the three commands adds @employee_id under the same condition as the else-if
			// branch that put it in the SQL, so the placeholder and the parameter always appear
			// together.
			commandSql = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComand);
			GARRERIAMain.DbMain.AddInParameter(commandSql, "@daystart",DbType.Date,_daystart);
			GARRERIAMain.DbMain.AddInParameter(commandSql, "@dayend",DbType.Date,_dayend);
            if (_pr_organization_id.Trim().Length == 0 && _employee_id.Trim().Length > 0)
                GARRERIAMain.DbMain.AddInParameter(commandSql, "@employee_id", DbType.String, _employee_id);
            // Clear removes rows but keeps the columns, so LoadDataSet refills the table instead
            // of adding a second copy.
            if (_ds.Tables[tablename] != null) _ds.Tables[tablename].Clear();
            GARRERIAMain.DbMain.LoadDataSet(commandSql, _ds, tablename);
			DataTable parentTable =_ds.Tables[tablename];
            // The primary key makes employee_id unique in the parent table, so ADO.NET throws if
            // the salary detail join gives one employee two rows. The key also serves the
            // DataRelation below.
            parentTable.PrimaryKey = new DataColumn[] { _ds.Tables[tablename].Columns["employee_id"] };


            // The regime query is built in parts so the @daystart and @dayend placeholders take
            // the provider's form from BuildParameterName.
            string[] list = new string[5];
            list[0] = " select p.pr_org_employee_id as employee_id, p.mi, p.mi_no from PR_Org_EmployeeSalaryMi_Regime p" +
                    " where p.daystart<=";
            list[1] = GARRERIAMain.BuildParameterName("@daystart");
            list[2] = " and ( p.dayend is null or p.dayend>=";
            list[3] = GARRERIAMain.BuildParameterName("@dayend");
            list[4] = ")";

            sqlComand = string.Concat(list);
			if (_pr_organization_id.Trim().Length > 0)
            {
                // This subquery gives the same employee set as the main query's organization
                // filter, including hr_is_working=1.
                sqlComand = string.Concat(sqlComand, " and pr_org_employee_id in (select id from Pr_Org_Employee where hr_organization_id in (", hr_organization_ids, ") and hr_is_working=1)");
            }
            else if (_employee_id.Trim().Length > 0)
            {
                sqlComand = string.Concat(sqlComand, " and pr_org_employee_id=", "@employee_id");
            }
            commandSql = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComand);
			GARRERIAMain.DbMain.AddInParameter(commandSql, "@daystart",DbType.Date,_daystart);
			GARRERIAMain.DbMain.AddInParameter(commandSql, "@dayend",DbType.Date,_dayend);
            if (_pr_organization_id.Trim().Length == 0 && _employee_id.Trim().Length > 0)
                GARRERIAMain.DbMain.AddInParameter(commandSql, "@employee_id", DbType.String, _employee_id);
			 
			if (_ds.Tables["pr_org_employeesalarymi_regime"] != null) _ds.Tables["pr_org_employeesalarymi_regime"].Clear();
				GARRERIAMain.DbMain.LoadDataSet(commandSql, _ds, "pr_org_employeesalarymi_regime");

                // Counts timesheet items per employee and overtime policy for each coefficient.
                // Each matching item adds 1, not its hours, so three items at coefficient 150 give
                // overtimehour150 = 3. Only items with some overtime hours inside the date range
                // are counted.
                sqlComand = string.Concat(@"select i.pr_org_employee_id as employee_id,i.overtimehour_policy
                        ,sum(case when t.salarycoefficient='100' then 1 else 0  end ) as overtimehour100
                        ,sum(case when t.salarycoefficient='150' then 1 else 0 end ) as overtimehour150
		                ,sum(case when t.salarycoefficient='200' then 1 else 0 end ) as overtimehour200
		                ,sum(case when t.salarycoefficient='300' then 1 else 0 end ) as overtimehour300
	                    ,sum(case when t.salarycoefficient='390' then 1 else 0 end ) as overtimehour390
                        from Hr_Timesheet_Item i
                        left join Hr_Timesheet_Type t on i.timesheet_type=t.id
                        where (CONVERT(INT,ISNULL(i.overtimehour100,0))+CONVERT(INT,ISNULL(i.overtimehour150,0))+CONVERT(INT,ISNULL(i.overtimehour200,0))+CONVERT(INT,ISNULL(i.overtimehour300,0))+CONVERT(INT,ISNULL(i.overtimehour390,0)))>0 and
                          i.timesheet_date>=", GARRERIAMain.BuildParameterName("@daystart"), " and i.timesheet_date<=", GARRERIAMain.BuildParameterName("@dayend"));
			// GROUP BY is appended inside each branch together with the filter, because it must
			// follow the last WHERE condition.
			if (_pr_organization_id.Trim().Length > 0)
				sqlComand = string.Concat(sqlComand, " and pr_org_employee_id in (select id from Pr_Org_Employee where hr_organization_id in (", hr_organization_ids, ")) group by i.pr_org_employee_id,i.overtimehour_policy");
			else if (_employee_id.Trim().Length>0) 
					sqlComand = string.Concat(sqlComand, " and pr_org_employee_id=", "@employee_id", " group by i.pr_org_employee_id,i.overtimehour_policy");
			commandSql = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComand);
            GARRERIAMain.DbMain.AddInParameter(commandSql, "@daystart", DbType.Date, _daystart);
            GARRERIAMain.DbMain.AddInParameter(commandSql, "@dayend", DbType.Date, _dayend);
            if (_pr_organization_id.Trim().Length == 0 && _employee_id.Trim().Length > 0)
                GARRERIAMain.DbMain.AddInParameter(commandSql, "@employee_id", DbType.String, _employee_id);
            if (_ds.Tables["typeStandardOtHour"] != null) _ds.Tables["typeStandardOtHour"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(commandSql, _ds, "typeStandardOtHour");

			// The DataRelation constructor creates constraints by default, so every employee_id in
			// the regime table must exist in the main table or Add throws. The same rule holds for
			// the overtime relation below.
			DataRelation relation = new DataRelation("Rpt_Pr_Employee_Salary",_ds.Tables[tablename].Columns["employee_id"],_ds.Tables["pr_org_employeesalarymi_regime"].Columns["employee_id"]);
			_ds.Relations.Add(relation);
			relation = new DataRelation("Rpt_Pr_Employee_Salary_OverTime",_ds.Tables[tablename].Columns["employee_id"],_ds.Tables["typeStandardOtHour"].Columns["employee_id"]);
			_ds.Relations.Add(relation);

            DataTable dtSabbatical = null;
            DataRow row1 = null;
            try
            {
                // Leave figures are computed as of the period end for all employees, since an
                // empty string is passed as the last argument, and are then matched to report
                // rows.
                dtSabbatical = Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(_dayend, GARRERIAMain,string.Empty );
                if (dtSabbatical != null)
                {
                    if (dtSabbatical.Rows.Count > 0)
                    {
                        foreach (DataRow rowItem in _ds.Tables[tablename].Rows)
                        {
                            // Deleted rows are skipped because reading their values throws.
                            if (rowItem.RowState != DataRowState.Deleted)
                            {
                                // Rows.Find needs a primary key on dtSabbatical whose single
                                // column matches employee_id, or ADO.NET throws.
                                row1 = dtSabbatical.Rows.Find(new object[] { rowItem["employee_id"] });
                                if (row1 != null)
                                {
                                    // The main table must already hold these leave columns,
                                    // because the assignments write to column names that the
                                    // SELECT above does not return.
                                    rowItem["sabbaticalhholidays_time"] = row1["sabbaticalhholidays_time"];
                                    rowItem["sabbaticalhholidays_remain"] = row1["sabbaticalhholidays_remain"];
                                    rowItem["sabbatical"] = row1["sabbaticalhholidays_remain"];
                                    rowItem["workingyears"] = row1["workingyears"];
                                    rowItem["workingyears_valid"] = row1["workingyears_valid"];
                                    rowItem["day_count"] = row1["day_count"];
                                    rowItem["days"] = row1["days"];
                                    rowItem["annualleave"] = row1["annualleave"];
                                    rowItem["bslab_appendix_4"] = row1["bslab_appendix_4"];
                                    rowItem["bslab_appendix_5"] = row1["bslab_appendix_5"];
                                }
                                // EndEdit commits the assignments as a finished edit on rows that
                                // had a match and has no effect on the other rows.
                                rowItem.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
		}

    
		/// <summary>
		/// Unknown names fall through to the empty string, so a layout field this class does not
		/// know about prints blank rather than failing.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{
				case "@username":	
                    // Each system variable is read with ToString, so a missing entry raises an
                    // error here instead of printing blank.
                    return ((GARRERIAMain.SystemVars)["@username"]).ToString().Trim();
				case "@userposition":
                    return ((GARRERIAMain.SystemVars)[CorpConstant.UserPositionName]).ToString().Trim();
				case "@organization":
                    return ((GARRERIAMain.SystemVars)[CorpConstant.CompanyName]).ToString().Trim();
				case "@director":
                    return ((GARRERIAMain.SystemVars)[CorpConstant.CompanyDirector]).ToString().Trim();
				case "@address":	
                    return ((GARRERIAMain.SystemVars)[CorpConstant.CompanyLocationAddress]).ToString().Trim();
				case "@phone":
                    return ((GARRERIAMain.SystemVars)["@phone"]).ToString().Trim();
				case "@day":
                    // Builds the place-and-date line from the company province and today's date,
                    // padding day and month to two digits, so day 5 prints as 05.
                    return ((GARRERIAMain.SystemVars)[CorpConstant.CompanyProvince]).ToString().Trim() + ", " + GARRERIAMain.MsgManager.Localize("com_day") + " " + DateTime.Today.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("com_month") + " " + DateTime.Today.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("com_year") + " " + DateTime.Today.Year.ToString();
				case "@daynow":
                    // Uses the base ReportPeriod start month and year, not the _daystart passed to
                    // the constructor, and does not pad the month.
                    return GARRERIAMain.MsgManager.Localize("com_month") + " " + base.ReportPeriod.DayStart.Month.ToString() + "/" + base.ReportPeriod.DayStart.Year.ToString();
				default:
					break;
			}
			return "";
		}


		/// <summary>
		/// Lists the parameter names that GetParameter answers; the index returned by each Add is
		/// not read.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList arrayList = new ArrayList();
			int index;
			index = arrayList.Add("@phone");
			index = arrayList.Add("@username");
			index = arrayList.Add("@userposition");
			index = arrayList.Add("@organization");
			index = arrayList.Add("@director");
			index = arrayList.Add("@address");
            index = arrayList.Add("@day");
			index = arrayList.Add("@daynow");
			return arrayList;
		}
    }
}
