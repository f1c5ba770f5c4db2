// Names that Hr_Insurance_History.cs read as StringUtils.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class StringUtils
    {
        public const string Instance = "Instance";
    }
}
