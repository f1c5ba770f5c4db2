// Names that Hr_Employee_Manager_Temp.cs reads as ConstantClass.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstantClass
    {
        public const string CONST_EXPIRE_DATE_CREATE_EMPL = "CONST_EXPIRE_DATE_CREATE_EMPL";
        public const string CONST_EXPIRE_DATE_CREATE_EMPL_DESCRIPTION = "CONST_EXPIRE_DATE_CREATE_EMPL_DESCRIPTION";
        public const string IS_READONLY = "IS_READONLY";
    }
}
