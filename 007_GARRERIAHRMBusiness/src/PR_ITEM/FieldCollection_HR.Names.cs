// Names that Pr_Qty_Item_Plan.cs read as FieldCollection_HR.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class FieldCollection_HR
    {
        public const string ADD_DATE = "ADD_DATE";
        public const string ADD_USER = "ADD_USER";
        public const string DATE_KEY = "DATE_KEY";
        public const string DAY_END = "DAY_END";
        public const string DAY_PLAN = "DAY_PLAN";
        public const string DAY_START = "DAY_START";
        public const string INT_KEY = "INT_KEY";
        public const string ITEM_DATE = "ITEM_DATE";
        public const string ITEM_ID = "ITEM_ID";
        public const string NVARCHAR_KEY = "NVARCHAR_KEY";
        public const string SL_SX_CHINH = "SL_SX_CHINH";
        public const string UPD_DATE = "UPD_DATE";
        public const string UPD_USER = "UPD_USER";
    }
}
