// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_HR_TIME_WORK_V4.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_HR_TIME_WORK_V4
    {
        public const string FROM_DATETIME = "FROM_DATETIME";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TO_DATETIME = "TO_DATETIME";
    }
}
