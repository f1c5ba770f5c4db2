// Names that Hr_Plan_Stoppage.cs read as HRM_Table.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_Table
    {
        public const string Hr_Plan_Stoppage = "Hr_Plan_Stoppage";
        public const string Hr_Shift = "Hr_Shift";
        public const string Hr_Stoppage = "Hr_Stoppage";
        public const string Pr_Root_Table = "Pr_Root_Table";
    }
}
