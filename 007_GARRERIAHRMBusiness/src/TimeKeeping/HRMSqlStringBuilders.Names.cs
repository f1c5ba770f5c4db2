// Names that Hr_Plan_Stoppage.cs read as HRMSqlStringBuilders.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRMSqlStringBuilders
    {
        public const string SqlStringHr_Employee_Select_By_Days = "";
        public const string SqlStringHr_Employee_Select_By_Days_Late = "";
        public const string SqlStringHr_Employee_Select_By_Employee3 = "";
        public const string SqlStringHr_Employee_Select_By_Employee_Go_Out_Late2 = "";
        public const string SqlStringHr_Plan_Stoppage = "";
        public const string SqlStringHr_Plan_Stoppage_By_DaysOrg = "";
        public const string SqlStringHr_Plan_Stoppage_By_DaysOrg_ = "";
        public const string SqlStringHr_Plan_Stoppage_DateTime = "";
        public const string SqlStringHr_Plan_Stoppage_Empty = "";
    }
}
