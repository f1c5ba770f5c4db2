// Names that Pr_Item_Date_In.cs, Pr_Item_Output.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Fields
    {
        public const string And = "And";
        public const string End_Date = "End_Date";
        public const string Pr_ItemID = "Pr_ItemID";
        public const string Pr_Item_Date_InID = "Pr_Item_Date_InID";
        public const string Pr_Item_DescriptionID = "Pr_Item_DescriptionID";
        public const string Pr_Item_TypeID = "Pr_Item_TypeID";
        public const string Start_Date = "Start_Date";
        public const string WhereOrg = "";
        public const string WhereOrgClose = "";
    }
}
