// Names that Pr_Employee_Salary_New.LoadKyHieuChamCong.cs read as Prmn_Employee.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Prmn_Employee
    {
        public const string Prmn_Employee_Code = "Prmn_Employee_Code";
    }
}
