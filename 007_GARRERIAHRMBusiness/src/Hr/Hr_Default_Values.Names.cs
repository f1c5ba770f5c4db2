// Names that callers read as Hr_Default_Values.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Default_Values
    {
        public const string CULTURE_VN = "CULTURE_VN";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPTY_LEAVE_DAY_NAME = "EMPTY_LEAVE_DAY_NAME";
        public const string HALF_DAY_SUFFIX = "HALF_DAY_SUFFIX";
        public const string HOLIDAY_CODE = "HOLIDAY_CODE";
        public const string L_CalculatorDay_KEY = "L_CalculatorDay_KEY";
        public const string L_IsJoin_KEY = "";
        public const string L_IsReal_KEY = "L_IsReal_KEY";
        public const string METHOD_CALC_YEAR_SABBATICAL_KEY = "METHOD_CALC_YEAR_SABBATICAL_KEY";
        public const string METHOD_CALC_YEAR_SABBATICAL_NEW_VALUE = "METHOD_CALC_YEAR_SABBATICAL_NEW_VALUE";
        public const string METHOD_CALC_YEAR_SABBATICAL_OLD_VALUE = "METHOD_CALC_YEAR_SABBATICAL_OLD_VALUE";
        public const string NO = "NO";
        public const string NONE = "NONE";
        public const string NUM_PARAMETER = "NUM_PARAMETER";
        public const string ONE = "ONE";
        public const string SABBSABB_TOTAL_DAY_MANAGE_KEY = "SABBSABB_TOTAL_DAY_MANAGE_KEY";
        public const int SB_BASIS_DAY = 0;
        public const string SB_BASIS_DAY_KEY = "SB_BASIS_DAY_KEY";
        public const int SB_BASIS_REAL = 0;
        public const string SB_BASIS_REAL_KEY = "SB_BASIS_REAL_KEY";
        public const string SB_CALCULATETYPESABBATICAL_KEY = "SB_CALCULATETYPESABBATICAL_KEY";
        public const int SB_ISITHOUTPAY = 0;
        public const string SB_ISITHOUTPAY_KEY = "SB_ISITHOUTPAY_KEY";
        public const int SB_ISJOINING_DATE = 0;
        public const string SB_ISJOINING_DATE_KEY = "";
        public const int SB_ISNONAPPLICAPLE_NEW = 0;
        public const string SB_ISNONAPPLICAPLE_NEW_KEY = "SB_ISNONAPPLICAPLE_NEW_KEY";
        public const int SB_ISPERMANENTEXTENSION = 0;
        public const string SB_ISPERMANENTEXTENSION_KEY = "SB_ISPERMANENTEXTENSION_KEY";
        public const int SB_SAB_HOURMAX = 0;
        public const string SB_SAB_HOURMAX_KEY = "SB_SAB_HOURMAX_KEY";
        public const int SB_SAB_HOUR_MONTH_DEFAULT = 0;
        public const string SB_SAB_HOUR_MONTH_DEFAULT_KEY = "SB_SAB_HOUR_MONTH_DEFAULT_KEY";
        public const string SB_SAB_ISWEEKLY_KEY = "SB_SAB_ISWEEKLY_KEY";
        public const int SB_SAB_STARTSABBATICALMONTH = 0;
        public const string SB_SAB_STARTSABBATICALMONTH_KEY = "SB_SAB_STARTSABBATICALMONTH_KEY";
        public const string SB_SAB_TOTAL_DAY_NORMAL_KEY = "SB_SAB_TOTAL_DAY_NORMAL_KEY";
        public const int SB_STARTSABBATICALDAY = 0;
        public const string SB_STARTSABBATICALDAY_KEY = "SB_STARTSABBATICALDAY_KEY";
        public static System.Data.DataTable dtSabbTNExcept;
    }
}
