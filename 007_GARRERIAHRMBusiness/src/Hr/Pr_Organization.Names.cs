// Names that Hr_Employee_Contract_Exp_View.cs reads as Pr_Organization.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Pr_Organization
    {
        public const string FU_ID = "FU_ID";
    }
}
