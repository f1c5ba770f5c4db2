// Names that Hr_Plan_OverTime_New_V1.cs read as IntConstants.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class IntConstants
    {
        public const string EIGHT = "EIGHT";
        public const string FIVE = "FIVE";
        public const string FOUR = "FOUR";
        public const string NINE = "NINE";
        public const string ONE = "ONE";
        public const string SEVEN = "SEVEN";
        public const string SIX = "SIX";
        public const string THREE = "THREE";
        public const string TWO = "TWO";
        public const string ZERO = "ZERO";
    }
}
