// Names that Hr_Employee_Permission_Approval.cs reads as HrConstantDm.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrConstantDm
    {
        public const string Hr_Departement = "Hr_Departement";
    }
}
