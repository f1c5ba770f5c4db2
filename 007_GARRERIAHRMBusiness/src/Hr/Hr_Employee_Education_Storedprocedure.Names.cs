// Names that Hr_Employee_Education.cs reads as Hr_Employee_Education_Storedprocedure.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Education_Storedprocedure
    {
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_ALL = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_CODE_MAX = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_NAME = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_NAME_ORDER_BY = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_EMPLOYEE = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_EMPTY = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_ORDER_BY = "";
        public const string P_PS_EMPLOYEE_EDUCATION_SELECT_SCHOOL_CODE_MAX = "";
    }
}
