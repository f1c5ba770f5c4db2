// Column names of CA_ACCOUNT_CONFIG that callers read as CA_Account_Config.FieldName.X.
namespace GARRERIA.AccBusiness.Cost
{
    public partial class CA_Account_Config
    {
        public static class FieldName
        {
            public const string ACCOUNT_ID = "ACCOUNT_ID";
            public const string ACCOUNT_ID_CONTRA = "ACCOUNT_ID_CONTRA";
            /// <summary>
            /// The lookup tables the columns take their values from.
            /// </summary>
            public static class ACC_TABLE
            {
                public const string DM_ACCOUNT = "DM_ACCOUNT";
                public const string DM_EXPENSE_CLASS = "DM_EXPENSE_CLASS";
                public const string DM_JOB = "DM_JOB";
                public const string DM_ORGANIZATION = "DM_ORGANIZATION";
            }
            public const string BY_ACCOUNT_CONTRA = "BY_ACCOUNT_CONTRA";
            public const string BY_BALANCE = "BY_BALANCE";
            public const string BY_ITEM = "BY_ITEM";
            public const string BY_PR_DETAIL = "BY_PR_DETAIL";
            public const string BY_QUANTITY = "BY_QUANTITY";
            public const string COST_APPLICATION_ID = "COST_APPLICATION_ID";
            public const string DEBIT_CREDIT = "DEBIT_CREDIT";
            public const string EXPENSE_CLASS_ID = "EXPENSE_CLASS_ID";
            public const string JOB_ID = "JOB_ID";
            public const string NOT_ACCOUNT_CONTRA = "NOT_ACCOUNT_CONTRA";
            public const string NOT_JOB = "NOT_JOB";
            public const string NOT_ORGANIZATION_LIST_ID = "NOT_ORGANIZATION_LIST_ID";
            public const string ORGANIZATION_LIST_ID = "ORGANIZATION_LIST_ID";
            public const string PR_KEY = "PR_KEY";
        }
    }
}
