// GARRERIA.ShareBusiness.Helper.Functions, which Pr_Item_Plan_Organization_Web.cs names in full (and by its
// alias Helper): its only caller, so it is written beside it.
namespace GARRERIA.ShareBusiness.Helper
{
    internal static class Functions
    {
        internal static bool IsEqual(string first, string second)
        {
            return string.Equals(first, second);
        }

        /// <summary>The items packed into one text, separated by commas.</summary>
        internal static string PackList(string[] items)
        {
            return string.Join(",", items);
        }
    }
}
