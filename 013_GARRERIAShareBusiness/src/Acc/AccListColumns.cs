namespace GARRERIA.ShareBusiness.Acc
{
    // Column names the Acc list forms (014) bind and lay out these lists by; each value is the
    // name the member states.
    public partial class Dm_Item_Warehouse_Limit
    {
        public const string ISDELETED = "ISDELETED";
        public const string IVOUCHERNO = "IVOUCHERNO";
        public const string SITEM_NUMBER = "SITEM_NUMBER";
        public const string SITEM_NAME = "SITEM_NAME";
        public const string SWAREHOUSE_NUMBER = "SWAREHOUSE_NUMBER";
        public const string SWAREHOUSE_NAME = "SWAREHOUSE_NAME";
        public const string SITEM_UNIT_NUMBER = "SITEM_UNIT_NUMBER";
        public const string DSTART_DATE = "DSTART_DATE";
        public const string DEND_DATE = "DEND_DATE";
        public const string IMIN_BALANCE = "IMIN_BALANCE";
        public const string IMAX_BALANCE = "IMAX_BALANCE";
        public const string IMIN_VALUE = "IMIN_VALUE";
        public const string IMAX_VALUE = "IMAX_VALUE";
    }

    public partial class Dm_Register
    {
        public const string RegisterNo = "RegisterNo";
        public const string Remark = "Remark";
        public const string RegistType = "RegistType";
        public const string RegistTypeNM = "RegistTypeNM";
        public const string Inactive = "Inactive";
    }

    public partial class Dm_Price_Level
    {
        public static class Supply
        {
            public const string Price_Level = "Price_Level";
            public const string Price_Level_Name = "Price_Level_Name";
            public const string PL_Use = "PL_Use";
            public const string PL_Tax = "PL_Tax";
            public const string CurrencyExchange = "CurrencyExchange";
            public const string Apply_For = "Apply_For";
        }
    }

    public partial class Dm_Pr_Detail_Credit_Limit
    {
        public static class Table
        {
            public const string TableName = "Dm_Pr_Detail_Credit_Limit";
            public const string Ischeck = "Ischeck";
            public const string Note = "Note";
        }
    }

    public partial class Dm_Region
    {
        public const string TableNameID = "TableNameID";
        public const string Inactive = "Inactive";
        public const string Remark = "Remark";
    }
}
