// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_OrgChart.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_OrgChart
    {
        public const string mc_IDChildFunc = "mc_IDChildFunc";
        public const string mc_TableName = "mc_TableName";
    }
}
