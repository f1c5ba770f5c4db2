// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as GlobalPrimaryKey.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GlobalPrimaryKey
    {
        public const string Date_Format = "Date_Format";
        public const string FrKey = "FrKey";
        public const string StringJoiner = "StringJoiner";
    }
}
