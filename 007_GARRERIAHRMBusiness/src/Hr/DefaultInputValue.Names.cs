// Names that Hr_Employee_Appendix_Step.cs reads as DefaultInputValue.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DefaultInputValue
    {
        public const string DefaultInputSelectSql = "";
    }
}
