// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Hr_Organization_Tree.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Organization_Tree
    {
        public const string Org_Tree_ID = "Org_Tree_ID";
    }
}
