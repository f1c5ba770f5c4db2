// Names that Sdk_Zk.8.cs read as HRMLanguage.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class HRMLanguage
    {
        public const string HRM_COMMAND_EXECUTE_ERROR = "";
    }
}
