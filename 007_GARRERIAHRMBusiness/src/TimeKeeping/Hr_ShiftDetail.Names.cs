// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as Hr_ShiftDetail.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftDetail
    {
        public const int IdxLI = 0;
        public const int IdxLO = 0;
        public const int IdxSI = 0;
        public const int IdxSO = 0;
    }
}
