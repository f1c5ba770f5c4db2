// Names that Hr_Time_Work_Tmp.13.cs read as TL.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TL
    {
        public const string LOT1_FROM = "LOT1_FROM";
        public const string LOT1_TO = "LOT1_TO";
        public const string LOT2_FROM = "LOT2_FROM";
        public const string LOT2_TO = "LOT2_TO";
        public const string TIME_FROM = "TIME_FROM";
        public const string TIME_TO = "TIME_TO";
    }
}
