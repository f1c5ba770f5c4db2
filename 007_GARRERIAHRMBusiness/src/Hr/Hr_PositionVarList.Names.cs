// Names that Hr_Employee_Contract_Appendix.cs reads as Hr_PositionVarList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_PositionVarList
    {
        public const string VARN_EMPLOYEE_ID = "VARN_EMPLOYEE_ID";
        public const string VARN_EMPLOYEE_NAME = "VARN_EMPLOYEE_NAME";
        public const string VARN_GROUP_POSITION_ID = "VARN_GROUP_POSITION_ID";
    }
}
