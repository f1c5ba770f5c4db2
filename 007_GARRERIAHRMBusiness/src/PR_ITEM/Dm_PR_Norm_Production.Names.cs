// Names that Pr_Production.cs read as Dm_PR_Norm_Production.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Dm_PR_Norm_Production
    {
        public const string POSITION_ID = "POSITION_ID";
        public const string TABLE_NAME = "Dm_PR_Norm_Production";
    }
}
