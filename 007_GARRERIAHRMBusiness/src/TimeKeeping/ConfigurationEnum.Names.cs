// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as ConfigurationEnum.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConfigurationEnum
    {
        public const string TIMEKEEPING_ROUND_TIME_DECIMAL_PLACES = "TIMEKEEPING_ROUND_TIME_DECIMAL_PLACES";
    }
}
