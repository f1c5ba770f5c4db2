// Names that Hr_Employee_Contract_Appendix_View.cs reads as CommonParam.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonParam
    {
        public const string NEW_RECORD = "NEW_RECORD";
    }
}
