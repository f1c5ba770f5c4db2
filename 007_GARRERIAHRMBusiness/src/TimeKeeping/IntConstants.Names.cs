// Names that Hr_Plan_OverTime_New_V1.cs read as IntConstants.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class IntConstants
    {
        public const int EIGHT = 0;
        public const int FIVE = 0;
        public const int FOUR = 0;
        public const int NINE = 0;
        public const int ONE = 0;
        public const int SEVEN = 0;
        public const int SIX = 0;
        public const int THREE = 0;
        public const int TWO = 0;
        public const int ZERO = 0;
    }
}
