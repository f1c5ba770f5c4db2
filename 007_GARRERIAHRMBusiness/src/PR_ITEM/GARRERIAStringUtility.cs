// The text helper that Pr_Item_SalaryView.cs calls as GARRERIAStringUtility.JoinConcats.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class GARRERIAStringUtility
    {
        /// <summary>The parts joined in order, with nothing between them.</summary>
        internal static string JoinConcats(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
