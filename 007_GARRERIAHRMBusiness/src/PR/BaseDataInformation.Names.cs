// Names that Pr_Employee_Salary_Config_V1.cs read as BaseDataInformation.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class BaseDataInformation
    {
        public const bool PR_PITFORM_OPERATOR = false;
    }
}
