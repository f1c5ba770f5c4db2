// Names that Pr_Item_Date_In.cs read as Systems.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Systems
    {
        public static class Tables
        {
            public const string Pr_Item = "Pr_Item";
            public const string Pr_Organization = "Pr_Organization";
        }
    }
}
