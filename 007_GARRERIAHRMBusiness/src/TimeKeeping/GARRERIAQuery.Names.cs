// Names that Hr_Org_Manage_Shift_Plan.cs read as GARRERIAQuery.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAQuery
    {
        public const string REQUEST_CAN_USE = "REQUEST_CAN_USE";
    }
}
