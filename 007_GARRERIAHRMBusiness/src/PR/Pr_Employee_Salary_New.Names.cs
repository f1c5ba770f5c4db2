// Names that the callers read as Pr_Employee_Salary_New.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New
    {
        public const string FORM_SALARY_EP = "FORM_SALARY_EP";
    }
}
