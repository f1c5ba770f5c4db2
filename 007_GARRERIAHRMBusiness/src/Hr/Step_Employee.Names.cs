// Names that Hr_Employee_Leave_About_New.LoadDataByOrg.cs reads as Step_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Step_Employee
    {
        public const string Step_Employee_Id = "Step_Employee_Id";
    }
}
