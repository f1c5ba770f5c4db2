// Names that Pr_Employee_Salary_Base_Detail_Edit.cs read as GARRERIAErrors.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAErrors
    {
        public const string BusinessRulesError = "BusinessRulesError";
        public const string CH_InvalidDate = "CH_InvalidDate";
        public const string HRCriteriaError = "HRCriteriaError";
        public const string HRInformationError = "HRInformationError";
    }
}
