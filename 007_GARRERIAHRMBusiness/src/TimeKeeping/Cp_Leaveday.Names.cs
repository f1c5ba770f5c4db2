// Names that Hr_Employee_Situation_Month.cs read as Cp_Leaveday.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Cp_Leaveday
    {
        public const string Hr_Leaveday_Hourconvert = "Hr_Leaveday_Hourconvert";
    }
}
