using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
#region TABLE PR_EMPLOYEE_SALARY_YEAR DESCRIPTION
/*
ADD	YEAR_ID	VARCHAR2	
ADD	EMPLOYEE_ID	VARCHAR2	FK_SAL_YEAR_EMPLOYEE_ID
ADD	SAL_CONTRACT_AMOUNT	NUMBER	
ADD	SAL_INSURANCE_AMOUNT	NUMBER	
ADD	SAL_NET_AMOUNT	NUMBER	
ADD	SAL_INCOME_TAX_AMOUNT	NUMBER	
ADD	SAL_EXCEPTION_DEDUCTION	NUMBER	
ADD	SAL_PAYROLL_AMOUNT	NUMBER	
ADD	SAL_PAYROLL_ORGAN_ID	VARCHAR2	
ADD	SAL_PAYROLL_ADMIN_ID	VARCHAR2	
ADD	CONTRACT_CODE	VARCHAR2	
ADD	CONTRACT_SIGN_DATE	DATE	
ADD	CONTRACT_EFFECTIVE_DATE	DATE	
ADD	CONTRACT_EXPIRED_DATE	DATE	
ADD	BASIC_SALARY	NUMBER	
ADD	GOSS_SALARY	NUMBER	
ADD	WORING_STYLE	VARCHAR2	
ADD	WORKING_ORIGANIZATION_ID	VARCHAR2	FK_EMP_DEC_ORG_ID
ADD	WORKING_LOCATION_ID	VARCHAR2	FK_EMP_DEC_LOC_ID
ADD	JOBPOSITION_ID	VARCHAR2	FK_EMP_DEC_POS_ID
ADD	JOBTITLE_ID	VARCHAR2	FK_EMP_DEC_TITLE_ID
ADD	MONTH_REGULATION_ID	VARCHAR2	
ADD	MONTH1	FLOAT	
ADD	MONTH2	FLOAT	
ADD	MONTH3	FLOAT	
ADD	MONTH4	FLOAT	
ADD	MONTH5	FLOAT	
ADD	MONTH6	FLOAT	
ADD	MONTH7	FLOAT	
ADD	MONTH8	FLOAT	
ADD	MONTH9	FLOAT	
ADD	MONTH10	FLOAT	
ADD	MONTH11	FLOAT	
ADD	MONTH12	FLOAT	
ADD	OVERTIME_WEEKDAY	FLOAT	
ADD	OVERTIME_NIGHTSHIFT	FLOAT	
ADD	OVERTIME_WEEKEND	FLOAT	
ADD	OVERTIME_HOLIDAY	FLOAT	
ADD	OVERTIME_TOTAL	FLOAT	
ADD	PART_TIME_WEEKDAY	FLOAT	
ADD	PART_TIME_NIGHTSHIFT	FLOAT	
ADD	PART_TIME_WEEKEND	FLOAT	
ADD	PART_TIME_HOLIDAY	FLOAT	
ADD	PART_TIME_TOTAL	FLOAT	
ADD	MILITARY_ID	VARCHAR2	
ADD	MILITARY_VALUE	FLOAT	
ADD	GRADE_ID	VARCHAR2	
ADD	GRADE_VALUE	FLOAT	
ADD	DEGREE_ID	INT	
ADD	DEGREE_VALUE	FLOAT	
ADD	JOB_WEIGHTINGS_ID	VARCHAR2	
ADD	JOB_WEIGHTINGS_VALUE	FLOAT	
ADD	JOB_GROUP_ID	VARCHAR2	
ADD	JOB_GROUP_VALUE	FLOAT	
ADD	JOB_RANKS_ID	VARCHAR2	
ADD	JOB_RANKS_VALUE	FLOAT	
ADD	JOB_RESPONSE_ID	VARCHAR2	
ADD	JOB_RESPONSE_VALUE	FLOAT	
ADD	JOB_POSITION_VALUE	FLOAT	
ADD	JOB_CODE_ID	VARCHAR2	
ADD	JOB_CODE_VALUE	FLOAT	
ADD	JOB_APPOINT_VALUE	FLOAT	
ADD	JOB_ENCOURAGE_VALUE	FLOAT	
ADD	SENIORTY	FLOAT	
ADD	SUBSIDY_POSITION_ID	VARCHAR2	
ADD	INSUBSIDY_ATTENDANCE_VALUE	FLOAT	
ADD	SUBSIDY_TRAFFIC_VALUE	FLOAT	
ADD	SUBSIDY_PHONE_VALUE	FLOAT	
ADD	SUBSIDY_LODGE_VALUE	FLOAT	
ADD	SUBSIDY_NOISE_VALUE	FLOAT	
ADD	SUBSIDY_HAZARDOUS_VALUE	FLOAT	
ADD	SUBSIDY_ATTRACT_VALUE	FLOAT	
ADD	SUBSIDY_INCENTIVE_VALUE	FLOAT	
ADD	SUBSIDY_RESPONSIBLE_VALUE	FLOAT	
ADD	SUBSIDY_REMOTE_VALUE	FLOAT	
ADD	SUBSIDY_RETENTION_ID	VARCHAR2	
ADD	SUBSIDY_RETENTION_VALUE	FLOAT	
ADD	SUBSIDY_LUNCH_VALUE	FLOAT	
ADD	SUBSIDY_TOXIC_VALUE	FLOAT	
ADD	SUBSIDY_POSITION_ALLOWANCE	FLOAT	
ADD	SUBSIDY_OTHER_MONTH	FLOAT	
ADD	SUBSIDY_OTHER_BASIC	FLOAT	
ADD	SUBSIDY_MONTH1	FLOAT	
ADD	SUBSIDY_MONTH2	FLOAT	
ADD	SUBSIDY_MONTH3	FLOAT	
ADD	SUBSIDY_MONTH4	FLOAT	
ADD	SUBSIDY_MONTH5	FLOAT	
ADD	SUBSIDY_MONTH6	FLOAT	
ADD	SUBSIDY_MONTH7	FLOAT	
ADD	SUBSIDY_MONTH8	FLOAT	
ADD	SUBSIDY_MONTH9	FLOAT	
ADD	SUBSIDY_MONTH10	FLOAT	
ADD	SUBSIDY_MONTH11	FLOAT	
ADD	SUBSIDY_MONTH12	FLOAT	
ADD	DEDUCTION_MANDATORY	FLOAT	
ADD	DEDUCTION_OTHER_MONTH	FLOAT	
ADD	OTHER_SALARY_MONTH	FLOAT	
ADD	DEDUCTION_MONTH1	FLOAT	
ADD	DEDUCTION_MONTH2	FLOAT	
ADD	DEDUCTION_MONTH3	FLOAT	
ADD	DEDUCTION_MONTH4	FLOAT	
ADD	DEDUCTION_MONTH5	FLOAT	
ADD	DEDUCTION_MONTH6	FLOAT	
ADD	DEDUCTION_MONTH7	FLOAT	
ADD	DEDUCTION_MONTH8	FLOAT	
ADD	DEDUCTION_MONTH9	FLOAT	
ADD	DEDUCTION_MONTH10	FLOAT	
ADD	DEDUCTION_MONTH11	FLOAT	
ADD	DEDUCTION_MONTH12	FLOAT	
ADD	SAL_INFORM_DATE	DATE	
ADD	ATTENDANCE_DAYS	FLOAT	
ADD	DAY_OFF_WITHOUT	FLOAT	
ADD	LATE_IN_TIME	FLOAT	
ADD	EARLY_OUT_TIME	FLOAT	
ADD	MISSING_SHIFT_MONTH	FLOAT	
ADD	MISSING_SHIFT_1_MONTH	FLOAT	
ADD	WORKING_HOUR_MONTH	FLOAT	
ADD	OVERTIME_MONTH	FLOAT	
ADD	ROUNDING_NONTAXABLE	FLOAT	
ADD	ROUNDING_TAXABLE	FLOAT	
ADD	TOTAL_QUALITIES	FLOAT	
ADD	DEP_WHITH_ALLOW	FLOAT	
ADD	CHILD_WHITH_UNDER6_YEARS	FLOAT	
ADD	WORKING_TENTH_MONTH	FLOAT	
ADD	SAL_PAY_RETIRED	FLOAT	
ADD	FIXED_SAL_DED_AMOUNT	FLOAT	
ADD	ADVANCE_SUPPLISE_AMOUNT	FLOAT	
ADD	EXPANING_DAY_COUNT	FLOAT	
ADD	O_JOB_OVER_8_HOURS	FLOAT	
ADD	O_JOB_IN_HOLIDAY	FLOAT	
ADD	O_JOB_IN_WEEKDAY	FLOAT	
ADD	O_JOB_OVER_8_HOURS_4001	FLOAT	
ADD	O_JOB_IN_HOLIDAY_400	FLOAT	
ADD	O_JOB_IN_WEEKDAY_400	FLOAT	
ADD	O_JOB_OVER8_IN_HOLIDAY_4001	FLOAT	
ADD	O_JOB_OVER8_IN_WEEKEND_4001	FLOAT	
ADD	O_JOB_IN_NIGHT_IN_WEEKEND	FLOAT	
ADD	O_JOB_IN_NIGHT_4301	FLOAT	
*/
#endregion

public partial class Pr_Employee_Salary_Year:GARRERIA.Base.Classes.ObjectBase
    {
		/// <summary>
		/// Builds the full column list for the yearly salary record: first the fixed columns in the
		/// same order as the table description above, then the extra text columns from
		/// ARR_LIST_COLUMN_TMP, and finally the exclusion list. Each column is registered through
		/// GARRERIAMain.FieldManager.GetFieldInfo with the table name, the column name, a DbType and
		/// a flag. When a column is added to or dropped from the table, change both the description
		/// and this list so the two stay in the same order and agree on type.
		/// </summary>
		public override void LoadFields()
		{
			// A fresh list is created on every call, so calling LoadFields more than once rebuilds
			// the collection rather than appending a second copy of every column. Anything that
			// held a reference to the previous list keeps the old one.
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// YEAR_ID and EMPLOYEE_ID are the only columns here whose fourth argument is false;
			// every other column passes true. Together they name one employee's record for one
			// year, and EMPLOYEE_ID carries the foreign key FK_SAL_YEAR_EMPLOYEE_ID in the
			// description. Keep the false flag on both when editing this list.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"YEAR_ID",DbType.String ,false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EMPLOYEE_ID",DbType.String ,false));
			// The columns declared as NUMBER in the table are mapped to DbType.Decimal. These are
			// the money totals (SAL_* amounts, BASIC_SALARY, GOSS_SALARY), which keeps them in
			// exact decimal form rather than binary floating point.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_CONTRACT_AMOUNT",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_INSURANCE_AMOUNT",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_NET_AMOUNT",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_INCOME_TAX_AMOUNT",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_EXCEPTION_DEDUCTION",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_PAYROLL_AMOUNT",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_PAYROLL_ORGAN_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_PAYROLL_ADMIN_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CONTRACT_CODE",DbType.String ,true));
			// The contract dates and SAL_INFORM_DATE are mapped to DbType.Date, which carries only
			// the calendar day, not the time of day.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CONTRACT_SIGN_DATE",DbType.Date ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CONTRACT_EFFECTIVE_DATE",DbType.Date ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CONTRACT_EXPIRED_DATE",DbType.Date ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BASIC_SALARY",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"GOSS_SALARY",DbType.Decimal ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WORING_STYLE",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WORKING_ORIGANIZATION_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WORKING_LOCATION_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOBPOSITION_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOBTITLE_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH_REGULATION_ID",DbType.String ,true));
			// Every column declared as FLOAT in the table is registered as DbType.Single, a 32-bit
			// float with roughly seven significant digits. Whole numbers stay exact only up to
			// 16,777,216; 16,777,217 stored as Single becomes 16,777,216. Values with many digits
			// in these columns can therefore round when passed through this type, unlike the
			// Decimal columns above.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH1",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH2",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH3",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH4",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH5",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH6",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH7",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH8",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH9",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH10",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH11",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MONTH12",DbType.Single ,true));
			// Each of the OVERTIME_* and PART_TIME_* groups ends with a _TOTAL column that is
			// stored as its own value alongside the parts. Nothing in this method computes or
			// checks the total against the others.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OVERTIME_WEEKDAY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OVERTIME_NIGHTSHIFT",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OVERTIME_WEEKEND",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OVERTIME_HOLIDAY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OVERTIME_TOTAL",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PART_TIME_WEEKDAY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PART_TIME_NIGHTSHIFT",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PART_TIME_WEEKEND",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PART_TIME_HOLIDAY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PART_TIME_TOTAL",DbType.Single ,true));
			// From here the columns come in ID/VALUE pairs, for example MILITARY_ID with
			// MILITARY_VALUE. The ID is text and the value is a Single. JOB_POSITION_VALUE,
			// JOB_APPOINT_VALUE and JOB_ENCOURAGE_VALUE have no matching ID column in the table.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MILITARY_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MILITARY_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"GRADE_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"GRADE_VALUE",DbType.Single ,true));
			// DEGREE_ID is the only ID column that is declared INT in the table and registered as
			// DbType.Int32. Every other *_ID column is a string.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEGREE_ID",DbType.Int32 ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEGREE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_WEIGHTINGS_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_WEIGHTINGS_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_GROUP_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_GROUP_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_RANKS_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_RANKS_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_RESPONSE_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_RESPONSE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_POSITION_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_CODE_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_CODE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_APPOINT_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"JOB_ENCOURAGE_VALUE",DbType.Single ,true));
			// Column names such as SENIORTY, WORING_STYLE, GOSS_SALARY and
			// WORKING_ORIGANIZATION_ID are spelled exactly as they are in the table. They must be
			// used exactly as written, or the lookup by name will not match the column.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SENIORTY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_POSITION_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"INSUBSIDY_ATTENDANCE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_TRAFFIC_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_PHONE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_LODGE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_NOISE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_HAZARDOUS_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_ATTRACT_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_INCENTIVE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_RESPONSIBLE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_REMOTE_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_RETENTION_ID",DbType.String ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_RETENTION_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_LUNCH_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_TOXIC_VALUE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_POSITION_ALLOWANCE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_OTHER_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_OTHER_BASIC",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH1",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH2",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH3",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH4",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH5",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH6",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH7",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH8",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH9",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH10",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH11",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SUBSIDY_MONTH12",DbType.Single ,true));
			// DEDUCTION_MANDATORY, DEDUCTION_OTHER_MONTH and OTHER_SALARY_MONTH sit between the
			// subsidy block and the monthly deduction block, matching their position in the table
			// description.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MANDATORY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_OTHER_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OTHER_SALARY_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH1",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH2",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH3",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH4",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH5",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH6",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH7",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH8",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH9",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH10",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH11",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEDUCTION_MONTH12",DbType.Single ,true));
			// SAL_INFORM_DATE is the only date column outside the contract group. The attendance
			// and working-time figures that follow are all Single.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_INFORM_DATE",DbType.Date ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ATTENDANCE_DAYS",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DAY_OFF_WITHOUT",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LATE_IN_TIME",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EARLY_OUT_TIME",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MISSING_SHIFT_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MISSING_SHIFT_1_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WORKING_HOUR_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OVERTIME_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ROUNDING_NONTAXABLE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ROUNDING_TAXABLE",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TOTAL_QUALITIES",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_WHITH_ALLOW",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CHILD_WHITH_UNDER6_YEARS",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WORKING_TENTH_MONTH",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SAL_PAY_RETIRED",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"FIXED_SAL_DED_AMOUNT",DbType.Single ,true));
			// ADVANCE_SUPPLISE_AMOUNT is registered here like any other column and is also the
			// name assigned to ExcludedFieldList at the end of this method. Renaming it means
			// changing both places.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ADVANCE_SUPPLISE_AMOUNT",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EXPANING_DAY_COUNT",DbType.Single ,true));
			// The O_JOB_* columns come in variants whose names differ only by a numeric suffix,
			// such as _400, _4001 or _4301. Each suffix is part of a separate column name, so
			// every variant needs its own entry.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_OVER_8_HOURS",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_IN_HOLIDAY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_IN_WEEKDAY",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_OVER_8_HOURS_4001",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_IN_HOLIDAY_400",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_IN_WEEKDAY_400",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_OVER8_IN_HOLIDAY_4001",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_OVER8_IN_WEEKEND_4001",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_IN_NIGHT_IN_WEEKEND",DbType.Single ,true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"O_JOB_IN_NIGHT_4301",DbType.Single ,true));
			// The extra columns are appended after all the fixed ones, so their position in the
			// collection depends on how many fixed columns come before them.
			int i =0;
			// If ARR_LIST_COLUMN_TMP is empty, the loop body never runs and no extra columns are
			// added. If it is null, reading Length throws a NullReferenceException before any
			// extra column is registered.
			while(i < ARR_LIST_COLUMN_TMP.Length)
			{
				 // Every extra column is registered as DbType.String with the flag true, whatever
				 // its actual type in the table. Names are added exactly as they appear in the
				 // array and are not checked against the fixed list, so a name that is already
				 // listed above would be added a second time.
				 this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i],DbType.String ,true));
				 i += 1;
			}
			// This runs after the collection is fully built, and it replaces any earlier value of
			// ExcludedFieldList with this single column name rather than adding to it.
			this.ExcludedFieldList = "ADVANCE_SUPPLISE_AMOUNT";
        }
    }
}
