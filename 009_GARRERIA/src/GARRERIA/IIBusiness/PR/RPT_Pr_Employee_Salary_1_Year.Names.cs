// System variables RPT_Pr_Employee_Salary_1_Year.cs reads as CorpConstant.X, each the name it states.
namespace GARRERIA.IIBusiness.PR
{
    internal static class CorpConstant
    {
        internal const string CompanyDirector = "CompanyDirector";
        internal const string CompanyLocationAddress = "CompanyLocationAddress";
        internal const string CompanyName = "CompanyName";
        internal const string CompanyProvince = "CompanyProvince";
        internal const string UserPositionName = "UserPositionName";
    }
}
