// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Hr_Employee_Job_Cost_CenterTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employee_Job_Cost_CenterTable
    {
        public const string Job_ID = "Job_ID";
        public const string Org_ID = "Org_ID";
        public const string Start_Date = "Start_Date";
        public const string _ = "_";
    }
}
