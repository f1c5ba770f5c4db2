// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_ProfileRule.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ProfileRule
    {
        public const string mc_Code = "mc_Code";
        public const string mc_ProfileRuleId = "mc_ProfileRuleId";
        public const string mc_TableName = "mc_TableName";
    }
}
