// Names that Hr_Time_Checkin_Point.cs read as KeyTables.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class KeyTables
    {
        public const string HR_Employee = "HR_Employee";
        public const string Hr_Time_Checkin_Point = "Hr_Time_Checkin_Point";
        public const string Sys_Status = "Sys_Status";
    }
}
