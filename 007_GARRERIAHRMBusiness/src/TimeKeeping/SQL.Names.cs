// Names that Hr_Employee_Finger_Temp.cs, Hr_Employee_Other_Temp.cs, Hr_Time_Work_Tmp.Run_SQL_Scripts.cs read as SQL.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SQL
    {
        public const string HR_EMPLOYEE_FINGER_TEMP_SELECT_BY_LIST_ENROLL_NUMBER = "";
        public const string HR_EMPLOYEE_OTHER_TEMP_SELECT_WITH_PK = "";
        public const int Length = 0;

        public static string Format(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
