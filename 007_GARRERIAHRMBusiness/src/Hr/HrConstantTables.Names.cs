// Names that Hr_Employee_Permission_Approval.cs reads as HrConstantTables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrConstantTables
    {
        public const string Hr_Employee_Permission = "Hr_Employee_Permission";
    }
}
