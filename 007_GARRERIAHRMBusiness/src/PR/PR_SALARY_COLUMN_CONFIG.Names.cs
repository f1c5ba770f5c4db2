// Names that Pr_Salary_Column_Config.cs read as PR_SALARY_COLUMN_CONFIG.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_SALARY_COLUMN_CONFIG
    {
        public const string ACCEPT_IS = "ACCEPT_IS";
        public const string ACCEPT_IS_VIE = "ACCEPT_IS_VIE";
        public const string COLUMN_ID = "COLUMN_ID";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string DISPLAY_INDEX = "DISPLAY_INDEX";
        public const string INS_USER = "INS_USER";
        public const string LABEL_DESC = "LABEL_DESC";
        public const string REMARKS = "REMARKS";
        public const string SA_COLUMN_MASTER = "SA_COLUMN_MASTER";
        public const string TYPE = "TYPE";
        public const string TYPE_ID = "TYPE_ID";
        public const string UI_ID = "UI_ID";
        public const string UI_INDEX = "UI_INDEX";
    }
}
