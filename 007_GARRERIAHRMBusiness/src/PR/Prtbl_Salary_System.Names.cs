// Names that Pr_Employee_Salary_New.LoadKyHieuChamCong.cs read as Prtbl_Salary_System.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Prtbl_Salary_System
    {
        public const string Description = "Description";
    }
}
