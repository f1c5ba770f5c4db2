// Names that Si_Employee_Insurance.cs read as GARRERIAConstants.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class GARRERIAConstants
    {
        public const string NotAllowIns = "NotAllowIns";
    }
}
