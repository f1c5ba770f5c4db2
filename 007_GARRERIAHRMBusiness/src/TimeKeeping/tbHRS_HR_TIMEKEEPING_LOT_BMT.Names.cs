// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_HR_TIMEKEEPING_LOT_BMT.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_HR_TIMEKEEPING_LOT_BMT
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FROM_DATETIME = "FROM_DATETIME";
        public const string TABLE_NAME_ALIAS = "TABLE_NAME_ALIAS";
        public const string TO_DATETIME = "TO_DATETIME";
    }
}
