// Names that Hr_Productivity_Salary_Developments.cs reads as BusinessObjectCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BusinessObjectCollection
    {
        public const string HR_PRODUCTIVITY_SALARY_DEVELOPMENTS = "HR_PRODUCTIVITY_SALARY_DEVELOPMENTS";
    }
}
