// Names that Hr_Employee_Contract_Exp_View.cs reads as T.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class T
    {
        public const string Company_Org = "Company_Org";
        public const string GARRERIA_Function = "GARRERIA_Function";
        public const string Hr_Bank = "Hr_Bank";
        public const string Hr_Contract_Unit_Type = "Hr_Contract_Unit_Type";
        public const string Hr_Employee_Contract_Exp_View = "Hr_Employee_Contract_Exp_View";
        public const string Hr_Evaluation_Status = "Hr_Evaluation_Status";
        public const string Hr_Organization_Type = "Hr_Organization_Type";
        public const string Job_Tran_Status = "Job_Tran_Status";
        public const string Org = "Org";
        public const string Pr_Organization = "Pr_Organization";
    }
}
