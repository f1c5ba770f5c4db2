// Names that Hr_Plan_OverTime_New.CheckOTMax.cs read as Hr_OverTimeRecord_Entity.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_OverTimeRecord_Entity
    {
        public const string __DateTimeEnd = "__DateTimeEnd";
        public const string __DateTimeStart = "__DateTimeStart";
        public const string __EmployeeId = "__EmployeeId";
        public const string __HourStd = "__HourStd";
        public const string __HourString = "__HourString";
        public const string __StartTime = "__StartTime";
    }
}
