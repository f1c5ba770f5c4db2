// Names that Pr_Timekeeping_Type.cs read as Define.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Define
    {
        public static class ExceptionID
        {
            public const string NUMBER_RANGE = "NUMBER_RANGE";
        }
        public static class FIELD_TYPE
        {
            public const System.Data.DbType AUTOINCREMENT = System.Data.DbType.AnsiString;
            public const System.Data.DbType NUMBER = System.Data.DbType.AnsiString;
        }
        public static class SQL_HR_TBL_BANGCHAMCONG
        {
            public const string CHECK_COUNT_SALARY = "CHECK_COUNT_SALARY";
            public const string SELECT_COUNT_APPROVED = "";
        }
        public static class SYMBOY
        {
            public const string UP_HOOK = "UP_HOOK";
        }
        public static class TABLE_COLUMN
        {
            public const string CONDITION_DEL = "CONDITION_DEL";
            public const string CONDITION_NV = "CONDITION_NV";
            public const string CONDITION_TU = "CONDITION_TU";
            public const string EMP_TYPE_SQL = "";
            public const string FIELD_WHERE_ADV = "";
            public const string IS_CHECK_TIMEWORK = "IS_CHECK_TIMEWORK";
            public const string IS_RESET_DI_LATE_EARLY = "IS_RESET_DI_LATE_EARLY";
            public const string IS_RESET_LEAVE = "IS_RESET_LEAVE";
            public const string IS_RESET_OT = "IS_RESET_OT";
            public const string IS_RESET_TRIP = "IS_RESET_TRIP";
            public const string LIMI_USER_TMP = "LIMI_USER_TMP";
            public const string ORGANIZATION_LIST = "ORGANIZATION_LIST";
            public const string SALARY_INPUTER = "SALARY_INPUTER";
            public const string TEMP_BASE_COPY = "TEMP_BASE_COPY";
            public const string TIMEKEEPING_TYPE_ID = "TIMEKEEPING_TYPE_ID";
            public const string TIMEKEEPING_TYPE_NAME = "TIMEKEEPING_TYPE_NAME";
            public const string TIME_TEMPLATE_ID = "TIME_TEMPLATE_ID";
            public const string TYPE_LEAVE_LIST = "TYPE_LEAVE_LIST";
            public const string TYPE_OT_HAVE_LIST = "TYPE_OT_HAVE_LIST";
            public const string TYPE_SALARY_BASE = "TYPE_SALARY_BASE";
            public const string TYPE_TRIP_LIST = "TYPE_TRIP_LIST";
        }
        public static class TIMEKEEPING
        {
            public const string CATEGORY_CONDITION = "CATEGORY_CONDITION";
            public const string CHECK_A_USER_TEMP = "CHECK_A_USER_TEMP";
            public const string CHECK_TIMEKEEPING_USER_TEMP = "CHECK_TIMEKEEPING_USER_TEMP";
            public const string CONDITION_IS_CHECK_TIMEWKER = "CONDITION_IS_CHECK_TIMEWKER";
            public const string CONDITION_IS_NOT_CHECK_TIMEWKER = "CONDITION_IS_NOT_CHECK_TIMEWKER";
            public const string ENTER = "ENTER";
            public const string SELECT_ORGANIZATION_HR = "";
            public const string SQL_GET_GEN_ID = "";
            public const string SQL_GET_GEN_ID2 = "";
            public const string SQL_TEMP_EDEPT = "";
            public const string SQL_TEMP_LEAVE_ADV = "";
            public const string SQL_TEMP_OT = "";
            public const string SQL_TEMP_OT_ADV = "";
            public const string SQL_TEMP_TRIP = "";
            public const string SQL_TEMP_TRIP_ADV = "";
            public const string SQL_TYPE_EDEPT = "";
            public const string SQL_TYPE_LEAVE_ADV = "";
            public const string SQL_TYPE_OT = "";
            public const string SQL_TYPE_OT_ADV = "";
            public const string SQL_TYPE_TRIP = "";
            public const string SQL_TYPE_TRIP_ADV = "";
        }
        public static class TIMEKEEPING_TYPE
        {
            public const string ABSENT = "ABSENT";
            public const string FREE = "FREE";
        }
        public static class TableName
        {
            public const string PR_ABSENT_TYPE = "PR_ABSENT_TYPE";
            public const string PR_CATEGORY = "PR_CATEGORY";
            public const string PR_SALARY_BASE = "PR_SALARY_BASE";
            public const string PR_TIMEKEEPING_TYPE = "PR_TIMEKEEPING_TYPE";
        }
        public static class TableNameTem
        {
            public const string AbsentTypeTemp = "AbsentTypeTemp";
            public const string CategoryTemp = "CategoryTemp";
            public const string DefaultTemp = "DefaultTemp";
        }
    }
}
