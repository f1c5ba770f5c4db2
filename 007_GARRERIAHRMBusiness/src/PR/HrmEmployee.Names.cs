// Names that Pr_Employee_Salary_New.LoadKyHieuChamCong.cs read as HrmEmployee.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HrmEmployee
    {
        public const string Hr_Employee_Code = "Hr_Employee_Code";
    }
}
