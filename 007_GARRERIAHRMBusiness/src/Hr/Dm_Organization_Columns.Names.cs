// Names that Hr_Employee_Leave_About_Web.LoadDataByStep.cs reads as Dm_Organization_Columns.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Organization_Columns
    {
        public const string Organization_Name = "Organization_Name";
    }
}
