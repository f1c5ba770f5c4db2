namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Expense
    {
        public const string FieldExpenseId = "EXPENSE_ID";
        public const string FieldExpenseCode = "EXPENSE_CODE";
        public const string FieldExpenseName = "EXPENSE_NAME";
        public const string FieldExpenseNameVN = "EXPENSE_NAME_VN";
        public const string FieldUnit = "UNIT";
        public const string FieldIsForm = "IS_FORM";
        public const string FieldServiceParts = "SERVICE_PARTS";
        public const string FieldStatus = "STATUS";
        public const string FieldDescription = "DESCRIPTION";
        public const string FieldIsDepreciable = "IS_DEPRECIABLE";
        public const string FieldUsefulLife = "USEFUL_LIFE";
        public const string FieldIsFixAssetGroup = "IS_FIX_ASSET_GROUP";
        public const string FieldDebitIdForm = "DEBIT_ID_FORM";
        public const string FieldIsDisabled = "IS_DISABLED";
        public const string FieldModuleId = "MODULE_ID";
        public const string FieldDepreciableTermsId = "DEPRECIABLE_TERMS_ID";
        public const string FieldStandardAmount = "STANDARD_AMOUNT";

        /// <summary>The table of the list.</summary>
        public static string code_for_datatable()
        {
            return "DM_PR_EXPENSE";
        }
    }
}
