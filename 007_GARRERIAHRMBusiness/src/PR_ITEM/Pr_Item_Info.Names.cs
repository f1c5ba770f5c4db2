// Names that Pr_Item_Plan_Organization.cs read as Pr_Item_Info.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Item_Info
    {
        public const string ID_FIELD = "ID_FIELD";
        public const string NAME_FIELD = "NAME_FIELD";
        public const string TableName = "TableName";
    }
}
