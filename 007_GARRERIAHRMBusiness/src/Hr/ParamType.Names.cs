// Names that Hr_Employee_Contract_Appendix_View.cs reads as ParamType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ParamType
    {
        public const string STRING_TYPE = "STRING_TYPE";
    }
}
