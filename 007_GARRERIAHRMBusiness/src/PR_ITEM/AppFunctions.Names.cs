// Names that Pr_Item_Plan_Organization.cs read as AppFunctions.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class AppFunctions
    {
        public const string Typeof_Date = "Typeof_Date";
        public const string Typeof_Decimal = "Typeof_Decimal";
        public const string Typeof_String = "Typeof_String";
    }
}
