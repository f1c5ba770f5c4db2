namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Expense_Group1
    {
        public const string HR_PR_EXPENSE_GROUP1_TABLE = "PR_EXPENSE_GROUP1";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_PR_EXPENSE_GROUP1_ID = "PR_EXPENSE_GROUP1_ID";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_GROUP1_ORG_LIST = "GROUP1_ORG_LIST";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_CODE = "CODE";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_NAME = "NAME";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_UNIT_LIST = "UNIT_LIST";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_DESCRIPTION = "DESCRIPTION";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_IS_ACTIVE = "IS_ACTIVE";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_DISPLAY_CODE = "DISPLAY_CODE";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_DISPLAY_NAME = "DISPLAY_NAME";
    }
}
