// Names that Hr_Time_Work_Tmp.GetAllDataLogTimeAndCalculate.cs read as Hr_Time_Work_Query.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_Query
    {
        public const string ALIAS_NEW = "ALIAS_NEW";
        public const string ALIAS_OLD = "ALIAS_OLD";
        public const string FROM_REPORT_2 = "FROM_REPORT_2";
        public const string FROM_REPORT_3 = "FROM_REPORT_3";
        public const string FROM_REPORT_4 = "FROM_REPORT_4";
        public const string FROM_REPORT_5 = "FROM_REPORT_5";
        public const string FROM_VIEW_1 = "FROM_VIEW_1";
        public const string FROM_VIEW_2 = "FROM_VIEW_2";
        public const string FROM_VIEW_3 = "FROM_VIEW_3";
        public const string FROM_VIEW_4 = "FROM_VIEW_4";
        public const string FROM_VIEW_5 = "FROM_VIEW_5";
        public const string ORGANIZATION_FILTER = "ORGANIZATION_FILTER";
        public const string ORGANIZATION_IN = "ORGANIZATION_IN";
        public const string QUERY_END = "";
    }
}
