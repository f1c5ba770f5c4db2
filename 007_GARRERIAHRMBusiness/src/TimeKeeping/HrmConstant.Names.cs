// Names that Hr_Time_Work_V3.TinhBangCongNgay.cs read as HrmConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrmConstant
    {
        public static class Colname
        {
            public const string Code = "Colname";
            public const string code = "code";
        }
        public static class Parameter
        {
            public const string Organization = "Organization";
        }
        public static class Sql
        {
            public const string AndCondition = "AndCondition";
            public const string RoundRuleColumnSelect = "";
            public const string RoundRuleColumnTail = "RoundRuleColumnTail";
            public const string RoundRuleSelect = "";
            public const string RoundRuleTail = "RoundRuleTail";
        }
        public static class Text
        {
            public const string ErrorSeparator = "ErrorSeparator";
        }
    }
}
