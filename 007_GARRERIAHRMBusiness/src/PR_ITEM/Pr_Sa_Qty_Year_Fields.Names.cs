// Names that Pr_Sa_Qty_Year.cs read as Pr_Sa_Qty_Year_Fields.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Sa_Qty_Year_Fields
    {
        public const string APPBY01 = "APPBY01";
        public const string APPBY02 = "APPBY02";
        public const string APPDATE01 = "APPDATE01";
        public const string APPDATE02 = "APPDATE02";
        public const string APPEMPLOYEEID01 = "APPEMPLOYEEID01";
        public const string APPEMPLOYEEID02 = "APPEMPLOYEEID02";
        public const string CREATEDBY = "CREATEDBY";
        public const string CREATEDTIME = "CREATEDTIME";
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
        public const string EMPLOYEEID = "EMPLOYEEID";
        public const string FIRSTAPPROVED = "FIRSTAPPROVED";
        public const string FULLNAME = "FULLNAME";
        public const string ITEMID = "ITEMID";
        public const string LASTAPPROVED = "LASTAPPROVED";
        public const string MODIFIEDBY = "MODIFIEDBY";
        public const string MODIFIEDDATE = "MODIFIEDDATE";
        public const string NOTE = "NOTE";
        public const string ORGID = "ORGID";
        public const string PR_SA_QTY_YEAR_ID = "PR_SA_QTY_YEAR_ID";
        public const string QTY = "QTY";
        public const string STATUSAPP = "STATUSAPP";
        public const string TIMEKEEPINGTYPE = "TIMEKEEPINGTYPE";
        public const string YEAR = "YEAR";
    }
}
