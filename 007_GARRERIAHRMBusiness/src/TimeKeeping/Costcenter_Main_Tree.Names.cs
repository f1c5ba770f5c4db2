// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Costcenter_Main_Tree.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Costcenter_Main_Tree
    {
        public const string Cost_Center_ID = "Cost_Center_ID";
    }
}
