// Names that Dm_Time_CheckInOut.cs read as ConstantCommon.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantCommon
    {
        public const string THOIGIANCOHIEULUC = "THOIGIANCOHIEULUC";
    }
}
