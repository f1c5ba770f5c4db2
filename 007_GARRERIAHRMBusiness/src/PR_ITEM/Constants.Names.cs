// Names that Pr_Step_Item_Price_V1.cs, Pr_Production_Step_TK.cs, Dm_Production_Item_Step.cs read as Constants.X. FrmSelectEmployee.cs (008) reads Constants.House_ChooseItemEmployeeSelect as its list table name.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Constants
    {
        public static class Fields
        {
            public const string CREATE_BY = "CREATE_BY";
            public const string CREATE_DATE = "CREATE_DATE";
            public const string DAY_END = "DAY_END";
            public const string DAY_START = "DAY_START";
            public const string ID = "ID";
            public const string ITEM_ID = "ITEM_ID";
            public const string ITEM_MONEY_DONVI = "ITEM_MONEY_DONVI";
            public const string ITEM_NAME = "ITEM_NAME";
            public const string ITEM_NAME_D = "ITEM_NAME_D";
            public const string ITEM_PRICE = "ITEM_PRICE";
            public const string MODIFY_BY = "MODIFY_BY";
            public const string MODIFY_DATE = "MODIFY_DATE";
            public const string REF_NO = "REF_NO";
        }
        public const string Hr_Organization = "Hr_Organization";
        public const string House_ChooseItemEmployeeSelect = "House_ChooseItemEmployeeSelect";
        public const string Pr_Production_Step = "Pr_Production_Step";
        public const string Pr_Production_Step_TK = "Pr_Production_Step_TK";
        public static class Tables
        {
            public const string MONEYUNIT_GL = "MONEYUNIT_GL";
            public const string PRITEM = "PRITEM";
            public const string PRSTEPITEMPRICE = "PRSTEPITEMPRICE";
            public const string PR_STEP_WORK_GL = "PR_STEP_WORK_GL";
        }
        public const int ZERO_INTEGER = 0;
    }
}
