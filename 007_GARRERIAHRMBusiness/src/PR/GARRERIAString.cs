// The resource key helper that Pr_Expense_Source_Type.cs calls as GARRERIAString.GetString.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class GARRERIAString
    {
        /// <summary>The resource key of an item of a list: the owner's name and the item joined by '_'.</summary>
        internal static string GetString(string owner, string item)
        {
            return owner + "_" + item;
        }
    }
}
