// Names that Hr_Shift_Plan_V4.cs read as Hr_Shift_Plan_Table.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Shift_Plan_Table
    {
        public const string DAY1 = "DAY1";
        public const string DAY10 = "DAY10";
        public const string DAY11 = "DAY11";
        public const string DAY12 = "DAY12";
        public const string DAY13 = "DAY13";
        public const string DAY14 = "DAY14";
        public const string DAY15 = "DAY15";
        public const string DAY16 = "DAY16";
        public const string DAY17 = "DAY17";
        public const string DAY18 = "DAY18";
        public const string DAY19 = "DAY19";
        public const string DAY2 = "DAY2";
        public const string DAY20 = "DAY20";
        public const string DAY21 = "DAY21";
        public const string DAY22 = "DAY22";
        public const string DAY23 = "DAY23";
        public const string DAY24 = "DAY24";
        public const string DAY25 = "DAY25";
        public const string DAY26 = "DAY26";
        public const string DAY27 = "DAY27";
        public const string DAY28 = "DAY28";
        public const string DAY29 = "DAY29";
        public const string DAY3 = "DAY3";
        public const string DAY30 = "DAY30";
        public const string DAY31 = "DAY31";
        public const string DAY32 = "DAY32";
        public const string DAY4 = "DAY4";
        public const string DAY5 = "DAY5";
        public const string DAY6 = "DAY6";
        public const string DAY7 = "DAY7";
        public const string DAY8 = "DAY8";
        public const string DAY9 = "DAY9";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string EMPLOYEE_ROW_ID = "EMPLOYEE_ROW_ID";
        public const string MONTH = "MONTH";
        public const string UPDATE_DATE = "";
        public const string UPDATE_USERID = "";
        public const string YEAR = "YEAR";
    }
}
