// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Time_Work_Plan_Day.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_Plan_Day
    {
        public const string WORK_DAY_ID = "WORK_DAY_ID";
    }
}
