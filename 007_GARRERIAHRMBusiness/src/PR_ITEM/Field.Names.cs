// Names that Pr_Item_Organization_List.cs read as Field.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Field
    {
        public const string Effective_Date = "Effective_Date";
        public const string Expire_Date = "Expire_Date";
        public const string ID = "ID";
        public const string IS_ENABLED = "IS_ENABLED";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
    }
}
