// Names that Dm_Time_Device_V2.cs read as TKConstants.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TKConstants
    {
        public const string SQLDateNull = "";
    }
}
