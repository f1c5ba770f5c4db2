// Names that Hr_Calculate_Timer.cs read as ConfigurationExpand.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConfigurationExpand
    {
        public const string GetDefaultValue = "GetDefaultValue";
    }
}
