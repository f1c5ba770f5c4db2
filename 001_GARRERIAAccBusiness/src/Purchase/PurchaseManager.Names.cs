// Table, column, configuration and system-variable names that PurchaseManager.cs reads through these classes;
// each constant is the name it stands for.
namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager
    {
        public static class DmTable
        {
            public const string DM_ACCOUNT = "DM_ACCOUNT";
            public const string DM_CURRENCY = "DM_CURRENCY";
            public const string DM_EXPENSE = "DM_EXPENSE";
            public const string DM_ITEM = "DM_ITEM";
            public const string DM_ITEM_OP = "DM_ITEM_OP";
            public const string DM_ITEM_SOURCE = "DM_ITEM_SOURCE";
            public const string DM_ITEM_STATUS = "DM_ITEM_STATUS";
            public const string DM_JOB = "DM_JOB";
            public const string DM_JOB_ITEM = "DM_JOB_ITEM";
            public const string DM_MARKET = "DM_MARKET";
            public const string DM_ORGANIZATION = "DM_ORGANIZATION";
            public const string DM_PAYMENT_METHOD = "DM_PAYMENT_METHOD";
            public const string DM_PAYMENT_TERM = "DM_PAYMENT_TERM";
            public const string DM_PRICE_LEVEL = "DM_PRICE_LEVEL";
            public const string DM_PR_DETAIL = "DM_PR_DETAIL";
            public const string DM_SHIPPING_METHOD = "DM_SHIPPING_METHOD";
            public const string DM_UNIT = "DM_UNIT";
            public const string DM_VAT_PURCHASE = "DM_VAT_PURCHASE";
            public const string DM_VAT_TAX = "DM_VAT_TAX";
            public const string DM_VEHICLE = "DM_VEHICLE";
            public const string DM_WAREHOUSE = "DM_WAREHOUSE";
        }

        public static class LedgerTable
        {
            public const string SYS_TRAN = "SYS_TRAN";
            public const string SYS_TRAN_CALCULATION = "SYS_TRAN_CALCULATION";
        }

        public static class LedgerColumn
        {
            public const string TRAN_SUB_CLASS = "TRAN_SUB_CLASS";
        }

        public static class ContractTable
        {
            public const string CONTRACT = "CONTRACT";
        }

        public static class HrTable
        {
            public const string HR_EMPLOYEE_INFO = "HR_EMPLOYEE_INFO";
        }

        public static class Constant
        {
            public const string ITEM_TYPE_ID_LIST = "ITEM_TYPE_ID_LIST";
            public const string PR_DETAIL_TYPE_ID_LIST = "PR_DETAIL_TYPE_ID_LIST";
        }

        public static class SysTranCalculationColumn
        {
            public const string FORMULA = "FORMULA";
        }

        public static class PrDetailColumn
        {
            public const string PR_DETAIL_TYPE_ID = "PR_DETAIL_TYPE_ID";
        }

        public static class ItemColumn
        {
            public const string ITEM_TYPE_ID = "ITEM_TYPE_ID";
        }

        public static class Variables
        {
            public const string SHOW_ACCOUNT_ID_NAME_ULS = "SHOW_ACCOUNT_ID_NAME_ULS";
        }
    }
}
