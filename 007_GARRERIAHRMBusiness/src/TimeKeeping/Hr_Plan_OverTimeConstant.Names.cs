// Names that Hr_Plan_OverTime_New.EmailServices.cs read as Hr_Plan_OverTimeConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Plan_OverTimeConstant
    {
        public const string Work_Date = "Work_Date";
    }
}
