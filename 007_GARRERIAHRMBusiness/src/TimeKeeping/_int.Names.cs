// Names that Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as _int.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _int
    {
        public const int MinValue = 0;
    }
}
