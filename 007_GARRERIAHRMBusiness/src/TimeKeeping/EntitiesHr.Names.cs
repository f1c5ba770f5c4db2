// Names that Hr_Time_Work_Tmp.CalcWorking.cs read as EntitiesHr.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EntitiesHr
    {
        public static class Hr_Employee_Work_Time
        {
            public const string work_time = "work_time";
        }
    }
}
