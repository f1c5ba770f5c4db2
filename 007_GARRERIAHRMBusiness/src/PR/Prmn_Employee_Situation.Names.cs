// Names that Pr_Employee_Salary_New.LoadKyHieuChamCong.cs read as Prmn_Employee_Situation.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Prmn_Employee_Situation
    {
        public const string Amount = "Amount";
    }
}
