// Names that Hr_Employee_Leave_Plan_Detail.cs reads as ConstantClass.X.
namespace GARRERIA.HRMBusiness.Hr
{
    internal static class ConstantClass
    {
        public const string CONST_EXPIRE_DATE_CREATE_EMPL = "CONST_EXPIRE_DATE_CREATE_EMPL";
        public const string CONST_EXPIRE_DATE_CREATE_EMPL_DESCRIPTION = "CONST_EXPIRE_DATE_CREATE_EMPL_DESCRIPTION";
        public const short IS_READONLY = 0;
    }
}
