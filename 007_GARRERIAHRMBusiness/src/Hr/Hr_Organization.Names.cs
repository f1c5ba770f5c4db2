// Names that Hr_Employee_Leave_About_New.LoadDataByOrg.cs reads as Hr_Organization.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Organization
    {
        public const string Name = "Name";
        public const string Pr_Organization_Id = "Pr_Organization_Id";
    }
}
