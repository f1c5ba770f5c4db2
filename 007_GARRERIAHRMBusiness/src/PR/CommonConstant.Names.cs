// Names that Pr_Employee_Salary_Base_NS_Edit.cs read as CommonConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CommonConstant
    {
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string COLUMN_SELECT = "";
        public const string COLUMN_STORE_ID = "COLUMN_STORE_ID";
        public const string COLUMN_TEMPLATE_DETAIL_IDARR = "COLUMN_TEMPLATE_DETAIL_IDARR";
        public const string INT_ONE_POS = "INT_ONE_POS";
        public const string INT_TWO = "INT_TWO";
        public const string INT_ZER0 = "INT_ZER0";
    }
}
