// Names that Hr_Employee_Contract_Exp_View.cs reads as Sys_Var.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Sys_Var
    {
        public const string CONTRACT_INTRODUCE_COMPANY_ID = "CONTRACT_INTRODUCE_COMPANY_ID";
        public const string DATE_FORMAT = "";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string NgayLamThemMacDinh = "NgayLamThemMacDinh";
        public const string TIME_FORMAT = "";
    }
}
