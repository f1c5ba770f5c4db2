// Names that Hr_Time_Work_V4_Tmp.10.cs read as _int.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _int
    {
        public const int MinValue = 0;
    }
}
