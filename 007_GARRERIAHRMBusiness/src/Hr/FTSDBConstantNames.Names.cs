// Names that Hr_Employee_Uniform.cs reads as FTSDBConstantNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FTSDBConstantNames
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
