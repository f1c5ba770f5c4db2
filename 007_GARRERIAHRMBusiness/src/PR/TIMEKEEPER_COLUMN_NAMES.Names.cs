// Names that Pr_Employee_Salary_V1.Calc_TimeSheet.cs read as TIMEKEEPER_COLUMN_NAMES.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TIMEKEEPER_COLUMN_NAMES
    {
        public const string ANNUAL_LEAVE_REMAIN = "ANNUAL_LEAVE_REMAIN";
        public const string AUTO_DAY_OFF = "AUTO_DAY_OFF";
        public const string AUTO_HOLIDAY = "AUTO_HOLIDAY";
        public const string AUTO_WORKING_DAY = "AUTO_WORKING_DAY";
        public const string AUTO_WORKING_HOUR = "AUTO_WORKING_HOUR";
        public const string CALC_DAYS_WAGE_OF_TIME = "CALC_DAYS_WAGE_OF_TIME";
        public const string CALC_DAYS_WORKING = "CALC_DAYS_WORKING";
        public const string CALC_DAY_OFF = "CALC_DAY_OFF";
        public const string CALC_EXTRA_01 = "CALC_EXTRA_01";
        public const string CALC_EXTRA_02 = "CALC_EXTRA_02";
        public const string CALC_EXTRA_03 = "CALC_EXTRA_03";
        public const string CALC_EXTRA_04 = "CALC_EXTRA_04";
        public const string CALC_EXTRA_05 = "CALC_EXTRA_05";
        public const string CALC_EXTRA_06 = "CALC_EXTRA_06";
        public const string CALC_HOLIDAY = "CALC_HOLIDAY";
        public const string CALC_HOUR_WORKING_OF_TIME = "CALC_HOUR_WORKING_OF_TIME";
        public const string CALC_NUMBER_OF_HOLIDAYS = "CALC_NUMBER_OF_HOLIDAYS";
        public const string CALC_REAL_WORK = "CALC_REAL_WORK";
        public const string CALC_STATUS = "CALC_STATUS";
        public const string CALC_VALUE_01 = "CALC_VALUE_01";
        public const string CALC_VALUE_02 = "CALC_VALUE_02";
        public const string CALC_VALUE_03 = "CALC_VALUE_03";
        public const string CALC_VALUE_04 = "CALC_VALUE_04";
        public const string CALC_VALUE_05 = "CALC_VALUE_05";
        public const string CALC_VALUE_06 = "CALC_VALUE_06";
        public const string CALC_VALUE_07 = "CALC_VALUE_07";
        public const string CALC_VALUE_08 = "CALC_VALUE_08";
        public const string CALC_VALUE_09 = "CALC_VALUE_09";
        public const string CALC_VALUE_10 = "CALC_VALUE_10";
        public const string CALC_VALUE_11 = "CALC_VALUE_11";
        public const string CALC_VALUE_12 = "CALC_VALUE_12";
        public const string CALC_VALUE_13 = "CALC_VALUE_13";
        public const string CALC_VALUE_14 = "CALC_VALUE_14";
        public const string CALC_WORKING_DAY = "CALC_WORKING_DAY";
        public const string CALC_WORKING_TIME = "CALC_WORKING_TIME";
        public const string DAY_OFF = "DAY_OFF";
        public const string HOLIDAY = "HOLIDAY";
        public const string LEAVE_COLUMN_01 = "LEAVE_COLUMN_01";
        public const string LEAVE_COLUMN_02 = "LEAVE_COLUMN_02";
        public const string LEAVE_COLUMN_03 = "LEAVE_COLUMN_03";
        public const string LEAVE_COLUMN_04 = "LEAVE_COLUMN_04";
        public const string LEAVE_COLUMN_05 = "LEAVE_COLUMN_05";
        public const string LEAVE_COLUMN_06 = "LEAVE_COLUMN_06";
        public const string LEAVE_COLUMN_07 = "LEAVE_COLUMN_07";
        public const string LEAVE_COLUMN_08 = "LEAVE_COLUMN_08";
        public const string LEAVE_COLUMN_09 = "LEAVE_COLUMN_09";
        public const string LEAVE_COLUMN_10 = "LEAVE_COLUMN_10";
        public const string LEAVE_DAYS = "LEAVE_DAYS";
        public const string LEAVE_REMAIN_DAYS = "LEAVE_REMAIN_DAYS";
        public const string MANUAL_DAY_OFF = "MANUAL_DAY_OFF";
        public const string MANUAL_HOLIDAY = "MANUAL_HOLIDAY";
        public const string MANUAL_WORKING_DAY = "MANUAL_WORKING_DAY";
        public const string MANUAL_WORKING_HOUR = "MANUAL_WORKING_HOUR";
        public const string REAL_WORK = "REAL_WORK";
        public const string SALARY_COLUMN_SERIAL = "SALARY_COLUMN_SERIAL";
        public const string TEC_DAYS_WAGE_OF_TIME = "TEC_DAYS_WAGE_OF_TIME";
        public const string TEC_DAYS_WORKING = "TEC_DAYS_WORKING";
        public const string TEC_HOUR_WORKING_OF_TIME = "TEC_HOUR_WORKING_OF_TIME";
        public const string TEC_NUMBER_OF_HOLIDAYS = "TEC_NUMBER_OF_HOLIDAYS";
        public const string TEC_WORKING_TIME = "TEC_WORKING_TIME";
        public const string TKC_COLUMN_NAME = "TKC_COLUMN_NAME";
        public const string TKC_NUM_OF_DAY = "TKC_NUM_OF_DAY";
        public const string TKC_REASON_CODE = "TKC_REASON_CODE";
        public const string TKC_REASON_DAY_FROM = "TKC_REASON_DAY_FROM";
        public const string TKC_REASON_DAY_TO = "TKC_REASON_DAY_TO";
        public const string TKC_TYPE = "TKC_TYPE";
        public const string TOTAL_TIME = "TOTAL_TIME";
        public const string WORKDAY_TYPE_CODE = "WORKDAY_TYPE_CODE";
        public const string WORKING_DAY = "WORKING_DAY";
    }
}
