// Names that Hr_Productivity_Salary_Developments.cs reads as HR_PRODUCTIVITY_SALARY_DEVELOPMENTS.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_PRODUCTIVITY_SALARY_DEVELOPMENTS
    {
        public const string DEVELOPMENT_ID = "DEVELOPMENT_ID";
    }
}
