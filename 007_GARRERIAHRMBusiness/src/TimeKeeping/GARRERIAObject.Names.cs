// Names that Hr_Org_Manage_Shift_Plan.cs read as GARRERIAObject.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAObject
    {
        public const string TOP_LEVEL = "TOP_LEVEL";
    }
}
