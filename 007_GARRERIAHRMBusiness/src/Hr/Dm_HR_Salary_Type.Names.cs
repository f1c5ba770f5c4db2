// Names that Hr_Plan_Employee.cs reads as Dm_HR_Salary_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_HR_Salary_Type
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
