// Names that Si_Ins_Employee.cs read as Si_Org_Employee.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Org_Employee
    {
        public const string PR_HR_SI_INSURANCE = "PR_HR_SI_INSURANCE";
    }
}
