// Names that Hr_Employee_Contract_Exp_View.cs reads as Hr_Contract_Esign.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract_Esign
    {
        public const string NONE = "NONE";
    }
}
