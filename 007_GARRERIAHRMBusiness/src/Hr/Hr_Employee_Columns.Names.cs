// Names that Hr_Employee_Leave_About_Web.LoadDataByStep.cs reads as Hr_Employee_Columns.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Columns
    {
        public const string DM_Org_Position_Id = "DM_Org_Position_Id";
        public const string Organization_Id = "Organization_Id";
        public const string Pr_Organization_Id = "Pr_Organization_Id";
    }
}
