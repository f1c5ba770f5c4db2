// Names that Hr_Time_Work_Tmp.GetAllDataLogTimeAndCalculate.cs read as DateTimeNow.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DateTimeNow
    {
        public const string Date = "Date";
    }
}
