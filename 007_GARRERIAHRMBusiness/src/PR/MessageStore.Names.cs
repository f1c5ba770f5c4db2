// Names that Pr_OverTime_Column_Config.cs read as MessageStore.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class MessageStore
    {
        public const string F000019 = "F000019";
        public const string F000021 = "F000021";
        public const string F000399 = "F000399";
    }
}
