// Names that Hr_Plan_Overtime.cs read as HrDayOffStatus.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrDayOffStatus
    {
        public const string Approved = "Approved";
    }
}
