// Names that Hr_Employee_Uniform.cs reads as ActiveStatus.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ActiveStatus
    {
        public const string DM_NOTDELETED = "DM_NOTDELETED";
    }
}
