namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary_Config
    {
        // Columns of the salary configuration view the salary calculation groups and sorts by.
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string PUBLISH_DATE = "PUBLISH_DATE";
        public const string SORT_RANK = "SORT_RANK";
        public const string SORT_BEGIN_IDX = "SORT_BEGIN_IDX";
        public const string IS_NET = "IS_NET";
        public const string NOTATION = "NOTATION";
        public const string ALLOCATED = "ALLOCATED";

        // Prefixes of the salary columns by what they hold: amounts paid, settings, comments.
        public const string PAY_DATA_PREFIX = "PAY_";
        public const string SETTING_DATA_PREFIX = "SETTING_";
        public const string COMMENT_DATA_PREFIX = "COMMENT_";
    }
}
