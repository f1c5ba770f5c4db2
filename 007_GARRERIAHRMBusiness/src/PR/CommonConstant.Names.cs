// Names that Pr_Employee_Salary_Base_NS_Edit.cs read as CommonConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CommonConstant
    {
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string COLUMN_SELECT = "";
        public const string COLUMN_STORE_ID = "COLUMN_STORE_ID";
        public const string COLUMN_TEMPLATE_DETAIL_IDARR = "COLUMN_TEMPLATE_DETAIL_IDARR";
        public const int INT_ONE_POS = 0;
        public const int INT_TWO = 0;
        public const int INT_ZER0 = 0;
    }
}
