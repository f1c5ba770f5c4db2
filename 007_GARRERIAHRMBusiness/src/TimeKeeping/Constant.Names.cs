// Names that Hr_Plan_Overtime.cs, Hr_Plan_OverTime_New.TranDuyetAndSpecialOT.cs, Hr_Time_Work_V4.CalcDayMinus.cs ... read as Constant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Constant
    {
        public static class Common
        {
            public const string KEY_SYSTEM = "KEY_SYSTEM";
            public const string KEY_SYSTEM_NEW = "KEY_SYSTEM_NEW";
        }
        public const string DAY_FORMAT = "DAY_FORMAT";
        public const decimal DECIMAL_ONE = 0m;
        public const decimal DECIMAL_ZERO = 0m;
        public const string DESC = "DESC";
        public const string DOUBLE_DASH = "DOUBLE_DASH";
        public static class DefaultValues
        {
            public const string AllOrganizationId = "AllOrganizationId";
            public const int FirstRowInTable = 0;
            public const int OneValue = 0;
            public const int ZeroValue = 0;
        }
        public const int ES_TIMEWORK_FLAG_FIND = 0;
        public const string ES_TIMEWORK_FLAG_FIND_TABLENAME = "ES_TIMEWORK_FLAG_FIND_TABLENAME";
        public const string ES_TIMEWORK_TABLENAME = "ES_TIMEWORK_TABLENAME";
        public const string ES_TIMEWORK_TABLE_ABSENT = "ES_TIMEWORK_TABLE_ABSENT";
        public const string ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND = "ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND";
        public const int ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING = 0;
        public const int ES_TIMEWORK_TABLE_ABSENT_STRING = 0;
        public const string ES_TIMEWORK_TABLE_EXCEP = "ES_TIMEWORK_TABLE_EXCEP";
        public const string ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND = "ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND";
        public const string ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV = "ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV";
        public const int ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING = 0;
        public const int ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING = 0;
        public const int ES_TIMEWORK_TABLE_EXCEP_STRING = 0;
        public const int ES_TIMEWORK_TABLE_FILTER_STRING = 0;
        public const string ES_TIMEWORK_TABLE_HOLIDAY = "ES_TIMEWORK_TABLE_HOLIDAY";
        public const string ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND = "ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND";
        public const int ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING = 0;
        public const int ES_TIMEWORK_TABLE_HOLIDAY_STRING = 0;
        public const string ES_TIMEWORK_TABLE_INSURANCE = "ES_TIMEWORK_TABLE_INSURANCE";
        public const string ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND = "ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND";
        public const int ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING = 0;
        public const int ES_TIMEWORK_TABLE_INSURANCE_STRING = 0;
        public const string ES_TIMEWORK_TABLE_LATE = "ES_TIMEWORK_TABLE_LATE";
        public const string ES_TIMEWORK_TABLE_LATE_FLAG_FIND = "ES_TIMEWORK_TABLE_LATE_FLAG_FIND";
        public const int ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING = 0;
        public const int ES_TIMEWORK_TABLE_LATE_STRING = 0;
        public const string ES_TIMEWORK_TABLE_OVER = "ES_TIMEWORK_TABLE_OVER";
        public const string ES_TIMEWORK_TABLE_OVER_FLAG_FIND = "ES_TIMEWORK_TABLE_OVER_FLAG_FIND";
        public const int ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING = 0;
        public const int ES_TIMEWORK_TABLE_OVER_STRING = 0;
        public const int ES_TIMEWORK_TABLE_STRING = 0;
        public static class ErrorMessage
        {
            public const string EmployeeFieldIsEmptyWhenIsPrivateIsFalse = "EmployeeFieldIsEmptyWhenIsPrivateIsFalse";
            public const string EmployeeWorkingFieldIsEmpty = "EmployeeWorkingFieldIsEmpty";
            public const string InDateFieldIsEmpty = "InDateFieldIsEmpty";
            public const string ShiftNumberFieldMustBeMoreThanZero = "ShiftNumberFieldMustBeMoreThanZero";
        }
        public const string FALSE_VALUE = "FALSE_VALUE";
        public static class Fields
        {
            public static class Employee
            {
                public const string AccceptApprovedStatus = "AccceptApprovedStatus";
                public const string EmployeeStatus = "EmployeeStatus";
            }
            public static class RationOut
            {
                public const string EmployeeId = "EmployeeId";
                public const string InDate = "InDate";
                public const string IsPrivate = "IsPrivate";
                public const string ShiftNumber = "ShiftNumber";
                public const string WorkingEmployeeId = "WorkingEmployeeId";
            }
        }
        public static class GenericFields
        {
            public const string Date = "Date";
            public const string ID = "ID";
            public const string LocationId = "LocationId";
            public const string OrganizationId = "OrganizationId";
        }
        public static class HR_Employee
        {
            public const string ID = "ID";
            public const string LINE_MANAGER = "LINE_MANAGER";
            public const string ORGANIZATION_STRUCTURE_ID = "ORGANIZATION_STRUCTURE_ID";
            public const string POSITION_ID = "POSITION_ID";
        }
        public const double INTEGER_ONE = 0d;
        public const int INTEGER_SIX = 0;
        public const int INTEGER_TWO = 0;
        public const int INTEGER_ZERO = 0;
        public const decimal INT_60_VALUE = 0m;
        public const bool IsKey = false;
        public static class JobTrans
        {
            public const string StatusControlId = "StatusControlId";
        }
        public static class Job_Tran
        {
            public const string ENTRY_DATE = "ENTRY_DATE";
            public const string GROUP_POSITION_ID = "GROUP_POSITION_ID";
            public const string ORGANIZATION_ID = "ORGANIZATION_ID";
            public const string REFERENCE_ID = "REFERENCE_ID";
            public const string STATUS = "STATUS";
            public const string TABLE_NAME = "TABLE_NAME";
        }
        public static class LogControl
        {
            public const string GroupPosition = "GroupPosition";
        }
        public static class NULL_OBJECT
        {
            public static readonly System.Data.DataTable NULL_DATA_TABLE = null; // no table
        }
        public static class NUMBER_DEFAULT
        {
            public const int NUMBER_ZERO = 0;
        }
        public static class Operator
        {
            public const string Equal = "Equal";
            public const string GreaterThanOrEqual = "GreaterThanOrEqual";
            public const string LessThanOrEqual = "LessThanOrEqual";
        }
        public const string Owner = "Owner";
        public static class PositionControlId
        {
            public const string Position_cmb = "Position_cmb";
        }
        public const string SQL_CLOSE = "";
        public static class Table
        {
            public const string RationOut = "RationOut";
        }
        public const string UpdateByImport = "";
    }
}
