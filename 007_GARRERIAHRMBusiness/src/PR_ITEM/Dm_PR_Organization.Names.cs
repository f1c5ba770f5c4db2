// Names that Pr_Production.cs read as Dm_PR_Organization.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Dm_PR_Organization
    {
        public const string TABLE_NAME = "Dm_PR_Organization";
    }
}
