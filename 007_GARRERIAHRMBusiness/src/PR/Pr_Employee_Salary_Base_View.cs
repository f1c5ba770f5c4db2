/*
 * Loads, edits and saves employee salary-base rows from PR_EMPLOYEE_SALARY_BASE on top of
 * ObjectBase. It also loads lookup tables for banks, organizations, formulas, positions,
 * departments and salary levels into the same DataSet. Each constructor stores its filter values
 * first and then runs LoadData and LoadFields, so the query sees Max_Eff_date, the employee
 * condition and TypeData as they stood at construction. LoadData builds the SELECT from those
 * values plus an organization fragment, fills the table, and then pulls in lookups through
 * LoadDataBankOrg and LoadOtherDm. CheckBusinessRules validates required columns, and UpdateData
 * stamps added rows before handing off to the base update.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
	/// <summary>
	/// Holds the filter values the query builders read: the effect-date bound, the employee ID, the
	/// type value and the NS flag. Every constructor binds the base class to the salary-base table
	/// name.
	/// </summary>
	public class Pr_Employee_Salary_Base_View : ObjectBase
	{
		/// <summary>
		/// Chooses which organization name column LoadDataBankOrg reads. The constructors already
		/// run LoadData, so a change here only shows once the bank lookup is next reloaded.
		/// </summary>
		public bool IS_NS;

		/// <summary>
		/// Inclusive upper bound for EFFECT_DATE in LoadData, bound as a DateTime parameter rather
		/// than pasted into the SQL. The default is the date at construction, with no time part.
		/// </summary>
		private DateTime _max_Eff_date = DateTime.Today;

		/// <summary>
		/// Kept for AddNew as well as for the constructor filter, so new rows can inherit the
		/// employee the view was opened for.
		/// </summary>
		private string _employee_id = string.Empty;

		/// <summary>
		/// Used as a literal in three places: as the selected TYPE_DATA column value, as a WHERE
		/// filter on the salary table, and as a filter on BANK in LoadDataBankOrg. Each use passes
		/// through EscapeSqlValue.
		/// </summary>
		private string _typeData = string.Empty;

		/// <summary>
		/// Setting this does not reload; LoadData must run again for the new bound to apply.
		/// </summary>
		public DateTime Max_Eff_date
		{
			get
			{
				return _max_Eff_date;
			}
			set
			{
				_max_Eff_date = value;
			}
		}

		/// <summary>
		/// Setting this only affects AddNew; the Condittion built in the constructor is not
		/// rebuilt.
		/// </summary>
		public string Employee_id
		{
			get
			{
				return _employee_id;
			}
			set
			{
				_employee_id = value;
			}
		}

		/// <summary>
		/// Setting this does not requery. A later LoadData picks it up for both the main query and
		/// the bank lookup, since LoadData calls LoadDataBankOrg.
		/// </summary>
		public string TypeData
		{
			get
			{
				return _typeData;
			}
			set
			{
				_typeData = value;
			}
		}

		/// <summary>
		/// When isempty is true no query runs and only the field list is built, leaving the table
		/// unloaded.
		/// </summary>
		public Pr_Employee_Salary_Base_View(GARRERIAMain garreriaMain, bool isempty)
			: base(garreriaMain, Pr_Employee_Salary_Base.__TableName)
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Loads rows up to today within the organization filter, without setting an employee
		/// condition of its own.
		/// </summary>
		public Pr_Employee_Salary_Base_View(GARRERIAMain garreriaMain)
			: base(garreriaMain, Pr_Employee_Salary_Base.__TableName)
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// The employee ID is stored first so it is in place for AddNew, and the condition is only
		/// built when the StringUtils check passes. The quote-doubled value goes inside the quotes
		/// of the Format1 template, so an ID of AB'1 gives &lt;column&gt; = 'AB''1'.
		/// </summary>
		public Pr_Employee_Salary_Base_View(GARRERIAMain garreriaMain, string employee_id)
			: base(garreriaMain, Pr_Employee_Salary_Base.__TableName)
		{
			_employee_id = employee_id;
			if (StringUtils.IsStringNullOrEmpty(employee_id, string.Empty))
			{
				base.Condittion = StringUtils.Format1(Pr_Employee_Salary_Base.EMPLOYEE_ID + " = '{0}'", EscapeSqlValue(employee_id));
			}
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Same as the employee-only form, but it also sets the effect-date bound before LoadData
		/// reads it.
		/// </summary>
		public Pr_Employee_Salary_Base_View(GARRERIAMain garreriaMain, DateTime max_Eff_date, string employee_id)
			: base(garreriaMain, Pr_Employee_Salary_Base.__TableName)
		{
			_max_Eff_date = max_Eff_date;
			_employee_id = employee_id;
			if (StringUtils.IsStringNullOrEmpty(employee_id, string.Empty))
			{
				base.Condittion = StringUtils.Format1(Pr_Employee_Salary_Base.EMPLOYEE_ID + " = '{0}'", EscapeSqlValue(employee_id));
			}
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Assigns all three filter values before LoadData, because LoadData and LoadDataBankOrg
		/// read them during construction.
		/// </summary>
		public Pr_Employee_Salary_Base_View(GARRERIAMain garreriaMain, DateTime max_Eff_date, string employee_id, string type_data)
			: base(garreriaMain, Pr_Employee_Salary_Base.__TableName)
		{
			_max_Eff_date = max_Eff_date;
			_employee_id = employee_id;
			_typeData = type_data;
			if (StringUtils.IsStringNullOrEmpty(employee_id, string.Empty))
			{
				base.Condittion = StringUtils.Format1(Pr_Employee_Salary_Base.EMPLOYEE_ID + " = '{0}'", EscapeSqlValue(employee_id));
			}
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Makes a value fit inside a single-quoted SQL literal: null becomes an empty string and
		/// each single quote is doubled, so O'K turns into O''K. Only quotes are touched; the
		/// caller still has to wrap the result in quotes.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return (value ?? string.Empty).Replace("'", "''");
		}

		/// <summary>
		/// Rebuilds the field metadata list from scratch on each call, asking FieldManager for one
		/// entry per column with the DbType given here. The list keeps the order of the Add calls,
		/// and a repeated call replaces the list rather than appending to it.
		/// </summary>
		public override void LoadFields()
		{
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.UPLOAD_EXCEL, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_FORMULA_ID, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_FORMULA_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_FORMULA_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_POLICY_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_POLICY_NAME, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_POLICY_IDS, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_POLICY_NAMES, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.SALARY, DbType.Double));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.SALARY_IN_NS, DbType.Double));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.SAL_CONTRIBUTE_TYPE_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.SAL_CONTRIBUTE_TYPE_NAME, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.SAL_CONTRIBUTE_TYPE_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.CURRENCY_ID, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.CONTRIBUTION, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.EFFECT_DATE, DbType.DateTime));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.SAL_LEVEL_ID, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.RATE, DbType.DateTime));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.RATE_IN_NS, DbType.DateTime));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.UPLOAD, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_FORMULA_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_FORMULA_NAME, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_FORMULA_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_POLICY_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_POLICY_NAME, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_POLICY_IDS, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.VACATION_POLICY_NAMES, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.MEMO, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.BENEFIT_TYPE_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.DATA_FROM, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.DATA_FROM_NAME, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.DATA_FROM_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.POSITION_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.POSITION_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.POSITION_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_DEPARTMENT_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_DEPARTMENT_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_DEPARTMENT_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_GROUP_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_GROUP_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_GROUP_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_UNIT_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_UNIT_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_UNIT_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BUSINESS_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BUSINESS_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BUSINESS_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BUSINESS_REGION_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BUSINESS_REGION_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BUSINESS_REGION_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COUNTRY_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COUNTRY_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COUNTRY_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_AREA_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_AREA_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_AREA_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_WORKGROUP_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_WORKGROUP_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_WORKGROUP_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_REGION_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_REGION_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_REGION_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_ZONE_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_ZONE_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_ZONE_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_PROVINCE_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_PROVINCE_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_PROVINCE_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_DISTRICT_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_DISTRICT_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_DISTRICT_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BRANCH_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BRANCH_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_BRANCH_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COMMERCEFLOOR_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COMMERCEFLOOR_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COMMERCEFLOOR_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_SHOPGROUP_ID, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_SHOPGROUP_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_SHOPGROUP_NAME_EN, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_SHOP_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_SHOP_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_SHOP_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COMPANY_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COMPANY_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.ORGANIZATION_COMPANY_NAME_EN, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.MODIFIED_DATE, DbType.DateTime));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.MODIFIED_BY, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.HIRE_ORGANIZATION_ID, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.HIRE_ORGANIZATION_CODE, DbType.AnsiString));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.HIRE_ORGANIZATION_NAME, DbType.String));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Employee_Salary_Base.HIRE_ORGANIZATION_NAME_EN, DbType.String));
			// ID, the column LoadData makes the table key, is the field handed to
			// ExcludedFieldList.
			base.ExcludedFieldList = Pr_Employee_Salary_Base.ID;
		}

		/// <summary>
		/// Builds one SELECT in a fixed order: the base clause with the effect-date parameter, then
		/// the optional Condittion, then an organization fragment, then the TYPE_DATA filter and
		/// ORDER BY. The fragment comes from GetOrganizationFilter when IsOrganizationFilter is
		/// set, and otherwise from IdManager.GetStringValue for the table and the user's
		/// organization. Every branch appends one of the two.
		/// </summary>
		public override void LoadData()
		{
			// With TypeData M and parameter name P, the start reads SELECT *, 'M' AS TYPE_DATA
			// FROM PR_EMPLOYEE_SALARY_BASE WHERE EFFECT_DATE <= P, so every row carries the
			// requested type as a column.
			string[] commandText = new string[5]
			{
				"SELECT *, '",
				EscapeSqlValue(TypeData),
				"' AS TYPE_DATA FROM PR_EMPLOYEE_SALARY_BASE WHERE EFFECT_DATE <= ",
				base.GARRERIAMain.BuildParameterName(Pr_Employee_Salary_Base.EFFECT_DATE),
				" "
			};
			string selectSql = string.Concat(commandText);
			// The four branches differ only in whether Condittion is included and which
			// organization fragment follows. Each joins pieces with AND, so every fragment must be
			// a bare predicate with no leading AND or WHERE.
			if (Condittion.Length > 0)
			{
				if (IsOrganizationFilter)
				{
					selectSql = string.Concat(new string[5]
					{
						selectSql,
						" AND ",
						Condittion,
						" AND ",
						GetOrganizationFilter()
					});
				}
				else
				{
					selectSql = string.Concat(new string[5]
					{
						selectSql,
						" AND ",
						Condittion,
						" AND ",
						base.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID)
					});
				}
			}
			else if (IsOrganizationFilter)
			{
				selectSql = selectSql + " AND " + GetOrganizationFilter();
			}
			else
			{
				selectSql = selectSql + " AND " + base.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
			}
			// Appended after the organization fragment, so for condition C and fragment F the full
			// WHERE is EFFECT_DATE <= P AND C AND F AND TYPE_DATA = 'M'.
			selectSql = selectSql + " AND TYPE_DATA = '" + EscapeSqlValue(TypeData) + "'";
			// Rows come back ordered by employee.
			selectSql = selectSql + " ORDER BY EMPLOYEE_ID";
			// Clearing first keeps a reload from leaving rows of an earlier query alongside the
			// new ones.
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(selectSql);
			// The parameter name must match the one BuildParameterName placed in the SQL; both
			// derive from the EFFECT_DATE constant.
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, Pr_Employee_Salary_Base.EFFECT_DATE, DbType.DateTime, Max_Eff_date);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, TableName);
			// The key is set after the fill. It is on the record ID, because one employee may have
			// several records with effect dates up to Max_Eff_date.
			base.DataTable.PrimaryKey = new DataColumn[1]
			{
				base.DataTable.Columns[Pr_Employee_Salary_Base.ID]
			};
			// Lookups load after the main fill. The bank lookup is rebuilt on every LoadData with
			// ORGANIZATION_NAME as its order and key field, while LoadOtherDm adds only tables
			// still absent.
			LoadDataBankOrg(Pr_Employee_Salary_Base.ORGANIZATION_NAME);
			LoadOtherDm();
		}

		/// <summary>
		/// Produces an empty table with the real schema: 1&lt;&gt;1 is never true, so the fill
		/// returns columns and no rows. Lookups are loaded first, and DataTable is then assigned
		/// explicitly from the DataSet.
		/// </summary>
		public override void LoadEmptyData()
		{
			LoadOtherDm();
			string selectSql = "SELECT * FROM " + TableName + " WHERE 1<>1";
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(selectSql);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, TableName);
			base.DataTable = base.DataSet.Tables[TableName];
			// The key is on the employee, so at most one new row per employee can be added.
			base.DataTable.PrimaryKey = new DataColumn[1]
			{
				base.DataTable.Columns[Pr_Employee_Salary_Base.EMPLOYEE_ID]
			};
		}

		/// <summary>
		/// Picks which permission entry governs this object: the CRUD entry of the newer scheme
		/// when IsCheckSecurityNew is set, otherwise the entry from the older collection. Only one
		/// of the two fields is assigned.
		/// </summary>
		public override void SetRole()
		{
			if (base.GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
			}
		}

		/// <summary>
		/// Adds each lookup table only when the DataSet lacks it, so repeated calls keep existing
		/// lookup data instead of reloading it. RefreshDm reloads those that come through
		/// TableManager.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (base.DataSet.Tables.IndexOf(Base.Utilities.Constants.Bank) < 0)
			{
				LoadDataBankOrg(Base.Utilities.Constants.CODE);
			}
			if (base.DataSet.Tables.IndexOf(Pr_Hr_Organization.__TableName) < 0)
			{
				// A copy is added because a DataTable can belong to only one DataSet, and adding
				// the shared table itself throws if it already has one. The copy also keeps edits
				// made here away from the shared table.
				base.DataSet.Tables.Add(base.GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			if (base.DataSet.Tables.IndexOf(Pr_Benefit_Formula.__TableName) < 0)
			{
				// Loaded into the shared DataSet by table name, with ORGANIZATION_ID as the key
				// field argument, like the tables that follow.
				DataTable benefitFormulaTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Benefit_Formula.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			}
			if (base.DataSet.Tables.IndexOf(Pr_Organization_Department.__TableName) < 0)
			{
				DataTable departmentTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Organization_Department.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			}
			if (base.DataSet.Tables.IndexOf(Pr_Organization_Position.__TableName) < 0)
			{
				DataTable positionTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Organization_Position.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			}
			if (base.DataSet.Tables.IndexOf(Pr_Category_Sal_Level.__TableName) < 0)
			{
				DataTable categorySalLevelTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Category_Sal_Level.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			}
			if (base.DataSet.Tables.IndexOf(Pr_Vacation_Formula.__TableName) < 0)
			{
				DataTable vacationFormulaTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Vacation_Formula.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			}
		}

		/// <summary>
		/// Reloads the one lookup named by tablename, without first checking whether it already
		/// exists. Names other than the bank, benefit formula and department tables do nothing.
		/// </summary>
		public override void LoadOtherDm(string tablename)
		{
			if (StringUtils.IsStringSameText(tablename, Base.Utilities.Constants.Bank))
			{
				// Rebuilds the bank lookup with ORGANIZATION_NAME as its order and key field, the
				// same as in LoadData.
				LoadDataBankOrg(Pr_Employee_Salary_Base.ORGANIZATION_NAME);
			}
			else if (StringUtils.IsStringSameText(tablename, Pr_Benefit_Formula.__TableName))
			{
				DataTable benefitFormulaTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Benefit_Formula.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			}
			else if (StringUtils.IsStringSameText(tablename, Pr_Organization_Department.__TableName))
			{
				// Here the department table gets CODE as its key field argument, whereas
				// LoadOtherDm() and RefreshDm pass ORGANIZATION_ID.
				DataTable departmentTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Organization_Department.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Base.Utilities.Constants.CODE);
			}
		}

		/// <summary>
		/// Reloads six lookup tables unconditionally and leaves the bank lookup alone.
		/// Hr_Organization is loaded through TableManager here with Bank_CODE as the key field
		/// argument, rather than copied from GARRERIAMain as in LoadOtherDm.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable hrOrganizationTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Hr_Organization.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Base.Utilities.Constants.Bank_CODE);
			DataTable benefitFormulaTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Benefit_Formula.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			DataTable positionTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Organization_Position.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			DataTable departmentTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Organization_Department.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			DataTable categorySalLevelTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Category_Sal_Level.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
			DataTable vacationFormulaTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Vacation_Formula.__TableName, Base.Utilities.Constants.ACCESS_RIGHT_KEY, Pr_Benefit_Formula.ORGANIZATION_ID);
		}

		/// <summary>
		/// Fills the Bank lookup in the DataSet from a BANK and ORGANIZATION join limited to the
		/// current TypeData and ordered by keyField. keyField goes into the SQL as is, so callers
		/// pass column constants.
		/// </summary>
		private void LoadDataBankOrg(string keyField)
		{
			string bankColumns = "BANK.CODE, BANK.NAME, BANK.NAME_EN";
			// In English the NAME slot is also filled with NAME_EN, so both bank name columns show
			// English text.
			if (base.GARRERIAMain.Language.Equals(Language.EN))
			{
				bankColumns = "BANK.CODE, BANK.NAME_EN, BANK.NAME_EN";
			}
			// Existing bank rows are cleared before the reload so the fill replaces them.
			if (base.DataSet.Tables[Base.Utilities.Constants.Bank] != null)
			{
				base.DataSet.Tables[Base.Utilities.Constants.Bank].Clear();
			}
			string organizationNameColumn = "ORGANIZATION.NAME ";
			// With IS_NS set, both ORGANIZATION_NAME and ORGANIZATION_NS_NAME come from the NS
			// name column; otherwise both come from NAME.
			if (IS_NS)
			{
				organizationNameColumn = "ORGANIZATION.ORGANIZATION_NS_NAME ";
			}
			string typeData = EscapeSqlValue(TypeData);
			// For a language other than EN, IS_NS false, TypeData M and key field K, this yields
			// SELECT ORGANIZATION.ID, BANK.CODE, BANK.NAME, BANK.NAME_EN, ORGANIZATION.NAME AS
			// ORGANIZATION_NAME, ORGANIZATION.NAME AS ORGANIZATION_NS_NAME FROM BANK, ORGANIZATION
			// WHERE BANK.ORGANIZATION_ID = ORGANIZATION.ID AND BANK.TYPE_DATA = 'M' ORDER BY K.
			string selectStatement = string.Concat(new string[10]
			{
				"SELECT ORGANIZATION.ID, ",
				bankColumns,
				", ",
				organizationNameColumn,
				" AS ORGANIZATION_NAME, ",
				organizationNameColumn,
				" AS ORGANIZATION_NS_NAME FROM BANK, ORGANIZATION WHERE BANK.ORGANIZATION_ID = ORGANIZATION.ID AND BANK.TYPE_DATA = '",
				typeData,
				"' ORDER BY ",
				keyField
			});
			DataTable bankLookupTable = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Base.Utilities.Constants.Bank, Base.Utilities.Constants.ACCESS_RIGHT_KEY, keyField, selectStatement);
			DataTable table = base.DataSet.Tables[Base.Utilities.Constants.Bank];
			// The key goes on the column named by Constants.ID. Setting it throws if that column
			// holds repeated values among the loaded rows.
			DataColumn[] primaryKey = new DataColumn[1]
			{
				base.DataSet.Tables[Base.Utilities.Constants.Bank].Columns[Base.Utilities.Constants.ID]
			};
			table.PrimaryKey = primaryKey;
		}

		/// <summary>
		/// Adds a row through the base class. When the same StringUtils check the constructors use
		/// passes for the stored employee ID, it copies that ID into EMPLOYEE_ID and ends the edit
		/// so the value is committed to the row.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow newRow = base.AddNew();
			if (StringUtils.IsStringNullOrEmpty(_employee_id, string.Empty))
			{
				newRow[Pr_Employee_Salary_Base.EMPLOYEE_ID] = _employee_id;
				newRow.EndEdit();
			}
			return newRow;
		}

		/// <summary>
		/// Creates a fresh row through the no-argument base AddNew and ends its edit. The AddNew()
		/// override above does not run, since base.AddNew is called directly.
		/// </summary>
		public override DataRow AddNew(DataRow row)
		{
			DataRow newRow = base.AddNew();
			newRow.EndEdit();
			return newRow;
		}

		/// <summary>
		/// Runs the base checks first, then requires EMPLOYEE_ID and EFFECT_DATE on every row not
		/// marked deleted. The first failure throws and ends the check.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// iRow is the 1-based position in DataTable.Rows and counts deleted rows too. With
			// rows that are deleted, valid, then missing EMPLOYEE_ID, the error reports row 3.
			int iRow = 1;
			foreach (DataRow row in base.DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					// A DBNull value becomes an empty string through ToString, so a missing value
					// and a blank or all-space value both fail here.
					if (StringUtils.IsStringSameText(row[Pr_Employee_Salary_Base.EMPLOYEE_ID].ToString().Trim(), string.Empty))
					{
						throw new GARRERIAException(null, "ERROR_EMPTY_CODE", base.TableName, Pr_Employee_Salary_Base.EMPLOYEE_ID, iRow);
					}
					if (StringUtils.IsStringSameText(row[Pr_Employee_Salary_Base.EFFECT_DATE].ToString().Trim(), string.Empty))
					{
						throw new GARRERIAException(null, "ERROR_EMPTY_ORGANIZATION", base.TableName, Pr_Employee_Salary_Base.EFFECT_DATE, iRow);
					}
				}
				iRow++;
			}
		}

		/// <summary>
		/// Stamps added rows with audit values and then lets the base class save. Modified and
		/// deleted rows keep their existing MODIFIED_DATE and MODIFIED_BY.
		/// </summary>
		public override void UpdateData()
		{
			// One server time is read for the whole batch, so every row added in this save gets
			// the same MODIFIED_DATE.
			DateTime dateTimeServer = Functions.GetDateTimeServer(base.GARRERIAMain);
			foreach (DataRow row in base.DataTable.Rows)
			{
				if (row.RowState == DataRowState.Added)
				{
					row[Pr_Employee_Salary_Base.MODIFIED_DATE] = dateTimeServer;
					string oldString = base.GARRERIAMain.UserInfo.UserID + "|" + "" + "|" + base.GARRERIAMain.UserInfo.ClientIP + "|" + "" + "|" + base.GARRERIAMain.UserInfo.ClientMachineName;
					row[Pr_Employee_Salary_Base.MODIFIED_BY] = ((oldString.Length > 36) ? oldString.Substring(0, 36) : oldString);
					row.EndEdit();
				}
			}
			// The base update runs after the stamping, so the stamped values are part of what it
			// saves.
			base.UpdateData();
		}

		/// <summary>
		/// Hands the Excel rows and template detail to the base import with nothing added for this
		/// table.
		/// </summary>
		public override void ImportData(DataTable excelData, DataTable dm_template_detail)
		{
			base.ImportData(excelData, dm_template_detail);
		}
	}
}
