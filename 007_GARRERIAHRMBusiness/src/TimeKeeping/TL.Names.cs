// Names that Hr_Time_Work_Tmp.FillData_Of_An_Employee_In_MonthPeriod.cs read as TL.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TL
    {
        public const int LOT1_FROM = 0;
        public const int LOT1_TO = 0;
        public const int LOT2_FROM = 0;
        public const int LOT2_TO = 0;
        public const int TIME_FROM = 0;
        public const int TIME_TO = 0;
    }
}
