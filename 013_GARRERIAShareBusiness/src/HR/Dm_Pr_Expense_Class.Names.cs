namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Expense_Class
    {
        public const string HR_PR_EXPENSE_CLASS_TABLE = "PR_EXPENSE_CLASS";
        public const string HR_PR_EXPENSE_CLASS_FIELD_CODE = "CODE";
        public const string HR_PR_EXPENSE_CLASS_FIELD_DESCRIPTION = "DESCRIPTION";
        public const string HR_PR_EXPENSE_CLASS_FIELD_DISPLAY_CODE = "DISPLAY_CODE";
        public const string HR_PR_EXPENSE_CLASS_FIELD_DISPLAY_NAME = "DISPLAY_NAME";
        public const string HR_PR_EXPENSE_CLASS_FIELD_IS_ACTIVE = "IS_ACTIVE";
        public const string HR_PR_EXPENSE_CLASS_FIELD_NAME = "NAME";
        public const string HR_PR_EXPENSE_CLASS_FIELD_PR_EXPENSE_CLASS_ID = "PR_EXPENSE_CLASS_ID";
        public const string HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_LIST = "PR_ORGANIZATION_LIST";
        public const string HR_PR_EXPENSE_CLASS_FIELD_UNIT_ID = "UNIT_ID";
        public const string HR_PR_EXPENSE_CLASS_FIELD_UNIT_LIST = "UNIT_LIST";
        public const string HR_PR_EXPENSE_CLASS_FIELD_USER_LIST = "USER_LIST";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_ORG_CODE = "ORG_CODE";
        public const string HR_PR_EXPENSE_GROUP1_FIELD_ORG_NAME = "ORG_NAME";
        public const string HR_PR_ORGANIZATION_TABLE = "PR_ORGANIZATION";
        public const string HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string HR_PR_UNIT_TABLE = "PR_UNIT";
        public const string HR_PR_TIME_CARD_EXPENSE_GROUP2_TABLE = "PR_TIME_CARD_EXPENSE_GROUP2";
        public const string HR_PR_TIME_CARD_EXPENSE_GROUP2_FIELD_ERROR_ORG_LIST = "ERROR_ORG_LIST";

        /// <summary>The table List_Pr_OrganizationID loads its result into.</summary>
        private const string STR_TABLE = "STR_TABLE";

        /// <summary>The first row.</summary>
        private const int ITEMINDEX = 0;

        /// <summary>The statement of List_Pr_OrganizationID; its text is not in the tree (empty).</summary>
        private const string SP_PP_LIST_PR_EXPENSE_CLASS_ORGANIZATION_BY_EXPENSE_CLASS_ID = "";

        /// <summary>
        /// Reloads the organization list after a record is loaded, so the organizations of the
        /// record (org_ids) are in it; it is loaded as RefreshDm loads it.
        /// </summary>
        private void RefreshDm_Pr_Organization_List(string org_ids)
        {
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HR_PR_ORGANIZATION_TABLE, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID);
        }
    }
}
