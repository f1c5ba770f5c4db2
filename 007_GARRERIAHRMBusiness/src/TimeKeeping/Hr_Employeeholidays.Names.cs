// Names that Hr_Employee_Situation_Month.cs read as Hr_Employeeholidays.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employeeholidays
    {
        public const string Hr_Leaveday_Hourconvert = "Hr_Leaveday_Hourconvert";
        public const string Hr_StandDayOff = "Hr_StandDayOff";
    }
}
