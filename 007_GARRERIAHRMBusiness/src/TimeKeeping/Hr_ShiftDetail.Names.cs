// Names that Hr_Time_Work_V3_1.9.cs read as Hr_ShiftDetail.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftDetail
    {
        public const string IdxLI = "IdxLI";
        public const string IdxLO = "IdxLO";
        public const string IdxSI = "IdxSI";
        public const string IdxSO = "IdxSO";
    }
}
