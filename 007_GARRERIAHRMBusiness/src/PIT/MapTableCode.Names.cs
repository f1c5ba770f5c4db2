// Names that Pr_Pit_Detail.cs read as MapTableCode.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class MapTableCode
    {
        public const string _PR_PIT_DETAIL = "_PR_PIT_DETAIL";
    }
}
