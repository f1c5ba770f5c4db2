// Names that Hr_Time_Work_Tmp.FillData_Of_An_Employee_In_MonthPeriod.cs read as G.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class G
    {
        public const string SEPARATOR = "SEPARATOR";
    }
}
