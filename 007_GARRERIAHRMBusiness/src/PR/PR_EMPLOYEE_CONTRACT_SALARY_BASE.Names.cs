// Names that Pr_Employee_Salary_Base.cs read as PR_EMPLOYEE_CONTRACT_SALARY_BASE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_EMPLOYEE_CONTRACT_SALARY_BASE
    {
        public const string _ALLOW_AMT = "_ALLOW_AMT";
        public const string _D1 = "_D1";
        public const string _D2 = "_D2";
        public const string _D3 = "_D3";
        public const string _D4 = "_D4";
        public const string _EFF_DATE = "_EFF_DATE";
        public const string _EMPLOYEE_ID = "_EMPLOYEE_ID";
        public const string _ID = "_ID";
        public const string _JOB_ID = "_JOB_ID";
        public const string _L1 = "_L1";
        public const string _L2 = "_L2";
        public const string _L3 = "_L3";
        public const string _L4 = "_L4";
        public const string _L5 = "_L5";
        public const string _L6 = "_L6";
        public const string _L7 = "_L7";
        public const string _L8 = "_L8";
        public const string _LOG = "_LOG";
        public const string _MTH_OF_JOB_YRS = "_MTH_OF_JOB_YRS";
        public const string _MTH_OF_OTHER_YRS = "_MTH_OF_OTHER_YRS";
        public const string _N1 = "_N1";
        public const string _N2 = "_N2";
        public const string _N3 = "_N3";
        public const string _N4 = "_N4";
        public const string _N5 = "_N5";
        public const string _N6 = "_N6";
        public const string _N7 = "_N7";
        public const string _N8 = "_N8";
        public const string _RATE_AMT = "_RATE_AMT";
        public const string _YRS_IN_MTH = "_YRS_IN_MTH";
    }
}
