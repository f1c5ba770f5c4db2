// Names that Hr_Time_Work_Ot_Total_PLC.cs, Hr_Sg_Inyear_Plan.cs read as Const.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Const
    {
        public const int ColumnNameBegin = 0;
        public const int ConstAdd = 0;
        public const int ConstDefault = 0;
        public const int ConstFormat = 0;
        public const int ConstZero = 0;
        public static class FieldName
        {
            public const string COMMA_DAY = "COMMA_DAY";
            public const string DAY = "DAY";
            public const string DEFAULT_EMPLOYEE_NEW = "DEFAULT_EMPLOYEE_NEW";
            public const string EMPL_ID = "EMPL_ID";
            public const string END_DAY = "END_DAY";
            public const string EXCLUDED_FIELDS = "EXCLUDED_FIELDS";
            public const string LEAVE_DAY_ID = "LEAVE_DAY_ID";
            public const string MA_XN = "MA_XN";
            public const string NAME1 = "NAME1";
            public const string NOTE = "NOTE";
            public const string PLAN_ID = "PLAN_ID";
            public const string SDATE = "SDATE";
            public const string START_DAY = "START_DAY";
            public const string TBL_ADD = "TBL_ADD";
            public const string TBL_UPD = "TBL_UPD";
            public const string TT_DUTY = "TT_DUTY";
            public const string USERUPD = "USERUPD";
            public const string _DEFAULT = "_DEFAULT";
        }
        public const int MaxDayOfMonth = 0;
        public static class MessageId
        {
            public const string COULT_NOT_FIND_DEFINE = "COULT_NOT_FIND_DEFINE";
            public const string EMPL_NOT_FOUND_BEGIN = "EMPL_NOT_FOUND_BEGIN";
            public const string EMPL_NOT_FOUND_END = "EMPL_NOT_FOUND_END";
        }
        public static class SqlStatement
        {
            public const string COMMA = "COMMA";
            public const string HRM_TIMEKEEPING = "HRM_TIMEKEEPING";
            public const string HR_SG_INYEAR_PLAN_EMPTY = "HR_SG_INYEAR_PLAN_EMPTY";
            public const string ORDER_BY_EMPL_ID = "ORDER_BY_EMPL_ID";
            public const string PRYEAR = "PRYEAR";
            public const string SDATE_IS_NULL = "SDATE_IS_NULL";
            public const string SELECT_DISTINCT_USER_0 = "";
            public const string SEMI_COLON = "SEMI_COLON";
        }
        public const string TABLE_Hr_Time_Work_Ot_Total = "TABLE_Hr_Time_Work_Ot_Total";
        public static class TableName
        {
            public const string HR_INCOME_PLAN = "HR_INCOME_PLAN";
            public const string HR_LEAVE_DAY = "HR_LEAVE_DAY";
            public const string HR_SG_INYEAR = "HR_SG_INYEAR";
            public const string HR_SG_INYEAR_PLAN = "HR_SG_INYEAR_PLAN";
            public const string VIEW_PLAN = "VIEW_PLAN";
        }
    }
}
