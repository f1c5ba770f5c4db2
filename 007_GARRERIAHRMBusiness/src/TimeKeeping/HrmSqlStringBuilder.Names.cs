// Names that Hr_Plan_Stoppage.cs read as HrmSqlStringBuilder.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrmSqlStringBuilder
    {
        public const string SqlStringCheck_Org_HR_PLAN_STOPPAGE = "";
        public const string SqlStringHr_Plan_Stoppage_By_Days = "";
        public const string SqlStringHr_Plan_Stoppage_Org_By_Days = "";
    }
}
